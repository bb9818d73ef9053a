/*
 * Carries the web service's reply; message_custome strips bold markup so ApiTheBHYTOnHis2018 can
 * show plain text.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.HosBHXH.ECheckTheBHYT2018
{
    public class MessageOnWeb
    {

        public int code { get; set; }
        public string erro { get; set; } 
        public string message { get; set; }
        /// <summary>
        /// Removes only the four exact tag spellings listed, leaving any other HTML in place.
        /// </summary>
        public string message_custome
        {
            get
            {
                return this.message
                    .toVString()
                    .replaceForce("<b>", "")
                    .replaceForce("</b>", "")
                    .replaceForce("<b style='color: #0070C0'>", "")
                    .replaceForce("<b style='font-family:TNKeyUni-Arial'>", "");
            }
        }
    }
}
