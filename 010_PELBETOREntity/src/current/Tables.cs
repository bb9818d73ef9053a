using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    // Tables that currentObj lists; no job reads their columns.
    [Category("current")]
    public class dmnhomicd
    {
    }
}
