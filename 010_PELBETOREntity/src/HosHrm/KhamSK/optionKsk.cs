using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Common.DbHelper;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.HosHrm;
using PELBETOR.Entity.Interface;
using PELBETOR.TemplateDocument; 
namespace PELBETOR.Entity.HosHrm.KhamSK
{
    /// <summary>
    /// Holds no members yet; instances carry no data.
    /// </summary>
    public class optionKsk
    {
        public optionKsk() { }
    }
}
