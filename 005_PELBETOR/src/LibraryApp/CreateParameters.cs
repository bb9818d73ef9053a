using System;
using Npgsql;

namespace LibraryApp
{
    public static class CreateParameters
    {
        /// <summary>{ { "name", value }, … } as parameters for ":name" placeholders; null becomes NULL.</summary>
        public static NpgsqlParameter[] ParamArray(object[,] prms)
        {
            var result = new NpgsqlParameter[prms.GetLength(0)];
            for (int i = 0; i < result.Length; i++)
                result[i] = new NpgsqlParameter(prms[i, 0].ToString(), prms[i, 1] ?? DBNull.Value);
            return result;
        }
    }
}
