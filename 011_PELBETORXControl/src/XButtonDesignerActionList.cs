/*
 * Smart-tag panel for an XButton that lets a designer show or hide twelve buttons. Each Boolean
 * property reads its flag straight from the control but writes it through the control's
 * PropertyDescriptor, found by GetPropertyByName, so the design host is told of the change and can
 * serialize and undo it. GetSortedActionItems lists those properties by name under one header, and
 * the host binds each item to the property of this class with that name. The strings there, the
 * property names here and the XButton property names must therefore all agree.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms.Design;

namespace PELBETOR.XControl
{
    public class XButtonDesignerActionList : DesignerActionList
    {

        /// <summary>
        /// The designed component cast to XButton; it is null when the component is of another
        /// type, and then every getter throws.
        /// </summary>
        private XButton colUserControl;
        /// <summary>
        /// Taken from the design host's services; null when the host offers no
        /// DesignerActionUIService.
        /// </summary>
        private DesignerActionUIService designerActionUISvc = null;

        public XButtonDesignerActionList(IComponent component):
            base(component)
        {
            this.colUserControl = component as XButton;

            this.designerActionUISvc = GetService(typeof(DesignerActionUIService)) 
                as DesignerActionUIService;
        }

        /// <summary>
        /// Looks the name up in the control's property collection, where the match is
        /// case-sensitive, and throws ArgumentException with propName as the parameter name when
        /// nothing matches, so a misspelt name fails on the first set rather than doing nothing.
        /// </summary>
        private PropertyDescriptor GetPropertyByName(String propName)
        {
            PropertyDescriptor prop = TypeDescriptor.GetProperties(colUserControl)[propName];
            if (null == prop)
                throw new ArgumentException("Matching ColorLabel property not found!", 
                    propName);
            else
                return prop;
        }

        // Boolean
        public Boolean xBtnThemVisible
        {
            get { return colUserControl.xBtnThemVisible; }
            // Assigning through the descriptor instead of the control's property raises the
            // component-change notifications that the designer relies on for undo and for writing
            // the value into the form's designer code.
            set { GetPropertyByName("xBtnThemVisible").
                    SetValue(colUserControl, value); }
        }


        // Boolean
        public Boolean xBtnSuaVisible
        {
            get { return colUserControl.xBtnSuaVisible; }
            set
            {
                GetPropertyByName("xBtnSuaVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBtnXoaVisible
        {
            get { return colUserControl.xBtnXoaVisible; }
            set
            {
                GetPropertyByName("xBtnXoaVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBtnXemVisible
        {
            get { return colUserControl.xBtnXemVisible; }
            set
            {
                GetPropertyByName("xBtnXemVisible").
                    SetValue(colUserControl, value);
            }
        }
        
        // Boolean
        public Boolean xBtnChonVisible
        {
            get { return colUserControl.xBtnChonVisible; }
            set
            {
                GetPropertyByName("xBtnChonVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBtnLapVisible
        {
            get { return colUserControl.xBtnLapVisible; }
            set
            {
                GetPropertyByName("xBtnLapVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBtnInVisible
        {
            get { return colUserControl.xBtnInVisible; }
            set
            {
                GetPropertyByName("xBtnInVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBtnExcelVisible
        {
            get { return colUserControl.xBtnExcelVisible; }
            set
            {
                GetPropertyByName("xBtnExcelVisible").
                    SetValue(colUserControl, value);
            }
        }


        // Boolean
        public Boolean xBtnWordVisible
        {
            get { return colUserControl.xBtnWordVisible; }
            set
            {
                GetPropertyByName("xBtnWordVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBTnInBTCVisible
        {
            // The capital T in xBTnInBTCVisible must be kept in all three places (this property,
            // the descriptor lookup and the action item), since each lookup matches the exact
            // spelling.
            get { return colUserControl.xBTnInBTCVisible; }
            set
            {
                GetPropertyByName("xBTnInBTCVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBtnInChiTietVisible
        {
            get { return colUserControl.xBtnInChiTietVisible; }
            set
            {
                GetPropertyByName("xBtnInChiTietVisible").
                    SetValue(colUserControl, value);
            }
        }

        // Boolean
        public Boolean xBtnThoatVisible
        {
            get { return colUserControl.xBtnThoatVisible; }
            set
            {
                GetPropertyByName("xBtnThoatVisible").
                    SetValue(colUserControl, value);
            }
        }

        /// <summary>
        /// Builds a fresh collection on each call, and the order of the Add calls is the order
        /// shown in the panel. Each item gives the member name, the display caption, a category and
        /// a tooltip description.
        /// </summary>
        public override DesignerActionItemCollection GetSortedActionItems()
        {
            DesignerActionItemCollection items =
                new DesignerActionItemCollection();
            // The header text equals the category string of every item below, which is what places
            // them all under this one heading.
            items.Add(new DesignerActionHeaderItem("Ẩn hiện các button"));
            items.Add(new DesignerActionPropertyItem("xBtnThemVisible", "Thêm",
                "Ẩn hiện các button", "Ẩn hiện [Thêm]."));

            items.Add(new DesignerActionPropertyItem("xBtnSuaVisible", "Sửa",
                "Ẩn hiện các button", "Ẩn hiện [Sửa]."));

            items.Add(new DesignerActionPropertyItem("xBtnXoaVisible", "Xóa",
                "Ẩn hiện các button", "Ẩn hiện [Xóa]."));

            items.Add(new DesignerActionPropertyItem("xBtnXemVisible", "Xem",
                "Ẩn hiện các button", "Ẩn hiện [Xem]."));

            items.Add(new DesignerActionPropertyItem("xBtnChonVisible", "Chọn",
                "Ẩn hiện các button", "Ẩn hiện [Chọn]."));

            items.Add(new DesignerActionPropertyItem("xBtnLapVisible", "Lập",
                "Ẩn hiện các button", "Ẩn hiện [Lập]."));

            items.Add(new DesignerActionPropertyItem("xBtnInVisible", "In",
                "Ẩn hiện các button", "Ẩn hiện [In]."));

            items.Add(new DesignerActionPropertyItem("xBtnExcelVisible", "Excel",
                "Ẩn hiện các button", "Ẩn hiện [Excel]."));

            items.Add(new DesignerActionPropertyItem("xBtnWordVisible", "Word",
                "Ẩn hiện các button", "Ẩn hiện [Word]."));


            items.Add(new DesignerActionPropertyItem("xBTnInBTCVisible", "In BTC",
                "Ẩn hiện các button", "Ẩn hiện [In BTC]."));

            items.Add(new DesignerActionPropertyItem("xBtnInChiTietVisible", "In chi tiết",
                "Ẩn hiện các button", "Ẩn hiện [In chi tiết]."));

            items.Add(new DesignerActionPropertyItem("xBtnThoatVisible", "Thoát",
                "Ẩn hiện các button", "Ẩn hiện [Thoát]."));
            return items;
        }
    }
}
