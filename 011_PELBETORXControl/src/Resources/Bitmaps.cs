using System.Drawing;

namespace PELBETOR.Resources
{
    /// <summary>
    /// Ảnh dùng chung của các control. Các ảnh gốc không có trong mã nguồn: mỗi ảnh là một ô trống cùng cỡ.
    /// </summary>
    public static class Bitmaps
    {
        public static Bitmap ListBullets_16x16 => new Bitmap(16, 16);
        public static Bitmap NewWebMethodAction_16x => new Bitmap(16, 16);
        public static Bitmap CodeReviewDashboard_16x => new Bitmap(16, 16);
    }
}
