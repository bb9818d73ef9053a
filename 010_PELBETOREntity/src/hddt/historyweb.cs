/*
 * Records one call as a timestamp plus unlimited varchar strings describing the client (name, IP,
 * version, app, assembly version) and the call (method, value, XML and result).
 */
using System;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.hddt
{
    [Category("hddt")]
    public class historyweb
    {
        public historyweb() { }
        
        /// <summary>
        /// timestamp without time zone stores no offset, so the column does not keep the DateTime's
        /// Kind; unset reads DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime datesys { get; set; }

        
        [Display(GroupName = "varchar")]
        public string clientname { get; set; }

        
        /// <summary>
        /// Held as a plain string; no address parsing or validation happens here.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string clientip { get; set; }

        
        [Display(GroupName = "varchar")]
        public string clientversion { get; set; }

        
        [Display(GroupName = "varchar")]
        public string clientapp { get; set; }

        
        [Display(GroupName = "varchar")]
        public string clientversionassembly { get; set; }

        
        [Display(GroupName = "varchar")]
        public string callmethod { get; set; }

        
        [Display(GroupName = "varchar")]
        public string callmethodvalue { get; set; }

        
        /// <summary>
        /// callxml and callkq are unbounded varchar, so payloads of any length fit the column type.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string callxml { get; set; }

        
        [Display(GroupName = "varchar")]
        public string callkq { get; set; }
    }
}
