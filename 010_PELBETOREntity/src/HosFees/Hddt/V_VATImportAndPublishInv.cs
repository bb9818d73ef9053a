/*
 * Three distinct values, 0 to 2. Aliases can point through other aliases: Portal and No0 equal 0,
 * while MTT and TachDinhKhoanCHITIET equal 1.
 */
namespace PELBETOR.Entity.HosFees.Hddt
{
    public enum V_VATImportAndPublishInv
    {
        /// <summary>
        /// Imports an HDon
        /// </summary>
        ImportAndPublishInv,

        /// <summary>
        /// ImportAndPublishInvMTT32
        /// </summary>
        ImportAndPublishInvMTT32,
        ImportInv = 2,
        Portal = ImportAndPublishInv,
        MTT = ImportAndPublishInvMTT32,
        No0 = Portal,
        TachDinhKhoanCHITIET = MTT,
    }
}
