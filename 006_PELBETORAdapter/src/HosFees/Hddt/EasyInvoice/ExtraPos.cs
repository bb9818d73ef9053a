/*
 * Stores an integer position as a formatted string and serializes the object to JSON through a
 * shared extension.
 */
using PELBETOR.Common;

namespace PELBETOR.Adapter.HosFees.Hddt.EasyInvoice
{
    public class ExtraPos
    {
        public ExtraPos(int pos)
        {
            // "n0" adds group separators and no decimals using the current culture, so under en-US
            // 1234 becomes "1,234".
            Pos = pos.ToString("n0");
        }

        public string Pos { get; set; }

        public string ToJson()
        {
            return this.ToJsonNewtonSerialize();
        }
    }
}
