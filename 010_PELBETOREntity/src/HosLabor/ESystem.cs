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
        /// The cervical cytology layout, read from its own key beside the biopsy one.
        /// </summary>
        public string tebaotucung_design { get; set; } = ClsThamSo.GetThamSo("tebaotucung.design");

        public ESystem() { }
    }
}
