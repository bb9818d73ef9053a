/*
 * Handler shape for a DevExpress gallery item click: the sender object plus the
 * GalleryItemClickEventArgs for the clicked item.
 */
using DevExpress.XtraBars.Ribbon;
#region Declare Namespace
#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl
{
    public delegate void delegateGalleryItemClickEventArgs(object sender, GalleryItemClickEventArgs e);
}
