namespace PELBETOR.Entity.WiseEyeOn39
{
    using System.Drawing;

    /// <summary>
    /// Display settings for attendance screens; colours are stored as packed ARGB integers.
    /// </summary>
    public class OptionWiseEyeOn39
    {
        /// <summary>
        /// limit tre som
        /// </summary>
        public int SophutTinhTreSom { get; set; } = 2;

        /// <summary>
        /// Hiển thị nhân viên đi trễ, đúng giờ
        /// </summary>
        public int VaoTre0 { get; set; } = 0;

        /// <summary>
        /// Hiển thị nhân viên đi trễ
        /// </summary>
        public int VaoTre1 { get; set; } = 0;


        /// <summary>
        /// Hiển thị nhân viên về sớm, đúng giờ
        /// </summary>
        public int RaSom0 { get; set; } = 0;

        /// <summary>
        /// Hiển thị nhân viên về sớm
        /// </summary>
        public int RaSom1 { get; set; } = 0;

        /// <summary>
        /// Packed ARGB value; the default 0 gives a fully transparent colour.
        /// </summary>
        public int RowEvenLichtruc { get; set; }

        public int RowOddLichtruc { get; set; }

        public string Mota { get; set; }

        /// <summary>
        /// Unpacks the stored integer as alpha, red, green and blue, for example -1 gives opaque
        /// white.
        /// </summary>
        public Color GetColorRowEven()
        {
            return Color.FromArgb(this.RowEvenLichtruc);
        }

        public Color GetColorRowOdd()
        {
            return Color.FromArgb(this.RowOddLichtruc);
        }

        public Color GetColorVaoTre0() => Color.FromArgb(this.VaoTre0);

        public Color GetColorVaoTre1() => Color.FromArgb(this.VaoTre1);

        public Color GetColorRaSom0() => Color.FromArgb(this.RaSom0);

        public Color GetColorRaSom1() => Color.FromArgb(this.RaSom1);

    }
}
