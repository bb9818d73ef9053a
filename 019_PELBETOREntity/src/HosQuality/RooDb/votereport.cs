/*
 * Holds one tally row: identifiers and descriptions for the item, vote type and topic, plus a
 * decimal count.
 */
namespace PELBETOR.Entity.HosQuality.RooDb
{
    public class votereport
    {
        public votereport() { }

        public string iddetail { get; set; }

        public string idvote { get; set; }

        public string idtopic { get; set; }

        public string destopic { get; set; }

        public string desvote { get; set; }

        public string description { get; set; }

        public decimal count { get; set; }
    }
}
