/*
 * Declares an empty public class covid with only a parameterless constructor.
 */
using PELBETOR.Common;
using System.Windows.Forms;
using PELBETOR.Mitevik.F0.Entities;

namespace PELBETOR.Mitevik.Dental
{
    public class covid { public covid() { } }
}
