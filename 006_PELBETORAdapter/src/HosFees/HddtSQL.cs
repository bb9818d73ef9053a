/*
 * Builds up two SQL batches as strings. Each add puts a ';' before the new text, so after
 * addSql("A") and then addSql("B"), Sql is ";A;B".
 */
namespace PELBETOR.Adapter.HosFees
{
    public class HddtSQL
    {
        public HddtSQL()
        {
            Sql = "";
            Sql_overdatahddt = "";
        }
        public string Sql { get; set; }
        public string Sql_overdatahddt { get; set; }

        public void addSql(string sql)
        {
            Sql = Sql + ";" + sql;
        }
        public void addSql_overdatahddt(string sql)
        {
            Sql_overdatahddt = Sql_overdatahddt + ";" + sql;
        }
    }
}
