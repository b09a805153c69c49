/*
 * Watches a folder and turns each dropped file into a message event. Start first queues the files
 * already present, oldest creation time first, then enables a FileSystemWatcher whose Created
 * events add new paths to a BlockingQueue, and finally starts a background worker thread. The
 * worker peeks at the head entry, lets it age at least one second, waits for an exclusive open,
 * reads the file either as plain text or as Base64 of compressed text, and raises OnNewMessage.
 * The entry is dequeued only after this, so a Created event for the file being processed is
 * ignored. Stop closes the queue and gives the worker one second before interrupting it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using FM.Common.Framework.Logging;
using FM.Common.Utilities;
using FM.Core.Framework.Logging;
using FM.Common;
using FM.Core.Utilities;

namespace FM.Core.Framework.Tib.bit
{
    /// <summary>
    /// Is raising an event, containing a complete message, when a text file is present in the monitored incoming folder
    /// </summary>
    public class FolderMonitor : IFolderMonitor
    {
        /// <summary>
        /// CreateTime is the moment the entry was queued, not the file's creation time; the worker
        /// measures its settling delay from it.
        /// </summary>
        private class FileEntry
        {
            public string FileName { get; set; }
            public DateTime CreateTime { get; set; }
        }

        /// <summary>
        /// Shared by the watcher's event thread, which adds entries, and the worker thread, which
        /// peeks and removes them.
        /// </summary>
        private readonly BlockingQueue<FileEntry> fileQueue = new BlockingQueue<FileEntry>();

        private readonly ILog log;
        private readonly IDecompressMessages decompressMessages;
        private FileSystemWatcher watch;
        private bool inErrorState;
        private bool threadInErrorState;
        /// <summary>
        /// 10485760 bytes is 10 * 1024 * 1024; files of this size or larger are rejected and left
        /// in the folder.
        /// </summary>
        private const long MaxFileSize = 10485760;
        /// <summary>
        /// Number of characters inspected when deciding whether text looks like a message.
        /// </summary>
        private const int FirstBytes = 1024;
        private Thread queueProcessingThread;
        private bool isAlive;
        /// <summary>
        /// Minimum age of a queued entry before the worker opens its file, and also how long Stop
        /// waits for the worker thread to end.
        /// </summary>
        private const int MilliSecToWaitUntilProcessingFile = 1000;

        public string ServiceName { get; set; }

        public event NewMessage OnNewMessage;

        /// <summary>
        /// Time difference between retries
        /// </summary>
        public TimeSpan RetryDelay { get; set; }

        /// <summary>
        /// Maximum time that the file access will be tried
        /// </summary>
        public TimeSpan MaximumRetryPeriod { get; set; }

        /// <summary>
        /// The monitored incoming folder
        /// </summary>
        public string Folder { get; set; }

        /// <summary>
        /// Pause between repeated attempts when message handling fails with a transient error;
        /// unlike the other settings this is a public field, not a property.
        /// </summary>
        public TimeSpan RetryInterval = TimeSpan.FromMinutes(1);
        
        public FolderMonitor(ILog log, IDecompressMessages decompressMessages)
        {
            this.log = log;
            this.decompressMessages = decompressMessages;
            RetryDelay = TimeSpan.FromSeconds(1);
            MaximumRetryPeriod = TimeSpan.FromMinutes(10);
            ServiceName = "FolderMonitor";
        }

        /// <summary>
        /// Runs until Stop clears isAlive. ProcessFiles returns only after the queue is closed and
        /// empty, so the loop normally ends right after Stop; an interrupt from Stop is swallowed
        /// here and the loop condition then ends the thread.
        /// </summary>
        private void ProcessMessagesFromQueue(object state)
        {
            while (isAlive)
            {
                try
                {
                    ProcessFiles();
                }
                catch (ThreadInterruptedException) { }
                catch (Exception e)
                {
                    // The flag makes a run of failures log once; ProcessFiles clears it and logs
                    // the recovery after the next file is handled. The 10 second sleep keeps a
                    // repeated failure from spinning.
                    if (!threadInErrorState)
                    {
                        threadInErrorState = true;
                        log.TraceException(new FolderDroppingProcessingFailure(ServiceName, Folder, e));
                    }

                    Thread.Sleep(10000);
                }
            }
        }

        /// <summary>
        /// Process the queued files one by one
        /// </summary>
        private void ProcessFiles()
        {
            FileEntry fileEntry;
            while (fileQueue.TryPeek(out fileEntry))
            {
                log.Verbose(string.Format("FolderMonitor: TryPeek() returned file {0}", fileEntry.FileName));
                // For example, an entry queued 300 ms ago gives a 700 ms sleep, so each file is
                // opened at least one second after it was queued.
                int milliSecondsSinceEntryCreated = (int)((DateTime.Now - fileEntry.CreateTime).TotalMilliseconds);
                if (milliSecondsSinceEntryCreated < MilliSecToWaitUntilProcessingFile)
                {
                    Thread.Sleep(MilliSecToWaitUntilProcessingFile - milliSecondsSinceEntryCreated);
                }

                try
                {
                    ProcessFile(fileEntry.FileName);
                }
                catch (ThreadInterruptedException)
                {
                    // Rethrown so an interrupt from Stop reaches the outer loop instead of being
                    // logged as a file error.
                    throw;
                }
                catch (Exception e)
                {
                    log.TraceException(new FolderDroppingErrorProcessingFile(fileEntry.FileName, e));
                }
                log.Verbose(string.Format("FolderMonitor: dequeuing file {0}", fileEntry.FileName));
                if (threadInErrorState)
                {
                    threadInErrorState = false;
                    log.Trace(new FolderDroppingProcessingRestored(ServiceName, Folder), false);
                }
                // The entry leaves the queue whether or not processing succeeded; a file left in
                // the folder is queued again only when the watcher is next initialised.
                fileQueue.TryDequeue(out fileEntry);
            }
        }

        /// <summary>
        /// Activates the FolderMonitor
        /// </summary>
        public void Start()
        {
            // Start throws when no folder is set. If the watcher cannot be set up, the failure is
            // logged and Start returns without starting the worker.
            if (string.IsNullOrEmpty(Folder))
            {
                throw new Exception("Folder to be monitored has not been set");
            }

            if (!InitializeFileWatch(true))
            {
                return;
            }
            // isAlive is set before the thread starts so its loop is entered.
            queueProcessingThread = new Thread(ProcessMessagesFromQueue) { IsBackground = true, Name = string.Format("FolderMonitorWorker-{0}", ServiceName) };
            isAlive = true;
            queueProcessingThread.Start();
        }

        private bool InitializeFileWatch(bool logException)
        {
            try
            {
                // Existing files are queued before events are enabled. The listing in
                // QueueExistingFiles repeats until a pass finds no file it has not already queued,
                // so files that arrive during the listing are also picked up.
                CreateFileSystemWatcher();

                QueueExistingFiles();
                
                watch.EnableRaisingEvents = true;
            }
            catch (Exception exception)
            {
                if (logException)
                {
                    log.TraceException(new FolderDroppingInvalidIncomingFolderPath(ServiceName, Folder, exception));
                }
                return false;
            }
            return true;
        }

        private void CreateFileSystemWatcher()
        {
            // On a rebuild the old watcher's handlers are removed and it is disposed before the
            // new one is created.
            bool firstInit = watch == null;
            if (!firstInit)
            {
                watch.Created -= OnFileCreated;
                watch.Error -= OnFileWatcherError;
                watch.Dispose();
            }
            watch = new FileSystemWatcher
            {
                Path = Folder,
                NotifyFilter = NotifyFilters.FileName | NotifyFilters.LastWrite | NotifyFilters.CreationTime,
            };
            // Only a rebuilt watcher, which follows an Error event, gets the larger buffer; the
            // first watcher keeps the default.
            if (!firstInit)
            {
                // Sets a larger buffer size than default. Default = 8K = 8192 B, minimum = 4K = 4096 B, max= 64K = 65536 bytes.
                // https://msdn.microsoft.com/en-us/library/system.io.filesystemwatcher.internalbuffersize.aspx
                watch.InternalBufferSize = 65536;
            }
            watch.Created += OnFileCreated;
            watch.Error += OnFileWatcherError;
        }

        /// <summary>
        /// Logs the watcher error once, then retries the whole initialisation every 5 seconds
        /// without logging further failures until it succeeds. The retry blocks the thread that
        /// raised the event. Each successful retry clears the queue and lists the folder again.
        /// </summary>
        private void OnFileWatcherError(object sender, ErrorEventArgs e)
        {
            Exception fileSystemWatcherException = e.GetException();
            log.TraceException(new FileWatcherError(Folder, fileSystemWatcherException));
            while (true)
            {
                if (InitializeFileWatch(false))
                {
                    log.Trace(new FileWatchingRestarted(), false);
                    return;
                }
                Thread.Sleep(5000);
            }
        }

        /// <summary>
        /// Deactivates the FolderMonitor
        /// </summary>
        public void Stop()
        {
            // A null watcher means Start never got as far as creating one, so there is nothing to
            // stop.
            if (watch == null)
            {
                return;
            }

            watch.EnableRaisingEvents = false;
            // isAlive is cleared before Close so that the worker does not call ProcessFiles again
            // once the closed queue is empty.
            isAlive = false;
            fileQueue.Close();
            if (queueProcessingThread != null && !queueProcessingThread.Join(MilliSecToWaitUntilProcessingFile))
            {
                queueProcessingThread.Interrupt();
            }
        }

        /// <summary>
        /// Clears the queue and lists the folder in repeated passes. processedFiles is keyed by
        /// full path, so each file is queued once; listing stops when the folder is empty or a pass
        /// finds no new file. For example, pass one finds a and b, pass two finds a, b and c and
        /// queues only c, and pass three finds nothing new.
        /// </summary>
        private void QueueExistingFiles()
        {
            var processedFiles = new Dictionary<string, object>();
            fileQueue.Clear();
            while (true)
            {
                string[] filesInFolder = Directory.GetFiles(watch.Path);
                if (filesInFolder.Length == 0)
                {
                    break;
                }

                var filesOrderedAfterCreateDate = filesInFolder
                    .Select(file => new { FileName = file, CreationTime = File.GetCreationTime(file) })
                    .Where(x => !processedFiles.ContainsKey(x.FileName))
                    .OrderBy(x => x.CreationTime);

                if (!filesOrderedAfterCreateDate.Any())
                {
                    break;
                }

                foreach (var file in filesOrderedAfterCreateDate)
                {
                    log.Verbose(string.Format("FolderMonitor: Queueing existing file {0}", file.FileName));
                    // CreateTime is set to now, so existing files also wait the one second
                    // settling delay.
                    fileQueue.Enqueue(new FileEntry { FileName = file.FileName, CreateTime = DateTime.Now });
                    processedFiles.Add(file.FileName, "");
                }
            }
        }

        /// <summary>
        /// Invoked when a text file is present in the monitored incoming folder 
        /// </summary>
        /// <param name="source">The source of the event</param>
        /// <param name="e">The file that triggered the event</param>
        private void OnFileCreated(object source, FileSystemEventArgs e)
        {
            string fileName = e.FullPath;
            try
            {
                log.Verbose(string.Format("FolderMonitor: new file detected: {0} -- {1}", fileName, e.ChangeType));
                // A path already in the queue, including the head entry still being processed, is
                // not queued a second time.
                if (fileQueue.Contains(x => x.FileName == fileName))
                {
                    return;
                }
                fileQueue.Enqueue(new FileEntry { FileName = fileName, CreateTime = DateTime.Now });
            }
            catch (Exception exception)
            {
                // Errors are logged rather than thrown so the watcher keeps raising events.
                log.TraceException(new FolderDroppingErrorProcessingFile(fileName, exception));
            }
        }

        /// <summary>
        /// Leaves the file in place when there is no subscriber, when the exclusive open times out,
        /// or when the file no longer exists.
        /// </summary>
        private void ProcessFile(string fileName)
        {
            log.Verbose(string.Format("FolderMonitor: processing file {0}", fileName));

            // Check to see if at least one event has been added and that a file is present
            // (the two events in the chain might be out of order)
            if (!(OnNewMessage != null && WaitUntilFileIsUnlocked(fileName) && File.Exists(fileName)))
            {
                return;
            }

            var fileInfo = new FileInfo(fileName);
            
            // Max filesize = 10 MB
            if (fileInfo.Length >= MaxFileSize)
            {
                var errorMessage = string.Format("The message file: {0} exceeds {1} megabytes", fileName, MaxFileSize / 1024 / 1024);
                log.Trace(new MessageFileErrorFileToBig(errorMessage), false);
                return;
            }

            string fileContent = null;
            // The plain-text path is taken when a message tag appears in the first 1024
            // characters. Otherwise the whole content is read as Base64, decompressed, and kept
            // only if the result starts like a message. Decode failures are logged verbosely and
            // then fall through to the missing-header trace.
            if (IsMessageFile(fileInfo.FullName))
            {
                fileContent = File.ReadAllText(fileInfo.FullName);
            }
            else
            {
                try
                {
                    string fileContentInflatedAndBase64 = File.ReadAllText(fileInfo.FullName);
                    string inflatedAndBase64 = decompressMessages.Inflate(Convert.FromBase64String(fileContentInflatedAndBase64));
                    string firstBytes = inflatedAndBase64.Substring(0, Math.Min(FirstBytes, inflatedAndBase64.Length));
                    if (StringStartsLikeAMessage(firstBytes))
                    {
                        fileContent = inflatedAndBase64;
                    }
                }
                catch (Exception ex)
                {
                    log.Verbose(string.Format("Trying to decode and decompress was not successful for file {0} with exception {1}", fileInfo.FullName, ex));
                }
            }
             
            if (string.IsNullOrEmpty(fileContent))
            {
                log.Trace(new MessageFileErrorNoMsgHeadTagFound(fileName, FirstBytes), false);
                // leave the file in the directory, to be investigated and handled manually
                return;
            }

            // The file is deleted only when ProcessMessage reports success.
            if (ProcessMessage(fileContent))
            {
                File.Delete(fileInfo.FullName);
            }
        }

        /// <summary>
        /// Reads up to 1024 characters, so an empty file gives false. For a shorter file, the slots
        /// after the text hold null characters, which do not affect the pattern match.
        /// </summary>
        private bool IsMessageFile(string fileName)
        {
            bool isMessageFile = false;
            using (StreamReader reader = File.OpenText(fileName))
            {
                char[] firstBytes = new char[FirstBytes];
                int numberOfCharRead = reader.ReadBlock(firstBytes, 0, FirstBytes);
                if (numberOfCharRead > 0)
                {
                    string firstString = new string(firstBytes);
                    isMessageFile = StringStartsLikeAMessage(firstString);
                }
            }

            return isMessageFile;
        }

        /// <summary>
        /// The patterns are not anchored and allow an optional prefix ending in a colon. For
        /// example "&lt;ns0:MsgHead", "&lt;AppRec" or "&lt;PRPA_IN" anywhere in the inspected text
        /// counts as a message.
        /// </summary>
        private static bool StringStartsLikeAMessage(string firstString)
        {
            return Regex.IsMatch(firstString, "<(.+:)?MsgHead") || 
                Regex.IsMatch(firstString, "<(.+:)?AppRec") ||
                Regex.IsMatch(firstString, "<(.+:)?PRPA_");
        }

        /// <summary>
        /// Raises OnNewMessage on the worker thread and retries the same message after
        /// RetryInterval while a transient InitializeFailedException recurs. A non-transient
        /// InitializeFailedException returns false and keeps the file. Any other exception is
        /// logged and returns true, so that file is deleted. inErrorState limits logging to one
        /// failure entry and one success entry per outage.
        /// </summary>
        private bool ProcessMessage(string message)
        {
            log.Verbose(string.Format("FolderMonitor: processing message: {0}...", message.Substring(0, Math.Min(100, message.Length))));
            bool fileSuccessfullyProcessed = true;
            bool isTransientException;
            do
            {
                isTransientException = false;
                try
                {
                    // ProcessFile has already checked that OnNewMessage has a subscriber.
                    OnNewMessage(this, new NewMessageEventArgs(message));
                    if (inErrorState)
                    {
                        inErrorState = false;
                        log.Trace(new MessageInitSucceeded(ServiceName, message));
                    }
                }
                catch (InitializeFailedException exception)
                {
                    if (!inErrorState)
                    {
                        log.TraceException(new FolderDroppingMessageInitFailed(ServiceName, message, exception));
                        inErrorState = true;
                    }

                    isTransientException = IsTransientError(exception);
                    if (isTransientException)
                    {
                        Thread.Sleep(RetryInterval);
                    }
                    else
                    {
                        fileSuccessfullyProcessed = false;
                    }
                }
                catch (Exception exception)
                {
                    log.TraceException(new MessageProcessingFailure(ServiceName, exception));
                }
            } while (isTransientException);
            
            return fileSuccessfullyProcessed;
        }

        /// <summary>
        /// Looks at the exception itself and at one level of InnerException. For example, an
        /// InitializeFailedException wrapping a SqlException with Number -2 is transient. When a
        /// SqlException is found but its number is not listed, the TimeoutException check is
        /// skipped and the result is false. It is protected virtual so subclasses can change the
        /// rule.
        /// </summary>
        protected virtual bool IsTransientError(Exception ex)
        {
            SqlException sqlException = ex as SqlException ?? (ex != null ? ex.InnerException as SqlException : null);
            if (sqlException != null)
            {
                switch (sqlException.Number)
                {
                    case (-2):  // Timeout
                    case 10053: // A transport-level error has occurred when receiving results from the server. (provider: TCP Provider, error: 0 - An established connection was aborted by the software in your host machine.)
                    case 10054: // Existing connection was forciby closed by remote host
                    case 10060: // Winsock error
                    case 40197: // General azure error
                    case 40501: // General azure error
                    case 40549: // General azure error
                    case 40613: // General azure error
                        return true;
                }
            }
            else if (ex is TimeoutException || (ex != null && ex.InnerException is TimeoutException))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Polls every RetryDelay until an exclusive open succeeds or MaximumRetryPeriod has
        /// passed. With the defaults, a file held for 2.5 seconds fails at 0, 1 and 2 seconds and
        /// opens at 3. A timeout is logged and returns false.
        /// </summary>
        private bool WaitUntilFileIsUnlocked(string fileName)
        {
            DateTime startTime = DateTime.Now;
            while (true)
            {
                if (FileUploadCompleted(fileName))
                {
                    return true;
                }

                if (DateTime.Now - startTime > MaximumRetryPeriod)
                {
                    log.Trace(new FolderDroppingFileReadTimeout(fileName));
                    break;
                }

                log.Verbose(string.Format("FolderMonitor: waiting for file {0} to be written", fileName));
                Thread.Sleep(RetryDelay);
            }

            return false;
        }

        private bool FileUploadCompleted(string filename)
        {
            try
            {
                // FileShare.None fails while any other handle is open, so a successful open means
                // no one is still writing the file.
                using (File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    log.Verbose(string.Format("FolderMonitor: successfully opened file {0}", filename));
                    return true;
                }
            }
            catch (FileNotFoundException)
            {
                // Returns true so the caller moves on to its File.Exists check, which then skips
                // the vanished file.
                log.Verbose(string.Format("FolderMonitor: file no longer exists when trying to open file {0}", filename));
                return true;
            }
            catch (IOException e)
            {
                // Exceptions that are not IOException, such as UnauthorizedAccessException, are
                // not caught here; they reach ProcessFiles, which logs them as a file error.
                log.Verbose(string.Format("FolderMonitor: exception when trying to open file {0}: {1}", filename, e.Message));
                return false;
            }
        }
    }
}
