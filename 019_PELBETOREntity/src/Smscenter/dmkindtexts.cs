namespace PELBETOR.Entity.Smscenter
{
    /// <summary>
    /// 2024/12/04
    /// Lớp ánh xạ container kindtext, xài cho load combo
    /// </summary>
    public class dmkindtexts
    {
        /// <summary>
        /// Defaults to Originally so a combo row created without an argument means no case change.
        /// </summary>
        public KindText KindText { get; set; } = KindText.Originally;
        public dmkindtexts() { this.KindText = KindText.Originally; }
        public dmkindtexts(KindText kindText) { this.KindText = kindText; }

        /// <summary>
        /// Computed on every read so the label always matches the current KindText.
        /// </summary>
        public string Description => SmsCenter.KindTextToString(KindText);
    }
}
