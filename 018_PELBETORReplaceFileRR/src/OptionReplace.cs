/*
 * Holds one file-replace entry from the JSON config: source and target paths, run and delete
 * flags, run arguments and a copied marker.
 */
namespace PELBETOR.ReplaceFileRR
{
    public class OptionReplace
    {
        public string PathOld { get; set; } = "";
        public string PathNew { get; set; } = "";
        public bool RunAfterReplace { get; set; }=false;
        public bool IsDeleteAfterCopy { get; set; } = false;
        public string ArgumentsRunPathNew { get; set; } = "";
        public bool IsCopied { get; set; } = false;
    }
}
