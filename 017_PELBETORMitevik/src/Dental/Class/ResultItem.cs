namespace PELBETOR.Mitevik.Dental.Class
{
    /// <summary>
    /// maso and description pair for a result entry, in the same shape as the gender and test-kind
    /// entries.
    /// </summary>
    public class ResultItem
    {
        public ResultItem() { }

        public ResultItem(int maso, string diengiai)
        {
            this.maso = maso;
            this.diengiai = diengiai;
        }

        /// <summary>
        /// maso
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Mã số", Description = "Mã số")]
        public int maso { get; set; }

        /// <summary>
        /// diengiai
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Diễn giải", Description = "Diễn giải")]
        public string diengiai { get; set; }
    }
}
