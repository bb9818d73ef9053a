using System;
using System.Reflection;

namespace License
{
    /// <summary>
    /// The hospital's licensed names for printed forms. They are the ones that
    /// PELBETOR.Adapter.HosLicense.LicSupport gives (it checks the licence); the Adapter builds on
    /// this assembly, so it is reached by name once loaded. Without it the names are empty.
    /// </summary>
    public static class LicSupport
    {
        public static string TenBV => GetAdapterValue("TenBV");
        public static string TenSYT => GetAdapterValue("TenSYT");

        private static string GetAdapterValue(string name)
        {
            var type = Type.GetType("PELBETOR.Adapter.HosLicense.LicSupport, PELBETOR.Adapter");
            var property = type?.GetProperty(name, BindingFlags.Public | BindingFlags.Static);
            return property?.GetValue(null) as string ?? "";
        }
    }
}
