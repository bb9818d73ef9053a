using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    /// <summary>
    /// Danh mục triệu chứng.
    /// </summary>
    [Category("lorrinor")]
    public class lorrinor_dmtrieuchung
    {
    }
}
