/*
 * Logs exceptions in the background to a per-day file starting with AppLog_ in the ApplicationLog
 * folder under clsLIBGlobalVar.LogFileDirPath. WriteLogFiles records the caller's method name with
 * the exception, queues both and chains a drain pass on a task. tskAction opens or creates the
 * file, halves it once it reaches megabytes, writes each queued exception and closes the shared
 * writer. StopErrorWrite cancels the shared token, so later calls return at once and chained
 * passes not yet started are cancelled.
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
    public class clsErrorWrite
    {
        /// <summary>
        /// Used by every drain pass and by StopErrorWrite; a pass opens it and closes it before
        /// returning.
        /// </summary>
        private static System.IO.StreamWriter stwr;
        private static Task FileTask = null;
        /// <summary>
        /// Items are {Exception, caller method name}; tskAction casts index 0 back to Exception.
        /// </summary>
        private static ConcurrentQueue<Object[]> iWorkQueue = new ConcurrentQueue<Object[]>();
        private static CancellationTokenSource ctssrc = new CancellationTokenSource();
        
        /// <summary>
        /// NoInlining keeps this method as its own frame, so StackFrame(1) is the method that
        /// called it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void WriteLogFiles(Exception E)
        {
            string strMethodName = new StackFrame(1).GetMethod().Name;
            if (ctssrc.IsCancellationRequested)
            {
                return;
            }
            iWorkQueue.Enqueue(new Object[] { E, strMethodName });
            // Chains one more drain pass per call, so writes to the shared stwr stay serialized;
            // the lock keeps two callers from both starting or chaining on the same task.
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
                // A pass chained after one that already drained the queue returns here without
                // touching the file.
                if (iWorkQueue.Count == 0)
                {
                    return;
                }
                Object[] objData;
                // With an empty LogFileDirPath the queued exceptions are discarded without
                // writing.
                if (clsLIBGlobalVar.LogFileDirPath == "")
                {
                    while (iWorkQueue.TryDequeue(out objData)) ;
                    return;

                }
                // Path.Combine adds a separator only when needed, so LogFileDirPath works with or
                // without a trailing one.
                string filepath = Path.Combine(clsLIBGlobalVar.LogFileDirPath, "ApplicationLog");
                string filename = Path.Combine(filepath, "AppLog_" + String.Format("{0:ddMMMyy}", DateTime.Now) + ".log");
                //Check file path exists or not
                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }

                if (!File.Exists(filename))
                {
                    stwr = File.CreateText(filename);
                }
                else
                {
                    FileInfo fInfo = new FileInfo(filename);
                    string strFileSize = EditFileSize(fInfo.Length);
                    // Only sizes that EditFileSize formats in megabytes trigger trimming. For
                    // example, a 3,000,000-byte file shows "2.86 MB", so the second half of its
                    // text is kept from the next "+++=" separator and rewritten before appending.
                    if (strFileSize.IndexOf("MB") >= 0)
                    {
                        strFileSize = File.ReadAllText(filename);
                        strFileSize = strFileSize.Substring(strFileSize.Length / 2);
                        int iEntryStart = strFileSize.IndexOf("+++=");
                        if (iEntryStart >= 0)
                            strFileSize = strFileSize.Substring(iEntryStart);
                        File.WriteAllText(filename, strFileSize);
                    }
                    stwr = File.AppendText(filename);
                }
                // An entry leaves the queue only after its write was tried; a write error is
                // swallowed and that entry is dropped anyway.
                while (iWorkQueue.TryPeek(out objData))
                {
                    Exception objException = (Exception)objData[0];
                    string strMname = objData[1].ToString();

                    try
                    {
                        stwr.WriteLine("+++============================+++");
                        // TargetSite is null for an exception that was never thrown.
                        stwr.WriteLine("Method : " + strMname + " " + objException.TargetSite?.Name + " || Date : " + string.Format("{0:MMM dd hh:mm:ss fff tt}", DateTime.Now));
                        // ToString already includes the type, message and stack trace, so the next
                        // line writes the stack trace a second time.
                        stwr.WriteLine("Details : " + objException.ToString());
                        stwr.WriteLine("Line : " + objException.StackTrace);
                    }
                    catch { }
                    System.Threading.Thread.Sleep(1);
                    iWorkQueue.TryDequeue(out objData);
                    
                }
                stwr.Close();
            }
            catch (Exception ex)
            {
                // A failure before or during the loop ends the pass; unwritten entries stay queued
                // for the next chained pass.
                try
                {
                    stwr.Close();
                }
                catch { }
            }
        }

        #region ==================== Stop Error Writing ====================
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void StopErrorWrite()
        {
            // Acts only on the first call; any exception from closing, including when no writer
            // was ever opened, is ignored.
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
        #endregion

        #region ==================== Edit File size ====================
        /// <summary>
        /// Same formatting as in clsAppInitLog: 1536 gives "1.5 KB", 1,048,576 gives "1 MB", and
        /// zero or less gives "0 Bytes".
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
                double Result = iBytes;
                return String.Format("{0:##.##} Bytes", Result);
            }
            else
                return "0 Bytes";
        }
        #endregion   
    }
}
