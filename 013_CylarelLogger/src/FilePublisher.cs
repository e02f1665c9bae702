/*
 * Writes formatted log records to a dated file in one directory, and switches to a new file when
 * the current one grows past MaxFileSize or was created on an earlier day. The constructor only
 * prepares the directory. The first Publish call reaches RotateLog, which finds no open file and
 * has ProceedLogRotation choose a name and open the writer. ProceedLogRotation keeps the day's
 * suffix number in dateFileIndex, and GetLogFileList finds files by the same naming scheme.
 * Dispose, or the finalizer, closes the writer.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;

namespace Cylarel.Logger
{
    public class FilePublisher : BasePublisher, IDisposable
    {
        public FilePublisher(string directory, string baseFileName, IFormatter formatter) : this(directory, baseFileName, formatter, LogLevel.Info, PublishMode.Higher) { }
        public FilePublisher(string directory, string baseFileName, IFormatter formatter, LogLevel logLevel) : this(directory, baseFileName, formatter, logLevel, PublishMode.Higher) { }

        /// <summary>
        /// Size limit in bytes, compared with FileInfo.Length; a file is rotated only once its
        /// length is strictly greater.
        /// </summary>
        private long maxFileSize = 4194304;
        private readonly string logFilePath;
        private readonly string baseFileName;
        private readonly uint maxFilesCount;

        /// <summary>
        /// Suffix number of the current day's file: 0 means no suffix, and 1 gives _01.
        /// ProceedLogRotation overwrites it on each rotation, so a value set through DateFileIndex
        /// lasts only until then.
        /// </summary>
        private int dateFileIndex = 0;
        private FileInfo logFileInfo = null;
        private StreamWriter writer;

        public FilePublisher(string directory, string baseFileName, IFormatter formatter, LogLevel logLevel, PublishMode publishMode) : base(formatter, logLevel, publishMode)
        {
            this.logFilePath = directory;

            // make sure that the specified path exists, if not then try to create it
            if (!Directory.Exists(logFilePath))
            {
                // Walks up from the wanted folder to the first existing ancestor, stacking each
                // missing name, then creates the folders top-down. Example: for logs/a/b with only
                // logs present, b and a are pushed, the walk stops at logs, and logs/a then
                // logs/a/b are created.
                Stack<string> ancestors = new Stack<string>();

                string path = Path.GetDirectoryName(logFilePath);
                string file = Path.GetFileName(logFilePath);

                while (path != null)
                {
                    ancestors.Push(file);

                    if (path.Length == 0 || Directory.Exists(path)) break; // make sure that we not create a folder that is no parent of the wanted folder

                    file = Path.GetFileName(path);
                    path = Path.GetDirectoryName(path);
                }

                while (ancestors.Count > 0)
                {
                    file = ancestors.Pop();
                    path = Path.Combine(path, file);

                    Directory.CreateDirectory(path);
                }
            }

            this.baseFileName = baseFileName;
        }

        ~FilePublisher()
        {
            Dispose();
        }

        public long MaxFileSize
        {
            get { return maxFileSize; }
            set { maxFileSize = value; }
        }

        public int DateFileIndex {
            get { return this.dateFileIndex; }
            set { this.dateFileIndex = value; }
        }

        public void Dispose()
        {
            // ProceedLogRotation sets both fields together, so the writer is closed only when a
            // file is open; errors from Close are discarded, so Dispose does not throw here.
            if (logFileInfo != null && writer != null)
            {
                try { writer.Close(); }
                catch { }

                logFileInfo = null;
                writer = null;
            }

            System.GC.SuppressFinalize(this);
        }

        public List<string> GetLogFileList(DateTime startDate, DateTime endDate)
        {
            List<string> logFiles = new List<string>();

            // Both dates are inclusive. Each day is probed with the names ProceedLogRotation
            // writes: base_yyyyMMdd.ext first, then _01, _02 and so on before the extension.
            for (DateTime d = startDate; d <= endDate; d = d.AddDays(1))
            {
                int fileIndex = 0;


                while (fileIndex <= int.MaxValue)
                {
                    string datePart = fileIndex == 0 ? "_" + d.ToString("yyyyMMdd") : "_" + d.ToString("yyyyMMdd") + "_" + fileIndex.ToString("00");
                    string fileName = string.Concat(this.logFilePath, Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(this.baseFileName), datePart, Path.GetExtension(this.baseFileName));

                    // Probing stops at the first missing index, so if _02 is absent a day's _03
                    // and later files are not listed.
                    if (!File.Exists(fileName)) break;

                    logFiles.Add(fileName);
                    fileIndex += 1;
                }
            }

            return logFiles;
        }

        public override void Publish(LogRecord aoRecord)
        {
            if (CheckLevel(aoRecord))
            {
                // Opens the first file, or switches to a new one, before writing, so writer is set
                // by the time WriteLine runs.
                RotateLog();

                writer.WriteLine(this.formatter.Format(aoRecord));
                // Flushing after each record puts it in the file at once and keeps the length that
                // RotateLog reads up to date.
                writer.Flush();
            }
        }

        private void ProceedLogRotation()
        {
            // logFileInfo is null before the first file is opened and after Dispose, when there is
            // no writer to close.
            if (logFileInfo != null)
            {
                writer.Flush();
                writer.Close();
            }

            DirectoryInfo logDirectory = new DirectoryInfo(this.logFilePath);

            if (maxFilesCount > 0 && logDirectory.GetFiles().Length >= maxFilesCount)
            {
                FileInfo fileForDelete = null;

                foreach (var fileInfo in logDirectory.GetFiles())
                {
                    try
                    {
                        if (fileForDelete == null || fileForDelete.CreationTime < fileInfo.CreationTime)
                            fileForDelete = fileInfo;
                    }
                    catch (IOException)
                    {
                        // IO exceptions are ignored
                    }
                }

                fileForDelete.Delete();
            }

            // Today's name without a suffix, used as is when no index applies.
            string datePart = "_" + DateTime.Now.ToString("yyyyMMdd");
            string fileName = string.Concat(this.logFilePath, Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(this.baseFileName), datePart, Path.GetExtension(this.baseFileName));

            if (this.logFileInfo != null)
            {
                // A rotation on the same day means the old file grew too large, so the next suffix
                // is taken. A file from an earlier day makes the index start again with no suffix.
                if (this.logFileInfo.CreationTime.Date == DateTime.Now.Date)
                {
                    this.dateFileIndex += 1;
                    datePart = datePart + "_" + this.dateFileIndex.ToString("00");
                }
                else
                {
                    this.dateFileIndex = 0;
                }
            }
            else if (File.Exists(fileName) && new FileInfo(fileName).Length > this.maxFileSize)
            {
                // On first open, when today's plain file is already over the limit, _01, _02 and
                // so on are tried until one is missing or still under the limit, and writing
                // continues there.
                this.dateFileIndex = 1;

                while (this.dateFileIndex <= int.MaxValue)
                {
                    datePart = "_" + DateTime.Now.ToString("yyyyMMdd") + "_" + this.dateFileIndex.ToString("00");
                    fileName = string.Concat(this.logFilePath, Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(this.baseFileName), datePart, Path.GetExtension(this.baseFileName));

                    if (File.Exists(fileName))
                    {
                        FileInfo fileInfo = new FileInfo(fileName);

                        if (fileInfo.Length < this.maxFileSize) break;
                        this.dateFileIndex += 1;
                    }
                    else break;
                }
            }
            else
            {
                this.dateFileIndex = 0;
            }

            fileName = string.Concat(this.logFilePath, Path.DirectorySeparatorChar, Path.GetFileNameWithoutExtension(this.baseFileName), datePart, Path.GetExtension(this.baseFileName));

            logFileInfo = new FileInfo(fileName);

            // Append keeps existing content when the chosen file already exists;
            // FileShare.ReadWrite lets others open the file for reading or writing while it is in
            // use.
            FileStream stream = logFileInfo.Open(FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
            writer = new StreamWriter(stream, Encoding.Default);
        }

        private void RotateLog()
        {
            if (logFileInfo != null)
            {
                // FileInfo caches its values; Refresh reloads Length and CreationTime so the
                // checks below see the file's current state.
                logFileInfo.Refresh();

                if (logFileInfo.Length > maxFileSize || logFileInfo.CreationTime.Date != DateTime.Now.Date)
                    ProceedLogRotation();
            }
            else
            {
                ProceedLogRotation();
            }
        }
    }
}
