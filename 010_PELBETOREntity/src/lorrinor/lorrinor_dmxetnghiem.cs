using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.lorrinor
{
    [Category("lorrinor")]
    public class lorrinor_dmxetnghiem
    {
    }
}
