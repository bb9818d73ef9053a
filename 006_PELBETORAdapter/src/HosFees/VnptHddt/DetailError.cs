/*
 * Pairs a method name with error content as a plain, settable data record.
 */
namespace PELBETOR.Adapter.HosFees.VnptHddt
{
    public class DetailError
    {
        public DetailError()
        {
        }

        /// <summary>
        /// Stores both arguments as given, without checking either one for null.
        /// </summary>
        public DetailError(string name, string content)
        {
            MethodName = name;
            Content = content;
        }

        public string MethodName { get; set; }
        public string Content { get; set; }
    }
}
