using Npgsql;
using Npgsql.BackendMessages;
using Npgsql.PostgresTypes;
using Npgsql.TypeHandling;
using Npgsql.TypeMapping;

namespace PELBETOR.ClsPostgres
{
    /// <summary>
    /// pg_lsn (a position in the write-ahead log, 8 bytes on the wire), which Npgsql 4.1 does not know,
    /// read and written as the server writes it: "16/B374D848".
    /// </summary>
    public class PgLsnHandler : NpgsqlSimpleTypeHandler<string>
    {
        /// <summary>
        /// Made by Factory for each connection that meets a pg_lsn column.
        /// </summary>
        public PgLsnHandler(PostgresType postgresType) : base(postgresType) { }

        /// <summary>
        /// Call this once, before the connections that read pg_lsn are opened. The mapping is
        /// global to the process.
        /// </summary>
        public static void Register()
        {
            NpgsqlConnection.GlobalTypeMapper.AddMapping(new NpgsqlTypeMappingBuilder { PgTypeName = "pg_lsn", TypeHandlerFactory = new Factory() }.Build());
        }

        public override string Read(NpgsqlReadBuffer buf, int len, FieldDescription fieldDescription = null)
        {
            // Read as unsigned 64 bits. The high 32 go before '/' and the low 32 after, in hex
            // without leading zeros: 0x00000016B374D848 gives "16/B374D848".
            ulong lsn = (ulong)buf.ReadInt64();
            return (lsn >> 32).ToString("X") + "/" + (lsn & 0xFFFFFFFF).ToString("X");
        }

        /// <summary>
        /// Always 8, the fixed wire size of the value.
        /// </summary>
        public override int ValidateAndGetLength(string value, NpgsqlParameter parameter) => 8;

        public override void Write(string value, NpgsqlWriteBuffer buf, NpgsqlParameter parameter)
        {
            // Expects "hi/lo" in hex. Text without '/' throws on parts[1], and a half wider than
            // 32 bits overlaps the other.
            string[] parts = value.Split('/');
            buf.WriteInt64((long)((System.Convert.ToUInt64(parts[0], 16) << 32) | System.Convert.ToUInt64(parts[1], 16)));
        }

        class Factory : NpgsqlTypeHandlerFactory<string>
        {
            public override NpgsqlTypeHandler<string> Create(PostgresType pgType, NpgsqlConnection conn) => new PgLsnHandler(pgType);
        }
    }
}
