using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;
using LibraryApp;
namespace PELBETOR.Entity.HosLabor
{
    /// <summary>
    /// Holds print layout settings read through ClsThamSo when the object is built.
    /// </summary>
    public class ESystem
    {
        /// <summary>
        /// Initialisers run on every construction, so each new ESystem reads the setting again.
        /// </summary>
        public string sinhthiet_design { get; set; } = ClsThamSo.GetThamSo("sinhthiet.design");

        /// <summary>
        /// Uses the same key as the biopsy layout, so both properties start with the same value.
        /// </summary>
        public string tebaotucung_design { get; set; } = ClsThamSo.GetThamSo("sinhthiet.design");

        public ESystem() { }
    }
}
