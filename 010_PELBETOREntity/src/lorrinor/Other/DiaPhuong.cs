/*
 * Holds one commune's code and name with its district and province codes and names and a cap
 * value; it has no logic.
 */
namespace PELBETOR.Entity.Lorrinor.Other
{
    public class DiaPhuong
    {
        public DiaPhuong() { }

        public string maxa { get; set; }
        public string tenxa { get; set; }
        public string cap { get; set; }
        public string mahuyen { get; set; }
        public string tenhuyen { get; set; }
        public string matinh { get; set; }
        public string tentinh { get; set; }
    }
}
