namespace PELBETOR.Entity.Sms.Obvolio
{
    /// <summary>
    /// Send is 0 and the default.
    /// </summary>
    public enum ActUser
    {
        /// <summary>
        /// Gửi tin nhắn
        /// </summary>
        Send,

        /// <summary>
        /// Cancel tin nhắn
        /// </summary>
        Cancel
    }

}
