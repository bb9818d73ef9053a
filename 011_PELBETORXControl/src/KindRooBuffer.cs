/*
 * Two-valued kind, ViewVersion (0) and ModifiedIdFile (1); a field left unset holds ViewVersion.
 */
#region Declare Namespace

#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl
{
    public enum KindRooBuffer
    {
        ViewVersion,
        ModifiedIdFile
    }
}
