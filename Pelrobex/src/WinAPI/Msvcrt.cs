using System;
using System.Runtime.InteropServices;

namespace Pelrobex.WinAPI
{
    /// <summary>
    /// The C runtime. Under Mono, msvcrt is mapped to libc.
    /// </summary>
    public static class Msvcrt
    {
        [DllImport("msvcrt.dll", EntryPoint = "memcpy", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr _memcpy(IntPtr dst, IntPtr src, UIntPtr count);

        public static IntPtr memcpy(IntPtr dst, IntPtr src, int count)
        {
            return _memcpy(dst, src, (UIntPtr)count);
        }
    }
}
