/*
 * Formats byte counts as readable sizes by dividing by 1024 until the rounded quotient falls below
 * 1, and converts bytes to megabytes; negative sizes are formatted by magnitude with a leading
 * minus.
 */
using System;
using System.Runtime.CompilerServices;

namespace IxdaLia.Infrastructure
{
    public class DataTypeExtension
    {
        private static readonly string[] suffixes =
            { "B", "KB", "MB", "GB", "TB", "PB", "EB", "ZB", "YB" };

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SizeSuffix(long value)
        {
            if (value < 0) return "-" + SizeSuffix(-value);

            var i = 0;
            decimal dValue = value;
            // The quotient is rounded before the test, so from 513 bytes up a value moves to the
            // next unit: 513/1024 is 0.501 and rounds to 1, printing 0.5 KB, while 512 rounds (to
            // even) to 0 and stays 512.0 B.
            while (Math.Round(dValue / 1024) >= 1)
            {
                dValue /= 1024;
                i++;
            }

            return string.Format("{0:n1} {1}", dValue, suffixes[i]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string SizeSuffixAndN2(long value)
        {
            if (value < 0) return "-" + SizeSuffixAndN2(-value);

            var i = 0;
            decimal dValue = value;
            while (Math.Round(dValue / 1024) >= 1)
            {
                dValue /= 1024;
                i++;
            }

            return string.Format("{0:n2} {1}", dValue, suffixes[i]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double ConverterBytesToMegabytes(long bytes)
        {
            // Float division: 1048576 bytes gives 1.0; float keeps about seven significant digits
            // before the result widens to double.
            return ((bytes/1024f)/1024f);
        }
    }
}
