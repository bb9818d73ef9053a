namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// ImportAndPublishInv is 0 and the default.
    /// </summary>
    public enum V_VNPTImportAndPublishInv
    {
        /// <summary>
        /// Imports an HDon
        /// </summary>
        ImportAndPublishInv,

        /// <summary>
        /// ImportAndPublishInvMTT32
        /// </summary>
        ImportAndPublishInvMTT32,
        CameToPublish = 2,
        Yes1 = 3,
        _1_ImportAndPublishInvMTT32 = ImportAndPublishInvMTT32,
    }
}
