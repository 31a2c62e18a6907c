// Stand-in for the managed side of the vendor's bootloader host library (namespace
// Bootloader_Utils): the structure and delegates that NativeMethods.CyBtldr_Program hands to the
// native library, laid out as stubs/BootLoader_Utils/cybtldr.c reads them.
using System;
using System.Runtime.InteropServices;

namespace Bootloader_Utils
{
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int CyBtldr_OpenConnection();

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int CyBtldr_CloseConnection();

    /// <summary>
    /// Moves size bytes between buffer and the device; 0 on success.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate int CyBtldr_ReadWriteData(IntPtr buffer, int size);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void CyBtldr_ProgressUpdate(byte arrayId, ushort rowNumber);

    [StructLayout(LayoutKind.Sequential)]
    public struct CyBtldr_CommunicationsData
    {
        public CyBtldr_OpenConnection OpenConnection;
        public CyBtldr_CloseConnection CloseConnection;
        public CyBtldr_ReadWriteData ReadData;
        public CyBtldr_ReadWriteData WriteData;
        public uint MaxTransferSize;
    }
}
