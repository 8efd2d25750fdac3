/*
 * Queues log entries from callers and writes them to per-name files from one background thread.
 * AppendLogEntry only adds a LogBuffer to a shared list; LogThread takes the head of that list,
 * passes it to PersistLog and then removes it, so entries are written in the order they were
 * queued. PersistLog writes either a plain text file with the newest line first, or an XML file
 * that is re-signed through XMLSign after each change; both live in a folder per month under the
 * static path. GetInstance reads the size limit and the logging switch from Config.xml, and the
 * instance constructor sets the path that GetLogPath and DeleteLogs build on, so files land under
 * LogFiles only once GetInstance has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;
using PrinterDriverDLL;

namespace ac.Controls
{
    public class LogManager
    {
        /// <summary>
        /// One queued entry; Signed selects the signed XML file instead of the plain text file for
        /// the cleaned PrinterName.
        /// </summary>
        public struct LogBuffer
        {
            public string Item;
            public string PrinterName;
            public string Element;
            public bool Signed;
        }

        /// <summary>
        /// Created lazily by GetInstance and then returned by every later call.
        /// </summary>
        private static LogManager _instance;
        /// <summary>
        /// Opened on the lock file from GetLockPath by the first PersistLog call and kept open
        /// until Dispose; PersistLog also uses it as the lock object around each write.
        /// </summary>
        private static StreamWriter _writer;

        /// <summary>
        /// Set by Terminate; LogThread checks it only after the queue is empty and a 100 ms sleep,
        /// so entries already queued are written before the thread exits.
        /// </summary>
        private static bool _terminate;
        /// <summary>
        /// Backing field for UseLogfile; GetInstance sets it directly from Config.xml, which skips
        /// the setter's side effects until the constructor assigns UseLogfile.
        /// </summary>
        private static bool _useLogfile;
        private static readonly Thread _logThread;
        private static string _path;
        /// <summary>
        /// Queue shared between callers and the log thread; additions and removals lock on the list
        /// itself.
        /// </summary>
        private static readonly List<LogBuffer> _logbuffer;
        /// <summary>
        /// Key of the last signed entry handled (cleaned name, element name and text), compared to
        /// skip an identical repeat.
        /// </summary>
        public static string LastLogEntry;
        /// <summary>
        /// Created by GetErrorText when Errorcodes.txt exists next to the executable.
        /// </summary>
        private Hashtable _htErrorCodes;
        
        /// <summary>
        /// Cached folder; setting it to null or empty makes the getter look it up again on the next
        /// read.
        /// </summary>
        private static string _localApplicationDataPath;

        static LogManager()
        {
            // The thread takes the culture of whichever thread first touches this class. It is
            // started when logging is switched on, and a Thread can be started once.
            _logThread = new Thread(()=>LogThread())
            {
                Name = "LogThread",
                CurrentCulture = System.Globalization.CultureInfo.CurrentCulture,
                CurrentUICulture = System.Globalization.CultureInfo.CurrentUICulture
            };
            // Empty until the instance constructor assigns Path.
            _path = string.Empty;
            _logbuffer = new List<LogBuffer>();
            LastLogEntry = "";
            // 10485760 = 10 * 1024 * 1024 bytes. The private constructor overwrites it with the
            // configured value, and keeps it when the setting is missing. 0 turns trimming off.
            MaxFileSize = 10485760;
        }

        /// <summary>
        /// Called only from GetInstance. Path is set before UseLogfile so that a false value makes
        /// DeleteLogs work on the LogFiles folder, and a true value starts the log thread with the
        /// folder already in place.
        /// </summary>
        private LogManager(long maxLogFileSize, bool useLogging)
        {
            // The trailing separator matters: GetLogPath and the invalid-folder path append to
            // this string directly, with no separator of their own.
            Path = LocalApplicationDataPath + System.IO.Path.DirectorySeparatorChar + "LogFiles" + System.IO.Path.DirectorySeparatorChar;
            MaxFileSize = maxLogFileSize;
            UseLogfile = useLogging;                
        }

        public static String LocalApplicationDataPath
        {
            get
            {
                if (string.IsNullOrEmpty(_localApplicationDataPath))
                {
                    _localApplicationDataPath = tallenex.Controls.Filesystem.LocalApplicationDataPath();
                }
                return _localApplicationDataPath;
            }
            set { _localApplicationDataPath = value; }
        }

        /// <summary>
        /// True while PersistLog runs; LogThread will not start another write and Terminate waits
        /// while it is set.
        /// </summary>
        public static bool IsWorking { get; private set; }

        /// <summary>
        /// Byte limit compared with the file size before each write; zero or a negative value
        /// disables trimming.
        /// </summary>
        public static long MaxFileSize { get; set; }
      
        /// <summary>
        /// Turning logging off deletes the logs. Turning it on starts the log thread if it has not run.
        /// </summary>
        public static bool UseLogfile
        {
            get { return _useLogfile; }
            set
            {
                _useLogfile = value;
                if (!value)
                {
                    // Runs on every false assignment, including the constructor's, so a Config.xml
                    // with UseLogging false clears existing logs when the instance is created.
                    LogManager.DeleteLogs();
                }
                else if (_logThread.ThreadState == ThreadState.Unstarted)
                    _logThread.Start();
            }
        }

        /// <summary>
        /// Instance property that stores into the static _path, so it changes where all static
        /// helpers write.
        /// </summary>
        public string Path
        {
            get { return _path; }
            set 
            {
                // A creation failure is logged and the value is still stored; GetLogPath later
                // tries to create its month folder below it again.
                if (!Directory.Exists(value))
                {
                    try
                    {
                        Directory.CreateDirectory(value);
                    }
                    catch (Exception exc)
                    {
                        Logger.Log(exc, "", this);
                    }
                }

                _path = value;
            }
        }

        /// <summary>
        /// Not synchronized. The first call reads Config.xml. If MaxLogFileSize fails to parse, the
        /// exception skips the UseLogging read, so the size and logging keep their previous state.
        /// </summary>
        public static LogManager GetInstance()
        {
            if (_instance == null)
            {
                string sConfigPath = LocalApplicationDataPath + System.IO.Path.DirectorySeparatorChar + "Config" +
                                     System.IO.Path.DirectorySeparatorChar + "Config.xml";
                if (File.Exists(sConfigPath))
                {
                    // Starts from the current value so a missing MaxLogFileSize element keeps the
                    // default.
                    long maxLogFileSize = MaxFileSize;

                    // A null XmlResolver keeps the loader from fetching external resources named
                    // in the file.
                    XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };

                    try
                    {
                        // If all load attempts fail, the document stays empty, DocumentElement is
                        // null and both settings keep their current values.
                        XMLTryLoad(ref xmlDoc, sConfigPath);

                        XmlNode elem = null;
                        if (xmlDoc.DocumentElement != null)
                        {
                            elem = xmlDoc.DocumentElement.SelectSingleNode("MaxLogFileSize");
                        }
                        if (elem != null)
                        {
                            maxLogFileSize = long.Parse(elem.InnerText);
                        }

                        if (xmlDoc.DocumentElement != null)
                        {
                            elem = xmlDoc.DocumentElement.SelectSingleNode("UseLogging");
                        }
                        if (elem != null)
                        {
                            // Only true or false text, in any case, converts; other text such as 1
                            // throws and is logged, leaving the previous value.
                            _useLogfile = Convert.ToBoolean(elem.InnerText);
                        }
                    }
                    catch (Exception exception)
                    {
                        Logger.Log(exception, "", "LogManager");
                    }

                    // The instance is created even after a load or parse failure, with whatever
                    // values were read up to that point.
                    _instance = new LogManager(maxLogFileSize, _useLogfile);
                }
                else
                    _instance = new LogManager(MaxFileSize, _useLogfile);
            }

            return _instance;            
        }

        /// <summary>
        /// Drains the queue from the front. The head is read outside the lock and removed only
        /// after PersistLog returns, whatever its result, so a failed write is not retried and the
        /// entry stays queued while it is being written.
        /// </summary>
        private static void LogThread()
        {            
            while (true)
            {
                while (_logbuffer.Count > 0)
                {
                    if (!IsWorking)
                    {
                        PersistLog(_logbuffer[0]);
                        lock (_logbuffer) _logbuffer.RemoveAt(0);
                    }
                }
                // When the queue is empty the thread polls every 100 ms.
                Thread.Sleep(100);
                if (_terminate)
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Waits for a write in progress, then asks the log thread to stop; it returns without
        /// waiting for the thread to exit, and the lock file is closed only by Dispose.
        /// </summary>
        public static void Terminate()
        {
            while (IsWorking)
                Thread.Sleep(100);
            _terminate = true;
        }

        /// <summary>
        /// The overloads default to the unsigned text log and wrap a single element in an array;
        /// the element names matter only for the signed XML log.
        /// </summary>
        public string GetLogEntries(String printerName, String sElement)
        {
            return GetLogEntries(printerName, new String[] { sElement }, false);
        }

        public string GetLogEntries(String printerName, String[] sElement)
        {
            return GetLogEntries(printerName, sElement, false);
        }

        public string GetLogEntries(String sName, String sElement, bool bSigned)
        {
            return GetLogEntries(sName, new String[] { sElement }, bSigned);
        }

        /// <summary>
        /// Tries up to 10 loads 100 ms apart, about one second in the worst case, and leaves the
        /// document unchanged if all fail; a successful load returns without sleeping.
        /// </summary>
        private static void XMLTryLoad(ref XmlDocument xmlDoc, string path)
        {
            for (int i = 0; i < 10; i++)
            {
                try
                {
                    xmlDoc.Load(path);
                    break;
                }
                catch (Exception)
                {                    
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Signed: gathers the requested elements from this month's XML file as timestamp and text
        /// lines, sorted. Unsigned: returns the whole text file. Errors are logged and give an
        /// empty string.
        /// </summary>
        public string GetLogEntries(String sName, String[] sElement, bool bSigned)
        {
            // Same cleaning as PersistLog applies, so the name matches both the file name and the
            // XML root element.
            sName = ValidName(sName);

            String sLog = "";
            if (bSigned)
            {
                // Only the current month's file is read, because GetLogPath builds the folder from
                // the current date.
                String sPath = GetLogPath(sName, "xml");
                try
                {
                    if (File.Exists(sPath))
                    {
                        XmlDocument xmlDoc = new XmlDocument { XmlResolver = null };

                        XMLTryLoad(ref xmlDoc, sPath);

                        ArrayList sortedLog = new ArrayList();

                        foreach (String s in sElement)
                        {
                            // Same cleaning as PersistLog, so a request for Error! finds elements
                            // stored as Error.
                            String elem = RemoveSpecialCharacters(s);
                            // Example: name Plugin and element Info give the XPath //Plugin/Info.
                            String sElementPath = "//" + sName + "/" + elem;
                            try
                            {
                                XmlNodeList xNodeList = xmlDoc.SelectNodes(sElementPath);
                                if (xNodeList != null)
                                    foreach (XmlNode xNode in xNodeList)
                                    {
                                        if (xNode.Attributes != null)
                                        {
                                            // Attributes[0] is the Timestamp attribute PersistLog
                                            // adds; newlines are flattened so each entry stays on
                                            // one line, which turns the stored trailing newline
                                            // into a trailing space.
                                            String sEntry = xNode.Attributes[0].Value + ": " + xNode.InnerText.Replace(Environment.NewLine, " "); 
                                            sortedLog.Add(sEntry);
                                        }
                                    }
                            }
                            catch (Exception exception)
                            {

                            }
                        }
                        // Each line starts with a yyyyMMdd_HHmmss timestamp, so sorting the
                        // strings puts entries from all requested elements into time order, to the
                        // second.
                        sortedLog.Sort();
                        var sb = new System.Text.StringBuilder();
                        foreach (var entry in sortedLog)
                        {
                            sb.AppendLine((string) entry);
                        }
                        sLog = sb.ToString();
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e, "", this);
                }
            }
            else
            {
                String sPath = GetLogPath(sName, "txt");


                try
                {
                    if (File.Exists(sPath))
                    {
                        File.SetAttributes(sPath, FileAttributes.Normal);
                        // Passing true lets the reader pick the encoding from a byte order mark.
                        var textReader = new StreamReader(sPath, true);
                        sLog = textReader.ReadToEnd();
                        textReader.Close();
                        File.SetAttributes(sPath, FileAttributes.ReadOnly | FileAttributes.Archive);
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e, "", this);
                }
            }
            return sLog;
        }

        public bool ValidateLog(String sFile)
        {
               return XMLSign.VerifyXML(sFile);
        }

        /// <summary>
        /// Places the lock file directly in the application data folder, not under LogFiles, so
        /// DeleteLogs does not remove it.
        /// </summary>
        public static string GetLockPath(String printerName, String sSuffix)
        {
            printerName = ValidName(printerName);

            String sLockPath = LocalApplicationDataPath + System.IO.Path.DirectorySeparatorChar;

            if (!Directory.Exists(sLockPath))
                Directory.CreateDirectory(sLockPath);

            return sLockPath + printerName + "." + sSuffix;
        }

        /// <summary>
        /// Example: name Office-1 and suffix txt give the Path folder, then a yyyyMM folder for the
        /// current month, then Office1.txt, so each month starts a new file.
        /// </summary>
        public static string GetLogPath(String printerName, String sSuffix)
        {
            printerName = ValidName(printerName);

            String sLogPath = _path + DateTime.Now.ToString("yyyyMM") + System.IO.Path.DirectorySeparatorChar;

            if (!Directory.Exists(sLogPath))
                Directory.CreateDirectory(sLogPath);

            return sLogPath + printerName + "." + sSuffix;
        }

        /// <summary>
        /// Returns false only when an exception escapes. Nothing is removed unless _path exists and
        /// contains log in any letter case.
        /// </summary>
        public static bool DeleteLogs()
        {
            try
            {
                String sFolderSymbol = System.IO.Path.DirectorySeparatorChar.ToString(System.Globalization.CultureInfo.InvariantCulture);

                if (Directory.Exists(_path) && _path.ToLower(System.Globalization.CultureInfo.InvariantCulture).Contains("log"))
                {
                    // This removes only the current month's AppLog.xml; the pass below removes
                    // every month folder under LocalApplicationDataPath's LogFiles folder, built
                    // from that property rather than from _path.
                    Delete("AppLog");


                    String logFolder = LocalApplicationDataPath + sFolderSymbol + "LogFiles" + sFolderSymbol;
                    String[] dirs = Directory.GetDirectories(logFolder);
                    foreach (String dir in dirs)
                    {
                        try
                        {
                            // Failures on single folders are ignored so the others are still
                            // tried; the final delete of the LogFiles folder can still throw and
                            // turn the result into false.
                            Directory.Delete(dir, true);
                        }
                        catch (Exception e)
                        {
                        }
                    }
                    Directory.Delete(logFolder, true);
                }
            }
            catch (Exception e)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// In .NET, \w already covers digits, underscore and non-ASCII letters, so Drucker Büro #2
        /// becomes DruckerBüro2; unlike RemoveSpecialCharacters no P prefix is added, and null
        /// input throws.
        /// </summary>
        public static string ValidName(String sName)
        {
            var regExNoLegalChars = new Regex("[^\\w\\._1234567890]");
            return regExNoLegalChars.Replace(sName, "");
        }

        public bool AppendLogEntry(String item, String printerName, String sElement)
        {
            return AppendLogEntry(item, printerName, sElement, false);
        }

        /// <summary>
        /// Only queues the entry and returns true; whether it is written is decided later by
        /// PersistLog, which discards it while logging is off.
        /// </summary>
        public bool AppendLogEntry(String item, String printerName, String sElement, bool bSigned)
        {
            var buffer = new LogBuffer
                             {
                                 Item = item,
                                 PrinterName = printerName,
                                 Element = sElement,
                                 Signed = bSigned
                             };

            lock (_logbuffer) _logbuffer.Add(buffer);
            return true;
        }


        /// <summary>
        /// Writes one entry synchronously. Returns false when the lock file cannot be opened, the
        /// item is empty, an invalid signed file cannot be moved aside, or the text write fails; a
        /// signed write otherwise returns true even if saving or signing failed and was only
        /// logged.
        /// </summary>
        public static bool PersistLog(LogBuffer buffer)
        {
            if (!_useLogfile)
                return true;

            IsWorking = true;

            bool bResult = false;

            if (_writer == null)
            {
                String sLock = GetLockPath("Application", "lock");
                int retryCount = 0;

                // Up to five attempts with no pause between them. retryCount is reset to 0 on
                // success, so a non-zero value afterwards means all five failed.
                while (retryCount < 5)
                {
                    try
                    {
                        _writer = new StreamWriter(sLock);
                        retryCount = 0;
                        Thread.Sleep(100);
                    }
                    catch (Exception e)
                    {
                        retryCount++;
                        continue;
                    }
                    break;
                }
                if (retryCount != 0)
                {
                    IsWorking = false;
                    return false;
                }
            }
            if (_writer != null)
            {
                lock (_writer)
                {
                    // Cleaned so Element is usable as an XML element name and PrinterName as both
                    // a file name and the root element name.
                    buffer.Element = RemoveSpecialCharacters(buffer.Element);
                    buffer.PrinterName = ValidName(buffer.PrinterName);

                    // A null Item passes this check; only the empty string is rejected.
                    if (buffer.Item != null && buffer.Item.Length == 0)
                    {
                        IsWorking = false;
                        return false;
                    }
                    if (buffer.Signed)
                    {
                        // Generate Log File need to sign
                        String sLogPath = GetLogPath(buffer.PrinterName, "xml");

                        var sb = new System.Text.StringBuilder();
                        // The stored element text therefore ends with a newline.
                        sb.AppendLine(buffer.Item);

                        // A file whose signature fails is moved aside so a fresh signed file is
                        // started, rather than re-signing content that failed verification. If it
                        // cannot be moved, the entry is dropped.
                        if (File.Exists(sLogPath) && !XMLSign.VerifyXML(sLogPath))
                        {
                            // Move file to invalid folder
                            String sInvalidFolder = _path + "invalid" + System.IO.Path.DirectorySeparatorChar;
                            if (!Directory.Exists(sInvalidFolder))
                                Directory.CreateDirectory(sInvalidFolder);
                            var PrintLog = new FileInfo(sLogPath);
                            try
                            {
                                File.SetAttributes(sLogPath, FileAttributes.Normal);
                                // The timestamp prefix keeps repeated moves of the same file from
                                // colliding, as long as they fall in different seconds.
                                String sMoveDestination = sInvalidFolder + DateTime.Now.ToString("yyyyMMdd_HHmmss_") + PrintLog.Name;
                                File.Move(sLogPath, sMoveDestination);
                                File.SetAttributes(sMoveDestination, FileAttributes.ReadOnly | FileAttributes.Archive);
                            }
                            catch (Exception exception)
                            {
                                Logger.Log(exception, "", "PersistLog");
                                IsWorking = false;
                                return false;
                            }
                        }

                        if (!File.Exists(sLogPath))
                        {
                            try
                            {
                                // Create new Log file
                                var xmlDoc = new XmlDocument();
                                // The cleaned name becomes the root element, which the append
                                // branch and GetLogEntries search for.
                                XmlNode printerElem = xmlDoc.CreateElement(buffer.PrinterName);

                                xmlDoc.AppendChild(printerElem);

                                XmlElement logElem = xmlDoc.CreateElement(buffer.Element);

                                XmlAttribute timestamp = xmlDoc.CreateAttribute("Timestamp");
                                timestamp.InnerText = DateTime.Now.ToString("yyyyMMdd_HHmmss");

                                logElem.Attributes.Append(timestamp);

                                logElem.InnerText = sb.ToString();

                                printerElem.AppendChild(logElem);
                                xmlDoc.Save(sLogPath);

                                // Short pause between the save and SignXml, which reloads the file
                                // from disk. On Linux, or with signing switched off, SignXml
                                // leaves the file unsigned and VerifyXML reports it valid.
                                Thread.Sleep(200);
                                XMLSign.SignXml(sLogPath);
                                File.SetAttributes(sLogPath, FileAttributes.ReadOnly | FileAttributes.Archive);
                            }
                            catch (Exception e)
                            {
                                Logger.Log(e, "", "PersistLog");
                            }
                        }
                        else
                        {
                            try
                            {
                                var xmlDoc = new XmlDocument { XmlResolver = null };

                                xmlDoc.Load(sLogPath);

                                // The old signature is removed so the new one covers the updated
                                // content and the file keeps exactly one Signature element, which
                                // VerifyXml requires.
                                XmlNodeList sig = xmlDoc.GetElementsByTagName("Signature");
                                if (sig.Count > 0)
                                {
                                    XmlElement elem = (XmlElement)sig[0];
                                    if (elem.ParentNode != null)
                                        elem.ParentNode.RemoveChild(elem);
                                }

                                // The root carries the printer name, so the first match is the
                                // root element created by the branch above.
                                XmlNodeList xmlNodeList = xmlDoc.SelectNodes("//" + buffer.PrinterName);

                                if (xmlNodeList != null)
                                {
                                    XmlNode printerElement = xmlNodeList.Item(0);

                                    // The size is measured before this write. Over the limit, up to
                                    // the root's first 10 children are removed, which are the oldest
                                    // entries because new ones are appended at the end.
                                    if (MaxFileSize > 0 && new FileInfo(sLogPath).Length > MaxFileSize)
                                    {
                                        // Each pass removes the current first child; with fewer
                                        // than 10 children the remaining passes do nothing. The
                                        // signature is already gone, so only entries are removed.
                                        for (int i = 0; i < 10; i++)
                                        {
                                            XmlNode firstChild = xmlNodeList.Item(0);
                                            if (firstChild != null && firstChild.FirstChild != null)
                                                firstChild.RemoveChild(firstChild.FirstChild);
                                        }
                                    }

                                    XmlElement logElem = xmlDoc.CreateElement(buffer.Element);

                                    XmlAttribute timestamp = xmlDoc.CreateAttribute("Timestamp");
                                    timestamp.InnerText = DateTime.Now.ToString("yyyyMMdd_HHmmss");

                                    logElem.Attributes.Append(timestamp);
                                    logElem.InnerText = sb.ToString();
                                    // A signed entry whose element name and text match the
                                    // previous signed entry of the same printer is not appended.
                                    // The file is still saved and re-signed.
                                    String cur = buffer.PrinterName + logElem.Name + logElem.InnerText;
                                    if (printerElement != null && LastLogEntry != cur)
                                        printerElement.AppendChild(logElem);

                                    // Updated even when the entry was skipped. The key includes
                                    // the name, so an entry for another name in between does not
                                    // stop a repeat from being appended.
                                    LastLogEntry = cur;
                                }

                                try
                                {
                                    // The read-only attribute must be cleared before saving over
                                    // the file.
                                    File.SetAttributes(sLogPath, FileAttributes.Normal);
                                    xmlDoc.Save(sLogPath);
                                    // Signed only after a successful save.
                                    Thread.Sleep(100);
                                    XMLSign.SignXml(sLogPath);
                                    File.SetAttributes(sLogPath, FileAttributes.ReadOnly | FileAttributes.Archive);
                                }
                                catch (Exception e)
                                {
                                    Logger.Log(e, "", "PersistLog");
                                }
                            }
                            catch (Exception e)
                            {
                                Logger.Log(e, "", "PersistLog");
                            }

                        }
                        bResult = true;
                    }
                    else
                    {
                        // Generate Log File
                        try
                        {
                            // Example with MaxFileSize 1000: a 1200-byte file is read, its last
                            // line is dropped and the new line is put first, so an over-limit file
                            // loses one line per write.
                            var logEntries = new List<String>(1024);
                            String sLogPath = GetLogPath(buffer.PrinterName, "txt");
                            if (File.Exists(sLogPath))
                            {

                                var old = false;
                                var LogFileInfo = new FileInfo(sLogPath);
                                // Size is measured before the new line is added, so the file can
                                // end up larger than the limit by the new line.
                                if (MaxFileSize > 0 && LogFileInfo.Length > MaxFileSize)
                                {
                                    old = true;
                                }

                                if (File.Exists(sLogPath))
                                {
                                    try
                                    {
                                        logEntries.AddRange(File.ReadAllLines(sLogPath));
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Log(e, "", "PersistLog");
                                    }
                                }

                                // Lines are stored newest first, so the last line is the oldest.
                                if (old)
                                    logEntries.RemoveAt(logEntries.Count - 1);
                            }
                            // Invariant culture formats the time as month/day/year
                            // hour:minute:second inside angle brackets, followed by a semicolon
                            // and the item.
                            logEntries.Insert(0, "<" + DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture) + "> ; " + buffer.Item);
                            if (File.Exists(sLogPath))
                                File.SetAttributes(sLogPath, FileAttributes.Normal);
                            // The whole file is rewritten on each entry.
                            File.WriteAllLines(sLogPath, logEntries.ToArray());
                            File.SetAttributes(sLogPath, FileAttributes.ReadOnly | FileAttributes.Archive);
                            bResult = true;
                        }
                        catch (Exception e)
                        {
                            Logger.Log(e, "", "PersistLog");
                            bResult = false;
                        }
                    }
                }
            }
            IsWorking = false;
            return bResult;
        }

        /// <summary>
        /// Keeps ASCII digits and letters, plus '.' and '_'; everything
        /// else, including non-ASCII letters, is dropped. The digit check looks at the unfiltered
        /// first character, so "1st" becomes "P1st". Null or empty input throws.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {

            var sb = new System.Text.StringBuilder();
            foreach (var c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z') || c == '.' || c == '_')
                {
                    sb.Append(c);
                }
            }
            if (Char.IsDigit(str.ToCharArray()[0]))
                return "P" + sb;
            return sb.ToString();
        }

        /// <summary>
        /// The returned text depends only on sMessage: messages containing ZERCLR give Error Reset,
        /// others get a Reading Errorlog prefix.
        /// </summary>
        public String GetErrorText(String sMessage)
        {
            if (_htErrorCodes == null)
            {
                String sErrorCodePath = System.Windows.Forms.Application.StartupPath + System.IO.Path.DirectorySeparatorChar + "Errorcodes.txt";

                if (File.Exists(sErrorCodePath))
                {
                    _htErrorCodes = new Hashtable();
                    File.ReadAllText(sErrorCodePath);
                }
            }

            if (sMessage.Contains("ZERCLR"))
                return "Error Reset";
            return "Reading Errorlog: " + sMessage;
        }

        /// <summary>
        /// Removes only the current month's XML file for the cleaned name; the text file and older
        /// months stay.
        /// </summary>
        public static void Delete(String sName)
        {
            String logPath = GetLogPath(sName, "xml");

            if (File.Exists(logPath))
            {
                try
                {
                    File.SetAttributes(logPath, FileAttributes.Normal);
                    File.Delete(logPath);
                }
                catch (Exception e)
                {
                    Logger.Log(e, "", "Delete");
                }
            }
        }

        /// <summary>
        /// Warn, Info, Debug and both Error overloads queue signed entries under the fixed name
        /// Plugin, so they go to Plugin.xml with the level as element name; text is trimmed, and
        /// null text throws.
        /// </summary>
        public void Warn(String p)
        {
            AppendLogEntry(p.Trim(), "Plugin", "Warning", true);
        }


        public void Info(String p)
        {
            AppendLogEntry(p.Trim(), "Plugin", "Info", true);
        }

        public void Debug(String p)
        {
            AppendLogEntry(p.Trim(), "Plugin", "Debug", true);
        }

        public void Error(String p, Exception ex)
        {
            // The exception message and stack trace follow each other with no separator.
            AppendLogEntry(p.Trim() + " " + ex.Message + ex.StackTrace    , "Plugin", "Error", true);
        }

        public void Error(String p)
        {
            AppendLogEntry(p.Trim(), "Plugin", "Error", true);
        }

        /// <summary>
        /// Closes the lock file stream and deletes the lock file; it does nothing if no entry was
        /// ever persisted, and a later PersistLog opens the stream again.
        /// </summary>
        public static void Dispose()
        {
            if (_writer != null)
            {
                try
                {
                    _writer.Close();
                    _writer = null;

                    String sLock = GetLockPath("Application", "lock");
                    if (File.Exists(sLock))
                    {
                        try
                        {
                            System.IO.File.Delete(sLock);
                        }
                        catch (Exception e)
                        {
                            Logger.Log(e, "", "LogManager");
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Log(e, "", "LogManager");
                }
            }
        }
    }

   
}
