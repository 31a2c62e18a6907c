/*
 * Gives managed code one native call into the bootloader library.
 */
using System.Runtime.InteropServices;
using Bootloader_Utils;

namespace VC3PLUS
{
    static class NativeMethods
    {
        /// <summary>
        /// Cdecl matches the native export. The path is passed as ANSI, and with best-fit mapping
        /// off, characters outside the code page aren't swapped for look-alikes.
        /// </summary>
        [DllImport("BootLoader_Utils.dll", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi, BestFitMapping = false)]
        public static extern int CyBtldr_Program(string file,
                                                 byte[] securityKey,
                                                 byte appId,
                                                 ref CyBtldr_CommunicationsData comm,
                                                 CyBtldr_ProgressUpdate update);
    }
}
