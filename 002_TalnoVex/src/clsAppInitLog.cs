/*
 * Records which methods ran by appending a timestamped entry per call to a per-day file in the
 * ApplicationLog folder under clsLIBGlobalVar.LogFileDirPath. WriteLogFiles captures the caller's
 * name, queues it with the given object and chains a background drain pass. tskAction opens or
 * creates the day's file, trims it once it is large, writes each queued entry and closes the
 * shared writer stwr. StopLogWrite cancels the shared token, so later calls are ignored and
 * chained passes that have not started are cancelled.
 */
using System;
using System.IO;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Threading;

namespace TalnoVex
{
    public class clsAppInitLog
    {
        /// <summary>
        /// Opened by each drain pass and closed before it ends; StopLogWrite also closes it, so
        /// between passes it is closed, or null if no pass has run.
        /// </summary>
        private static System.IO.StreamWriter stwr;
        private static Task FileTask = null;
        private static ConcurrentQueue<Object[]> iWorkQueue = new ConcurrentQueue<Object[]>();
        private static CancellationTokenSource ctssrc = new CancellationTokenSource();
        /// <summary>
        /// NoInlining keeps this method as its own stack frame, so StackFrame(1) below is the
        /// method that called it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLogFiles(Object E)
        {
            string strMethodName = new StackFrame(1).GetMethod().Name;
            if (ctssrc.IsCancellationRequested)
            {
                return;
            }
            iWorkQueue.Enqueue(new Object[] { E, strMethodName });
            // Each call chains one more drain pass after the previous task, so only one pass
            // touches stwr at a time; the lock keeps two callers from both starting or chaining
            // on the same task.
            lock (iWorkQueue)
            {
                if (FileTask == null)
                    FileTask = Task.Factory.StartNew(tskAction, ctssrc.Token);
                else
                    FileTask = FileTask.ContinueWith((tsk1) => tskAction(), ctssrc.Token);
            }

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void tskAction()
        {
            try
            {
                // Earlier passes drain the whole queue, so a chained pass often finds it empty and
                // returns without opening the file.
                if (iWorkQueue.Count == 0)
                {
                    return;
                }
                Object[] objData; 
                // With an empty LogFileDirPath nothing is written, but the queue is still emptied
                // so entries do not build up.
                if (clsLIBGlobalVar.LogFileDirPath == "")
                {
                    while (iWorkQueue.TryDequeue(out objData)) ;
                    return;
                    
                }

                string filepath = clsLIBGlobalVar.LogFileDirPath + @"\ApplicationLog";
                // The date in the name starts a new file each calendar day.
                string filename = filepath + @"\AppInit_" + String.Format("{0:ddMMMyy}", DateTime.Now) + ".log";

                //Check file path exists or not
                if (!System.IO.Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }

                if (!System.IO.File.Exists(filename))
                {
                    stwr = System.IO.File.CreateText(filename);
                }
                else
                {
                    FileInfo fInfo = new FileInfo(filename);
                    string strFileSize = EditFileSize(fInfo.Length);
                    // Only a size that EditFileSize renders in megabytes triggers the trim. For
                    // example, a 2,000,000-byte file formats as "1.91 MB", so the second half of
                    // its text is kept from the next "+++=" separator, and the file then starts on
                    // a whole entry.
                    if (strFileSize.IndexOf("MB") >= 0)
                    {
                        strFileSize = File.ReadAllText(filename);
                        strFileSize = strFileSize.Substring(strFileSize.Length / 2);
                        int iEntryStart = strFileSize.IndexOf("+++=");
                        if (iEntryStart >= 0)
                            strFileSize = strFileSize.Substring(iEntryStart);
                        File.WriteAllText(filename, strFileSize);
                    }
                    stwr = System.IO.File.AppendText(filename);
                }

                // Peek then dequeue removes an entry only after its write was tried; a failed
                // write is swallowed and the entry is dropped anyway, so one bad entry cannot
                // stall the loop.
                while (iWorkQueue.TryPeek(out objData))
                {
                    string strAppname = objData[0].ToString();
                    string strMname = objData[1].ToString();
                    try
                    {
                        stwr.WriteLine("+++============================+++");
                        stwr.WriteLine("Method : " + strMname + " " + strAppname + " || Date : " + string.Format("{0:MMM dd hh:mm:ss fff tt}", DateTime.Now));
                    }
                    catch { }
                    System.Threading.Thread.Sleep(1);
                    iWorkQueue.TryDequeue(out objData);
                   
                }
                stwr.Close();
            }
            catch (System.Exception ex)
            {
                // A failure such as an unwritable folder ends the pass; entries still queued are
                // written by the next chained pass.
                try
                {
                    stwr.Close();
                }
                catch { }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopLogWrite()
        {
            // Acts only on the first call; later calls see the token already cancelled and do
            // nothing.
            if (!ctssrc.IsCancellationRequested)
            {
                try
                {
                    ctssrc.Cancel();
                }
                catch { }
                try
                {
                    stwr.Close();
                }
                catch { }
            }
            
        }

        #region ==================== Edit Size ====================
        /// <summary>
        /// Formats a byte count with up to two decimals: 1536 gives "1.5 KB", 1024 gives "1 KB",
        /// 512 gives "512 Bytes", and zero or less gives "0 Bytes".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string EditFileSize(long iBytes)
        {
            if (iBytes >= (1024 * 1024 * 1024))
            {
                decimal Result = Decimal.Divide(iBytes, (1024 * 1024 * 1024));
                return String.Format("{0:##.##} GB", Result);
            }
            else if (iBytes >= (1024 * 1024))
            {
                decimal Result = Decimal.Divide(iBytes, (1024 * 1024));
                return String.Format("{0:##.##} MB", Result);
            }
            else if (iBytes >= 1024)
            {
                decimal Result = Decimal.Divide(iBytes, 1024);

                return String.Format("{0:##.##} KB", Result);
            }
            else if ((iBytes > 0) & (iBytes < 1024))
            {
                decimal Result = iBytes;
                return String.Format("{0:##.##} Bytes", Result);
            }
            else
                return "0 Bytes";
        }
        #endregion
    }
}
