/*
 * Lays out a pointer-sized tag, a byte count and a string marshaled as an ANSI pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace IxdaLia.DataContract
{
    /// <summary>
    /// 用于发送字符串
    /// </summary>
    public struct CopyDataStruct
    {
        public IntPtr dwData;
        public int cbData;
        [MarshalAs(UnmanagedType.LPStr)]
        public string lpData;
    }

}
