/*
 * Eight account kinds numbered 0 to 7, with kxd last.
 */
namespace PELBETOR.Entity.Meganz
{
    public enum v_kindaccount
    {
        publicxml,
        publiclib,
        publicsetup,
        publicerror,
        publictest,
        publicoth,
        publicMoTa,
        kxd
    }
}
