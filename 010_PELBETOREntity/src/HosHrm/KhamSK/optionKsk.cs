/*
 * Declares an empty class with only a parameterless constructor, holding no state.
 */
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.HosHrm;
namespace PELBETOR.Entity.HosHrm.KhamSK
{
    public class optionKsk
    {
        public optionKsk() { }
    }
}
