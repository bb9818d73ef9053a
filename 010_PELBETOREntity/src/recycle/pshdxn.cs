using System.ComponentModel;

namespace PELBETOR.Entity.recycle
{
    // Tables that currentObj lists; no job reads their columns.
    [Category("recycle")]
    public class pshdxn
    {
    }
}
