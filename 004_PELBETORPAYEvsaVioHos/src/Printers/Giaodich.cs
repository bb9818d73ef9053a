using PELBETOR.Common.Gas;

namespace PELBETOR.PAY.EvsaVio.Hos.Printers
{
    /// <summary>
    /// Each receipt or report keeps its layout in the hospital database's store (Svr01FBStorage).
    /// </summary>
    public partial class Giaodich : Svr01FBStorage
    {
        public Giaodich(string mabvbh, string dbnam, string dboid, string fbKey) : base(mabvbh, dbnam, dboid, fbKey)
        {
        }
    }
}
