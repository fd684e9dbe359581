/*
 * Reads own-field definitions from pwp_PoleWlasne through Dapper, on a fresh connection for each
 * call.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Dapper;
using elmeTia.Dictionary.ExtendedOwnField.Entity;
using elmeTia.Dictionary.ExtendedOwnField.Utilities;
using elmeTia.Utilities;

namespace elmeTia.Dictionary.ExtendedOwnField.Manager
{
    public class ClM_ExtendedOwnField
    {
        /// <summary>
        /// The own fields defined for an object type, of one data type or (Standard, All) of any.
        /// </summary>
        public IEnumerable<ClE_ExtendedOwnField> ExtendedFieldLoad(E_ExtendedOwnFieldObjectType vrpObjectType, E_ExtendedOwnFieldType vrpFieldType)
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // Both enums are sent as ints. A field type of 0 (Standard or All) makes the
                // second condition true for every row, while e.g. Date (3) keeps only rows with
                // pwp_Typ = 3. Rows come in pwp_Id order.
                return vrlConnection.Query<ClE_ExtendedOwnField>(
                    "SELECT pwp_Id AS Id, pwp_Nazwa AS Name, pwp_Wymagane AS IsRequred, pwp_TypObiektu AS ObjectType FROM pwp_PoleWlasne WHERE pwp_TypObiektu = @ObjectType AND (@FieldType = 0 OR pwp_Typ = @FieldType) ORDER BY pwp_Id",
                    new { ObjectType = (int)vrpObjectType, FieldType = (int)vrpFieldType });
            }
        }
    }
}
