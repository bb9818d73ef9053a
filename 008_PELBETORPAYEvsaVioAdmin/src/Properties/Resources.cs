/*
 * Exposes icons embedded in the assembly as typed static properties. Each getter looks its key up
 * through one shared ResourceManager, passing the shared Culture, so changing Culture changes
 * which localized set later reads use. A null Culture makes the lookup use the current UI culture.
 */
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace PELBETOR.PAY.EvsaVio.Admin.Properties
{
    /// <summary>The icons of the 008 screens (Resources.resx; a missing image is null).</summary>
    internal static class Resources
    {
        static ResourceManager resourceMan;
        /// <summary>
        /// Created on first read and then reused. The base name must match the embedded resource's
        /// full name, or lookups throw MissingManifestResourceException instead of returning null.
        /// </summary>
        internal static ResourceManager ResourceManager => resourceMan ?? (resourceMan = new ResourceManager("PELBETOR.PAY.EvsaVio.Admin.Properties.Resources", typeof(Resources).Assembly));
        /// <summary>
        /// Null by default. It is passed to every GetObject call below, so set it before reading an
        /// icon to get a culture-specific image.
        /// </summary>
        internal static CultureInfo Culture { get; set; }
        /// <summary>
        /// Each getter repeats the lookup on every read and casts the result. A resource stored
        /// under this key as something other than a Bitmap makes the cast throw.
        /// </summary>
        internal static Bitmap add_16px => (Bitmap)ResourceManager.GetObject("add_16px", Culture);
        internal static Bitmap cancel_16px => (Bitmap)ResourceManager.GetObject("cancel_16px", Culture);
        internal static Bitmap cancel_32px => (Bitmap)ResourceManager.GetObject("cancel_32px", Culture);
        internal static Bitmap close_window_32px => (Bitmap)ResourceManager.GetObject("close_window_32px", Culture);
        internal static Bitmap database_administrator_32px => (Bitmap)ResourceManager.GetObject("database_administrator_32px", Culture);
        internal static Bitmap disconnected_16px => (Bitmap)ResourceManager.GetObject("disconnected_16px", Culture);
        internal static Bitmap edit_file_32px => (Bitmap)ResourceManager.GetObject("edit_file_32px", Culture);
        internal static Bitmap initiate_money_transfer_24px => (Bitmap)ResourceManager.GetObject("initiate_money_transfer_24px", Culture);
        internal static Bitmap minus_16px => (Bitmap)ResourceManager.GetObject("minus_16px", Culture);
        internal static Bitmap refund_24px => (Bitmap)ResourceManager.GetObject("refund_24px", Culture);
        internal static Bitmap request_money_24px => (Bitmap)ResourceManager.GetObject("request_money_24px", Culture);
        internal static Bitmap save_as_16px => (Bitmap)ResourceManager.GetObject("save_as_16px", Culture);
        internal static Bitmap save_as_32px => (Bitmap)ResourceManager.GetObject("save_as_32px", Culture);
        internal static Bitmap security_configuration_32px => (Bitmap)ResourceManager.GetObject("security_configuration_32px", Culture);
        internal static Bitmap smart_card_24px => (Bitmap)ResourceManager.GetObject("smart_card_24px", Culture);
        internal static Bitmap user_groups_16px => (Bitmap)ResourceManager.GetObject("user_groups_16px", Culture);
    }
}
