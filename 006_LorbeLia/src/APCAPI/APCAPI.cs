using System;
using System.IO;
using System.Linq;
using LorbeLia.PrinterModels;

namespace Quavedex.APCAPI
{
    /// <summary>
    /// The API of the APC printers, over the driver's connection: print information per head,
    /// the printer's file storage and the firmware upload. Binary data travels as hex text.
    /// </summary>
    public class APCAPI
    {
        /// <summary>The configuration keys of the printer's general parameters.</summary>
        public enum CONFIGKEY
        {
            SPEED,
            PRE_FEED,
            POST_FEED,
            TIMEOUT,
            DIRECTION,
            RESOLUTION,
            DATA_INPUT_FORMAT,
            SERIAL_BAUD,
            SERIAL_PARITY,
            SERIAL_STOP,
            OFFSET_ROTATION,
            OFFSET_HORIZONTAL,
            OFFSET_VERTICAL,
            SKIP_LABEL_FEED,
            ROTATION_SPEED_REL
        }

        public enum Action
        {
            UPLOAD,
            UPLOAD_AND_INSTALL
        }

        public delegate void del_OnProgress(object sender, string caption, int total, int progress);

        public event del_OnProgress OnProgress;

        public class LabelInfo
        {
            public string LABEL_NAME { get; set; }
        }

        public class PrintInfo
        {
            public LabelInfo LABELINFO { get; set; }
        }

        public class APCMethods
        {
            private readonly NWIMMLIPD _driver;

            internal APCMethods(NWIMMLIPD driver)
            {
                _driver = driver;
            }

            /// <summary>PI: the label last printed by a head (0-based).</summary>
            public PrintInfo GET_PRINT_INFO(byte head, int timeout)
            {
                string[] fields = _driver.Request(_driver.CreateSequence("PI," + head), timeout);
                if (fields.Length < 3)
                    throw new IOException("No print information for head " + head);
                return new PrintInfo { LABELINFO = new LabelInfo { LABEL_NAME = fields[2] } };
            }

            /// <summary>FS: a stored file's bytes; empty when the printer has no such file.</summary>
            public byte[] FILE_STORAGE_GET(string name)
            {
                return NWIMMLIPD.HexField(_driver.Request(_driver.CreateSequence("FS," + name)));
            }
        }

        private const int ChunkSize = 4096;
        private readonly NWIMMLIPD _driver;

        public APCMethods Methods { get; }

        public APCAPI(NWIMMLIPD driver)
        {
            _driver = driver;
            Methods = new APCMethods(driver);
        }

        /// <summary>
        /// Sends the firmware file in chunks (FWD), raising OnProgress after each. With verify the
        /// printer's checksum of what it received (FWC) must match. UPLOAD_AND_INSTALL then has
        /// the printer install it (FWI). Any failure throws.
        /// </summary>
        public void UpdatePrinterFirmware(string path, bool verify, Action action)
        {
            byte[] firmware = File.ReadAllBytes(path);
            Expect(_driver.Request(_driver.CreateSequence("FW," + firmware.Length)), "FW");
            for (int offset = 0; offset < firmware.Length; offset += ChunkSize)
            {
                byte[] chunk = firmware.Skip(offset).Take(ChunkSize).ToArray();
                Expect(_driver.Request(_driver.CreateSequence("FWD," + offset + "," + NWIMMLIPD.Hex(chunk))), "FWD");
                OnProgress?.Invoke(this, "Uploading firmware", firmware.Length, offset + chunk.Length);
            }
            if (verify)
            {
                string[] sum = Expect(_driver.Request(_driver.CreateSequence("FWC")), "FWC");
                if (sum[1] != firmware.Sum(b => (long)b).ToString())
                    throw new IOException("The printer received the firmware damaged.");
            }
            if (action == Action.UPLOAD_AND_INSTALL)
            {
                Expect(_driver.Request(_driver.CreateSequence("FWI"), 60000), "FWI");
                OnProgress?.Invoke(this, "CYCLE_POWER", firmware.Length, firmware.Length);
            }
        }

        private static string[] Expect(string[] reply, string code)
        {
            if (reply.Length < 2 || reply[0] != code)
                throw new IOException("The printer refused the firmware: " + string.Join(",", reply));
            return reply;
        }
    }
}
