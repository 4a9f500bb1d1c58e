using System;
using System.Diagnostics;

namespace IxdaLia.Infrastructure.Common
{
    public class ProcessResult
    {
        /// <summary>
        /// True when the process ended in time with exit code 0.
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The standard output; Constants.ExceptionHeader and the message when the process could not run.
        /// </summary>
        public string OutputString { get; set; }
    }

    public static partial class ProcessHelper
    {
        /// <summary>
        /// Runs a program without a window and collects its output. A run still going after
        /// timeout milliseconds (-1: no limit) is killed and fails.
        /// </summary>
        public static ProcessResult Run(string fileName, string arguments, int timeout = -1)
        {
            var result = new ProcessResult();
            try
            {
                using (var process = new Process())
                {
                    process.StartInfo = new ProcessStartInfo(fileName, arguments)
                    {
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true
                    };
                    process.Start();
                    var output = process.StandardOutput.ReadToEndAsync();
                    if (!process.WaitForExit(timeout))
                    {
                        process.Kill();
                        return result;
                    }
                    result.OutputString = output.Result;
                    result.Success = process.ExitCode == 0;
                }
            }
            catch (Exception ex)
            {
                Log.Message("ProcessHelper.Run " + fileName + ": " + ex.Message);
                result.OutputString = Constants.ExceptionHeader + ex.Message;
            }
            return result;
        }

        /// <summary>
        /// Runs a program elevated (the user is asked) and waits for it to end.
        /// </summary>
        public static void RunAsAsmin(string fileName, string arguments)
        {
            try
            {
                using (var process = Process.Start(new ProcessStartInfo(fileName, arguments)
                {
                    UseShellExecute = true,
                    Verb = "runas",
                    WindowStyle = ProcessWindowStyle.Hidden
                }))
                {
                    process?.WaitForExit();
                }
            }
            catch (Exception ex)
            {
                Log.Message("ProcessHelper.RunAsAsmin " + fileName + ": " + ex.Message);
            }
        }
    }
}
