/*
 * Design-time designer that gives the control a smart-tag panel. The action list collection is
 * built on the first read of ActionLists and then cached, so later reads return the same
 * XButtonDesignerActionList bound to the designed component.
 */
using System.Security.Permissions;
using System.Windows.Forms.Design;
using System.ComponentModel.Design;

namespace PELBETOR.XControl
{

    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    public class XButtonDesigner : ControlDesigner
    {
        private DesignerActionListCollection actionLists;

        public override DesignerActionListCollection ActionLists
        {
            get
            {
                // create action lists
                if (actionLists == null)
                {
                    actionLists = new DesignerActionListCollection();
                    actionLists.Add(new XButtonDesignerActionList(Component));
                }
                return actionLists;
            }
        }
    }
}
