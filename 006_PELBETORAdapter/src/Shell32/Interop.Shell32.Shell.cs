using System.Runtime.InteropServices;

namespace Shell32
{
    /// <summary>
    /// The shell's automation object (Shell.Application), as AInstallModule.UnZip creates it: only
    /// NameSpace, which opens a folder or a .zip as a Folder, called by its dispatch id. Windows only.
    /// </summary>
    [ComImport]
    [Guid("D8F015C0-C278-11CE-A49E-444553540000")]
    [CoClass(typeof(ShellClass))]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Shell
    {
        [DispId(1610743810)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Folder NameSpace([In, MarshalAs(UnmanagedType.Struct)] object vDir);
    }

    [ComImport]
    [Guid("13709620-C279-11CE-A49E-444553540000")]
    [ClassInterface(ClassInterfaceType.None)]
    public class ShellClass
    {
    }
}
