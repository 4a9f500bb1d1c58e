using System;
using System.Diagnostics;

namespace IxdaLia.Infrastructure
{
    public static partial class Utils
    {
        /// <summary>
        /// Runs the action and logs how long it took under the given name.
        /// </summary>
        public static void RunWithTimeRecord(Action action, string name)
        {
            var watch = Stopwatch.StartNew();
            try
            {
                action();
            }
            finally
            {
                Log.Message(name + " took " + watch.ElapsedMilliseconds + " ms");
            }
        }
    }
}
