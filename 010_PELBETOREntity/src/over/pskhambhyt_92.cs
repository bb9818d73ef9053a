using System.ComponentModel;

namespace PELBETOR.Entity.over
{
    // Tables that currentObj lists; no job reads their columns.
    [Category("over")]
    public class pskhambhyt_92
    {
    }
}
