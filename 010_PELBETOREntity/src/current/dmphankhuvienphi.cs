/*
 * Holds phankhu, diengiai and tenmay, where tenmay stores a JSON list of dmmaytinh. dsTenmay
 * parses that text into a new list on every read, so edits to a returned list are kept only when
 * AddTenmay or RemoveTenmay serializes the changed list back into tenmay.
 */
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.Enum.Hos;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmphankhuvienphi
    {
        public dmphankhuvienphi()
        {
            phankhu = "";
            diengiai = "";
            tenmay = "";
        }

        [Display(GroupName = "varchar (20)")]
        public string phankhu { get; set; } = "";

        [Display(GroupName = "varchar")]
        public string diengiai { get; set; } = "";

        [Display(GroupName = "varchar")]
        public string tenmay { get; set; } = "";

        public List<dmmaytinh> dsTenmay
        {
            get
            {
                var dsTenmay = new List<dmmaytinh>();
                if (tenmay.IsNotEmpty())
                {
                    try
                    {
                        dsTenmay = tenmay.ToJsonNewtonDeSerialize<List<dmmaytinh>>();
                    }
                    catch
                    {
                        // Text that fails to deserialize yields an empty list, so a later
                        // AddTenmay replaces the old text with a one-entry list.
                        dsTenmay = new List<dmmaytinh>();
                    }
                }
                return dsTenmay;
            }
        }

        public void AddTenmay(dmmaytinh maytinh)
        {
            if (maytinh.IsNotNull())
            {
                var data = dsTenmay;
                data.Add(maytinh);
                // There is no duplicate check, so adding an entry that is already present stores
                // it twice.
                tenmay = data.ToJsonNewtonSerialize();
            }
            
        }
        public void RemoveTenmay(dmmaytinh maytinhRemove)
        {
            if (maytinhRemove.IsNotNull())
            {
                var data = dsTenmay;
                if (data.IsNotNullAndAny())
                {
                    // Drops every entry whose tenmay matches under EqualsIgnoreCase, not just the
                    // first, and rewrites tenmay even when nothing matched.
                    data = data.Where(x => x.tenmay.EqualsIgnoreCase(maytinhRemove.tenmay).IsFasle()).ToList();
                    tenmay = data.ToJsonNewtonSerialize();
                }
                

            }
        }
    }
}
