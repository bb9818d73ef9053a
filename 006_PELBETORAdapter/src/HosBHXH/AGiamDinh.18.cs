using PELBETOR.Common;
using RestSharp;

namespace PELBETOR.Adapter.HosBHXH
{
    public partial class AGiamDinh
    {
    }
}
