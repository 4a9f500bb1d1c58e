/*
 * Opens an existing file by starting a process for its path on a background task, and reports
 * whether a file can be opened for exclusive reading.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

namespace IxdaLia.Infrastructure
{
    public class FileOperation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void OpenWithDefaultWay(string localFilePath)
        {
            // A missing file is ignored without logging.
            if (File.Exists(localFilePath))
            {
                //指定要启动的程序
                var psi = new ProcessStartInfo(localFilePath);
                //启动主程序
                try
                {
                    // Process.Start runs on a thread-pool task, so the caller returns without
                    // waiting for the program to launch.
                    Task.Run(() => { Process.Start(psi); });
                }
                catch (Exception ex)
                {
                    Log.Message("打开文件：" + FilePathHelper.GetFileName(localFilePath) + " 出错." + ex.Message);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool IsFileInUse(string fileName)
        {
            var result = true;

            if (File.Exists(fileName))
            {
                FileStream fs = null;
                try
                {
                    // FileShare.None fails while any other handle is open on the file; any
                    // exception, including access denied, leaves result true, so the file counts
                    // as in use.
                    fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.None);
                    result = false;
                }
                catch (Exception)
                {
                }
                finally
                {
                    if (fs != null)
                        fs.Close();
                }
                return result;
            }
            // A file that does not exist is reported as not in use.
            return false;
        }
    }
}
