/*
 * Declares the Win32 access, sharing and creation constants and the kernel32 imports used to open
 * devices by name and send control codes to them.
 */
using System.Runtime.InteropServices;

internal class Module1
{
    #region Constants

    internal const uint GENERIC_READ = 0x80000000;
    internal const uint GENERIC_WRITE = 0x40000000;
    internal const uint FILE_SHARE_READ = 0x00000001;
    internal const uint FILE_SHARE_WRITE = 0x00000002;
    internal const uint OPEN_EXISTING = 3;

    #endregion

    #region Imports

    [DllImport("kernel32", EntryPoint = "DeviceIoControl", CharSet = CharSet.Ansi)]
    public unsafe static extern int DeviceIoControl(Microsoft.Win32.SafeHandles.SafeFileHandle hDev, int dwCode, void* lpIn, int nSize1, void* lpOut, int nSizeOut, int* lpRet, void* lpOver);

    /// <summary>
    /// With CharSet.Ansi the runtime binds this to CreateFileA, so the name pointer must hold an
    /// ANSI string, such as one made by Marshal.StringToHGlobalAnsi.
    /// </summary>
    [DllImport("kernel32", EntryPoint = "CreateFile", CharSet = CharSet.Ansi)]
    public unsafe static extern Microsoft.Win32.SafeHandles.SafeFileHandle CreateFile(sbyte* lpFileName, uint dwDesiredAccess, uint dwShareMode, void* lpSecurityAttributes, uint dwCreationDisposition, uint dwFlagsAndAttributes, void* hTemplateFile);

    #endregion
}
