/*
 * Wraps a settable list of ESinhthiet items.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosLabor
{
    public class OBSinhthiet
    {
        public List<ESinhthiet> ESinhthiets { get; set; }


        /// <summary>
        /// Leaves the list null until a caller assigns it.
        /// </summary>
        public OBSinhthiet()
        {

        }

    }
}
