/*
 * Appends timestamped lines to a single log file shared across the process. SetLogFileName sets
 * the name under the data directory's "log" folder. On the first write, GetLogFilePath has
 * EditLogFilePath create the folder and file and widen their access rights. It then caches the
 * full path, so later SetLogFileName calls no longer change where lines go. Writes are serialized
 * by fileLock and write failures are swallowed; only a bad format string throws back to the
 * caller.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;

namespace IxdaLia.Infrastructure
{
    /// <summary>
    /// 日志类
    /// </summary>
    public class Log
    {
        /// <summary>
        /// Guards folder and file creation in EditLogFilePath.
        /// </summary>
        private static object lockobj = new object();
        /// <summary>
        /// Empty until SetLogFileName runs. While it stays empty, path resolution yields "",
        /// nothing is cached, and each message is dropped inside WriteLog's catch.
        /// </summary>
        private static string filename = "";
        private static string logFileFullName = "";
        /// <summary>
        /// Serializes WriteLog so lines from different threads don't interleave.
        /// </summary>
        private static object fileLock = new object();
        /// <summary>
        /// 设置了文件夹权限
        /// </summary>
        /// <param name="folderLocation"></param>
        /// <param name="username"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddDirectorySecurity(string folderLocation, string username)
        {
            try
            {
                var dirInfo = new DirectoryInfo(folderLocation);
                var dSecurity = dirInfo.GetAccessControl();
                // Grants the world SID full control, inherited by child files and folders.
                // NoPropagateInherit limits that inheritance to direct children. Any failure
                // leaves the permissions as they were.
                dSecurity.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.FullControl, InheritanceFlags.ObjectInherit | InheritanceFlags.ContainerInherit, PropagationFlags.NoPropagateInherit, AccessControlType.Allow));
                dirInfo.SetAccessControl(dSecurity);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// 设置保存日志文件名
        /// </summary>
        /// <param name="filename"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetLogFileName(string filename)
        {
            // The name is appended to the result of Utils.GetDataDir("log") by plain
            // concatenation, so any path separator must come from one side or the other.
            Log.filename = Utils.GetDataDir("log") + filename;
        }

        /// <summary>
        /// 编辑日志文件完整路径
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string EditLogFilePath(string filename)
        {
            string logFilePath = filename;
            lock (lockobj)
            {
                try
                {
                    string logDirPath = Path.GetDirectoryName(logFilePath);
                    if (!Directory.Exists(logDirPath))
                    {
                        Directory.CreateDirectory(logDirPath);
                    }
                    if (!File.Exists(logFilePath))
                    {
                        // An empty file is created with FileShare.ReadWrite and closed at once;
                        // only its existence matters here.
                        FileStream fs = new FileStream(logFilePath, FileMode.Create,FileAccess.ReadWrite,FileShare.ReadWrite);
                        fs.Close();
                    }
                    AddDirectorySecurity(logFilePath, "Everyone");
                }
                catch { }
            }
            // The path is returned even when creation or permission setting failed, so the later
            // append can still try it.
            return logFilePath;
        }

        /// <summary>
        /// 获取日志文件完整路径
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string GetLogFilePath()
        {
            // Once filename is non-empty, the first call caches the path, whether or not creating
            // the file succeeded.
            if (string.IsNullOrEmpty(logFileFullName))
            {
                logFileFullName = EditLogFilePath(filename);
            }
            return logFileFullName;
        }

        /// <summary>
        /// 写日志
        /// </summary>
        /// <param name="msg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteLog(string msg)
        {
            try
            {
                lock (fileLock)
                {
                    DateTime currentTime = DateTime.Now;
                    // Fields are separated by two spaces, in this order: long date and long time
                    // (both culture-formatted), milliseconds, managed thread id, then the message.
                    string strLine = currentTime.ToLongDateString() + "  " + currentTime.ToLongTimeString() + "  " + currentTime.Millisecond + "  " + Thread.CurrentThread.ManagedThreadId + "  " + msg;

                    // 追加文本（实际写日志）
                    using (StreamWriter sw = File.AppendText(GetLogFilePath()))
                    {
                        sw.WriteLine(strLine);
                        sw.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 记录应用程序日志
        /// </summary>
        /// <param name="msg"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Message(string msg)
        {
            try
            {
                WriteLog(msg);
            }
            catch (Exception ex)
            {
                var msg1 = ex.Message;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Message(string format, params object[] args)
        {
            // string.Format runs outside Message's try, so a format string that doesn't match args
            // throws FormatException to the caller.
            Message(string.Format(format, args));
        }
    }
}
