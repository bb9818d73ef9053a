/*
 * Bundles a topic with its votes and vote items, and turns the items the user filled in into
 * votecenter rows.
 */
using PELBETOR.Common;
using System;
using System.Collections.Generic;
using System.Linq;


namespace PELBETOR.Entity.HosQuality.RooDb
{
    public class savevotes
    {
        public dmtopic dmtopic { get; set; }

        public List<dmvote> dmvotes { get; set; }

        public List<dmvotedetail> dmvotedetails { get; set; }

        /// <summary>
        /// Returns one votecenter for each item whose controlValue is true, all stamped with
        /// dateTime. If none is checked, it falls back to a single row built from the first item
        /// with a non-empty controlDescription.
        /// </summary>
        public List<votecenter> CreateVoteCenters(DateTime dateTime)
        {
            // Stays null unless one of the branches below assigns a list, so callers must handle a
            // null result.
            List<votecenter> votecenters = null;
            if (dmvotedetails.IsNotNullAndAny())
            {
                var vdmvotedetails = dmvotedetails.Where(x => x.controlValue);
                if (vdmvotedetails.IsNotNullAndAny())
                {
                    votecenters = new List<votecenter>();
                    vdmvotedetails.ForEachIfNotNull(x =>
                    {
                        votecenters.Add(new votecenter(x, dateTime));
                    });
                }

                if (votecenters.IsNullOrNotAny())
                {
                    var description = dmvotedetails.Where(x => x.controlDescription.IsNotEmpty());
                    if (description.IsNotNullAndAny())
                    {
                        votecenters = new List<votecenter>()
                        {
                            new votecenter(description.First(), dateTime)
                        };
                    }
                }
            }

            return votecenters;
        }
    }

}
