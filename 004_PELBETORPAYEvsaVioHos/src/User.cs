/*
 * Maps a hospital-side account name (HosUser) to a UserId and a refund flag; ApisHos matches
 * HosUser case-insensitively.
 */
namespace PELBETOR.PAY.EvsaVio.Hos
{
    public class User
    {
        public string UserId { get; set; } = "";
        public string HosUser { get; set; } = "";
        public bool IsCanCallRefund { get; set; } = false;

        public User()
        {
            UserId = "";
            HosUser = "";
            IsCanCallRefund = false;
        }
    }
}
