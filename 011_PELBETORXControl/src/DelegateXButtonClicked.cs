/*
 * Handler shape for button-strip clicks whose sender is typed as the XButtonClick that was
 * pressed.
 */
using System;
#region Declare Namespace

#endregion
#pragma warning disable CS0168
#pragma warning disable CS1591
#pragma warning disable CS1587
#pragma warning disable CS0108
namespace PELBETOR.XControl
{
    public delegate void delegateControlButtonEventClick(XButtonClick senderButton, EventArgs e);

}
