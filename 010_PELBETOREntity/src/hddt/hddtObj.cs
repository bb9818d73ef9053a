/*
 * Keeps one shared instance of each hddt type in static fields, created on first use of the class.
 * Every caller reading, for example, hddtObj.invoice gets the same object and sees whatever was
 * last written to it.
 */
using Newtonsoft.Json;

namespace PELBETOR.Entity.hddt
{
    public static class hddtObj
    {
        public static customer customer = new customer();
        public static historyweb historyweb = new historyweb();
        public static invoice invoice = new invoice();
        public static product product = new product();
    }
}
