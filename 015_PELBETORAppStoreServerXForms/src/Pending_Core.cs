// Pending_Core: members that belong in core (005_PELBETOR, PELBETOR.dll); the lead moves them there.
namespace PELBETOR
{
    /// <summary>
    /// Where an app-store server is hosted. Standing in namespace PELBETOR it is found before the
    /// static OnWeb lists of ClsPostgres.Heroku/ElephantSQL that 015 imports; in core it would also
    /// serve 006 sendSelneRix (now PELBETOR.Adapter.SendData.OnWeb, same members).
    /// </summary>
    public enum OnWeb
    {
        Heroku,
        ElephantSQL
    }
}

namespace PELBETOR.Common
{
    public static class ClsExtensionMethodsPending
    {
        /// <summary>Cỡ tệp dễ đọc: 512 B, 1.5 KB, 2.25 MB, 1.1 GB.</summary>
        public static string toStringByte(this long size)
        {
            string[] units = { "B", "KB", "MB", "GB", "TB" };
            double value = size;
            int unit = 0;
            while (value >= 1024 && unit < units.Length - 1) { value /= 1024; unit++; }
            return value.ToString("0.##", System.Globalization.CultureInfo.InvariantCulture) + " " + units[unit];
        }
    }
}

// Also for core (005 CtrlDev), not written here: ClsDXValidationProvider reads control.Text of a
// control that is no BaseEdit, and CtrlChooseFile's Text is always "", so XFrmUpload's new-entry
// mode (which validates btnChonFile) never passes. One line in CtrlChooseFile mends it:
//     public override string Text { get => EditValue + ""; set => EditValue = value; }
// And: ClsGridView.InitGridControl(grid, type) adds every column hidden. Every other caller then
// shows its own with SetVisibleTrueAndReIndex(...), which hides the rest first; XFrmDriveStore
// calls InitGridControl alone, so its server list shows no column, and the stand-in's RowCount (the
// rows of the DataGridView) stays 0, so Update and Refresh do nothing. Adding the columns visible
// (Visible = true in InitGridControl) serves both; PayAdmin.Tests' DriveStore test, skipped until
// then, passes with it.
