/*
 * Builds a machine fingerprint from WMI hardware values and turns it, weighted by an application
 * name, into a coded string that replaces HW_ID. EncryptString turns a coded string plus optional
 * arguments into a dashed key with a checksum. getSoftwareKey feeds it HW_ID. checkLicenseKey
 * recomputes a key from a given hardware key and compares it with the user's key.
 */
using System;
using System.Collections.Generic;
using System.Management;


namespace SysRegister
{
    class HWKLoader
    {
        internal string HW_ID { get; set; } = "";

        public HWKLoader(string sAppName)
        {
            System.Collections.IEnumerator enumerator = null;
            // Each query has its own try block, so a failing WMI class only drops its own part.
            // Only the first non-USB disk is read, and a null property appends nothing.
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_DiskDrive WHERE InterfaceType<>'USB'");
                enumerator = searcher.Get().GetEnumerator();
                if (enumerator.MoveNext())
                {
                    ManagementObject drive = (ManagementObject)enumerator.Current;
                    HW_ID = HW_ID + drive["Signature"]?.ToString();
                }

            }
            catch
            {
            }
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_CDROMDrive");
                foreach (ManagementObject drive in searcher.Get())
                {
                    HW_ID = HW_ID + drive["DeviceID"]?.ToString();
                }
            }
            catch
            {
            }
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_BIOS");
                foreach (ManagementObject drive in searcher.Get())
                {
                    HW_ID = HW_ID + drive["Manufacturer"]?.ToString();
                    HW_ID = HW_ID + drive["Caption"]?.ToString();
                    HW_ID = HW_ID + drive["ReleaseDate"]?.ToString();
                }
            }
            catch
            {
            }

            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_Processor");
                foreach (ManagementObject drive in searcher.Get())
                {
                    HW_ID = HW_ID + drive["MaxClockSpeed"]?.ToString();
                    HW_ID = HW_ID + drive["Name"]?.ToString();
                    HW_ID = HW_ID + drive["ProcessorId"]?.ToString();
                    break;
                }
            }
            catch
            {
            }
            try
            {
                ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_OperatingSystem");
                foreach (ManagementObject drive in searcher.Get())
                {
                    HW_ID = HW_ID + drive["SerialNumber"]?.ToString();
                }
            }
            catch
            {
            }


            // Each step either overwrites lTemp with the char times iNum or, when iNum is 1, adds
            // to it, so only the last chars count. iNum is a byte and wraps past 255. For "ABCD"
            // lTemp goes 0, 66, 201, 272, and iNum ends at 5.
            long lTemp = 0;
            int iLen = 0;
            byte iNum = 0;
            string sTemp = "";
            while (iLen < HW_ID.Length)
            {
                if (iNum == 1)
                {
                    lTemp = lTemp + HW_ID[iLen++] * iNum;
                    iNum = 3;
                }
                else
                {
                    lTemp = HW_ID[iLen++] * iNum;
                    iNum++;
                }
            }
            sTemp = sTemp + lTemp.ToString() + "-";
            iLen = 0;
            // The next two passes continue from the current iNum, read every second char and then
            // every fourth, add 80 to iNum with byte wrap, and add instead of overwrite when iNum
            // is 80. For "ABCD" this gives 65*5, then 67*85 = 5695, then 65*165 = 10725.
            while (iLen < HW_ID.Length)
            {
                if (iNum == 80)
                {
                    lTemp = lTemp + HW_ID[iLen] * iNum;
                    iNum = 48;
                }
                else
                {
                    lTemp = HW_ID[iLen] * iNum;
                    iNum += 80;
                }
                iLen = iLen + 2;
            }
            sTemp = sTemp + lTemp.ToString() + "-";
            iLen = 0;
            while (iLen < HW_ID.Length)
            {
                if (iNum == 80)
                {
                    lTemp = lTemp + HW_ID[iLen] * iNum;
                    iNum = 48;
                }
                else
                {
                    lTemp = HW_ID[iLen] * iNum;
                    iNum += 80;
                }
                iLen = iLen + 4;
            }
            // The extra dash leaves an empty element, so "272-5695--2681" splits into 272, 5695,
            // an empty string and 2681 (10725 / 4). An empty HW_ID makes this division throw.
            sTemp = sTemp + "-" + (lTemp / HW_ID.Length).ToString();
            string[] sSplit = sTemp.Split("-".ToCharArray());

            // 再次处理
            sTemp = "";
            int[] iSplit = new int[sAppName.Length];
            iLen = 0;
            // At even positions of the name a char weighs five times its code; at odd positions it
            // weighs its code once.
            for (int i = 0; i < sAppName.Length; i++)
            {
                if (i % 2 == 0)
                {
                    iSplit[i] = (int)sAppName[i] * 5;
                }
                else
                {
                    iSplit[i] = (int)sAppName[i];
                }
            }
            iLen = 0;
            long lNew = 0;
            // Each segment becomes its value times the sum of all the weights, and the empty
            // segment gives 0.
            foreach (string sS in sSplit)
            {
                for (; iLen < iSplit.Length; iLen++)
                {
                    if (sS.Length > 0)
                    {
                        lNew += int.Parse(sS) * (int)iSplit[iLen];
                    }
                }
                sTemp = sTemp + lNew.ToString() + "-";
                lNew = 0;
                iLen = 0;
            }
            // The swaps run in this order, so both 4 and 0 end up as X. The number appended
            // afterwards keeps its plain digits, padded to at least three.
            sTemp = sTemp.Replace("1", "A");
            sTemp = sTemp.Replace("3", "S");
            sTemp = sTemp.Replace("4", "0");
            sTemp = sTemp.Replace("7", "L");
            sTemp = sTemp.Replace("9", "E");
            sTemp = sTemp.Replace("0", "X");
            sTemp = sTemp + (lTemp / HW_ID.Length).ToString("000");

            HW_ID = sTemp;

        }



        internal string getSoftwareKey(string sArgs)
        {
            string sTemp = EncryptString(HW_ID + sArgs, sArgs, sArgs.Length);
            return sTemp;
        }

        internal string EncryptString(string Value, string sArgs, int argsLen)
        {
            Value = Value.Trim();
            Value = Value.Replace("=", "");
            string TempBuf = Value;
            string result = "";
            int i = 0;
            // 数值转换
            int rs = 0;
            // Maps the letters back to digits and drops dashes. The loop below needs every char
            // after the first to be a digit, or int.Parse throws.
            TempBuf = Value.Replace("A", "1");
            TempBuf = TempBuf.Replace("S", "3");
            TempBuf = TempBuf.Replace("0", "4");
            TempBuf = TempBuf.Replace("L", "7");
            TempBuf = TempBuf.Replace("E", "9");
            TempBuf = TempBuf.Replace("X", "0");
            TempBuf = TempBuf.Replace("-", "");
            for (i = 0; i < TempBuf.Length - 1; i++)
            {
                // Each output char is a char plus 18 plus the following digit, so the result is
                // one char shorter: "12" gives 49 + 18 + 2 = 69, 'E'.
                result += ((char)(TempBuf[i] + (int)18 + (int.Parse((TempBuf[i + 1]).ToString())))).ToString();
            }
            if (null == sArgs)
                sArgs = "";
            if (sArgs.Length > 0)
            {
                // sArgs must be a decimal integer: "26" becomes "1A", and that new length replaces
                // the argsLen passed in.
                sArgs = Convert.ToInt32(sArgs).ToString("X2");
            }
            result = result + "" + sArgs;
            argsLen = sArgs.Length;
            // The checksum uses the chars before the swaps below and, in the default unchecked
            // context, wraps on overflow and may turn negative. A first char 'E' (69) gives 69 % 5
            // = 4, so rs = 69 + 276 + 69 = 414.
            foreach (char v in result)
            {
                rs += v;
                rs = rs + (rs * (rs % 5)) + rs;
            }
            result = result.Replace("B", "8");
            result = result.Replace("G", "3");
            result = result.Replace("C", "4");
            result = result.Replace("H", "7");
            result = result.Replace("I", "9");
            result = result.Replace("F", "1");
            i = 0;
            TempBuf = "";
            // A dash goes before every fifth char except the last one, giving a first group of
            // four chars and then groups of five.
            for (i = 0; i < result.Length; i++)
            {
                if ((i + 1) % 5 == 0 && (i < result.Length - 1))
                {
                    TempBuf += "-";
                }
                TempBuf += result[i];
            }
            result = rs.ToString() + "-" + TempBuf + argsLen.ToString("00");
            // The key is laid out as the two-digit dashless input length, the checksum, a dash,
            // the grouped chars and the two-digit argument length.
            return Value.Replace("-", "").Length.ToString("00") + result;
        }

        internal string DecryptArguments(string Value)
        {
            return null;
        }

        internal bool checkLicenseKey(string sUserKey, string sHardwareKey)
        {
            int iLen = 0;
            string sArgs = "";
            sArgs = DecryptArguments(sUserKey);
            if (null != sArgs)
            {
                iLen = sArgs.Length;
            }
            // A null sArgs counts as empty inside EncryptString, and the match below is exact and
            // case-sensitive.
            string sTemp = EncryptString(sHardwareKey, sArgs, iLen);
            if (sTemp == sUserKey)
                return true;
            else
                return false;
        }
    }
}
