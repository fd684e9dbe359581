using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using elmeTia.Dictionary.Dictionary.Entity;

namespace elmeTia.Dictionary.Dictionary.Business
{
    public static class ClM_Value
    {
        /// <summary>
        /// The values of a dictionary by name; with vrpAddEmptyValue an empty value (Id 0) comes
        /// first, for a look-up that may stay unset. A closed connection is opened for the read
        /// and closed again.
        /// </summary>
        public static List<ClE_Value> GetValueList(SqlConnection vrpConnection, int vrpDictionaryId, bool vrpAddEmptyValue)
        {
            var vrlValues = vrpConnection.Query<ClE_Value>(
                "SELECT dv_Id AS Id, dv_Symbol AS Symbol, dv_Name AS Name FROM tb_dic_Value WHERE dv_DictionaryId = @DictionaryId ORDER BY dv_Name",
                new { DictionaryId = vrpDictionaryId }).ToList();

            if (vrpAddEmptyValue) vrlValues.Insert(0, new ClE_Value { Symbol = string.Empty, Name = string.Empty });

            return vrlValues;
        }
    }
}
