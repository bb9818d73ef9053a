/*
 * Holds the login and a dmphankhuvienphi entity. Constructing it passes that entity type to
 * ClsDBStruc.Check, so the check runs once for each new instance.
 */
using System.Windows.Forms;
using PELBETOR.Adapter.Common;
using PELBETOR.ClsPostgres;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity;
using current = PELBETOR.Entity.current;
using PELBETOR.Entity.HosFees;

namespace PELBETOR.Adapter.HosFees
{
    public class APhankhuVienphi
    {
        public Entity.Common.ELogin Login = null;

        public current.dmphankhuvienphi Edmphankhuvienphi = new current.dmphankhuvienphi();

        public APhankhuVienphi(Entity.Common.ELogin login)
        {
            Login = login;
            ClsPostgres.ClsDBStruc.Check(typeof(current.dmphankhuvienphi));
        }
    }
}
