/*
 * Event data for a click on one of the control's SimpleButtons: the constructor takes either the
 * button itself or another XButtonClick, whose Button it reuses. The clicked action is found by
 * parsing the button's Name, ignoring case, into v_xBtnClicked.
 */
using System;
using DevExpress.XtraEditors;
using PELBETOR.Common;

namespace PELBETOR.XControl
{

    public class XButtonClick : EventArgs
    {
        private SimpleButton m_Button;
        private v_xBtnClicked m_vBtnClicked = v_xBtnClicked.btnThem;

        private T toEnum<T>(string value)
        {
            return (T)Enum.Parse(typeof(T), value, true);
        }
        public XButtonClick(Object senderButton)
        {
            if (senderButton.IsTypeOf2<XButtonClick>())
            {
                m_Button = senderButton.As<XButtonClick>().Button;
            }
            else
            {
                m_Button = (SimpleButton)senderButton;
            }
            // Parsed here at construction, so a button whose Name matches no enum member makes the
            // constructor throw.
            m_vBtnClicked = xBtnClicked;
        }

        public SimpleButton Button
        {
            get { return m_Button; }
        }

        public v_xBtnClicked xBtnClicked
        {
            get { return this.toEnum<v_xBtnClicked>(m_Button.Name); }
        }
    }
}
