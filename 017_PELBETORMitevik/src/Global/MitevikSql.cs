using System.IO;
using PELBETOR.ClsPostgres;

namespace PELBETOR.Mitevik.Global
{
    /// <summary>Runs a script of 017_PELBETORMitevik/sql, shipped inside the program, on the main database.</summary>
    public static class MitevikSql
    {
        public static void Apply(string name)
        {
            using (var stream = typeof(MitevikSql).Assembly.GetManifestResourceStream("PELBETOR.Mitevik.sql." + name))
            using (var reader = new StreamReader(stream))
                CmdPgSQL.ExecuteSQL(reader.ReadToEnd());
        }
    }
}
