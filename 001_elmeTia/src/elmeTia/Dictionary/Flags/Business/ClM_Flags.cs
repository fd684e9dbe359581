using System;
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using elmeTia.Utilities;

namespace elmeTia.Dictionary.Flags.Business
{
    public class ClM_Flags
    {
        /// <summary>
        /// Sets a flag on an object (e.g. a document), replacing the flag it had in that flag's
        /// group, with the comment and the ERP user who set it. False when there is no such flag.
        /// </summary>
        public bool ChangeFlag(string vrpConnectionString, int vrpObjectId, int vrpFlagId, string vrpComment)
        {
            using (var vrlConnection = new SqlConnection(vrpConnectionString))
            {
                var vrlGroupId = vrlConnection.Query<int?>("SELECT flg_IdGrupy FROM flg_Flaga WHERE flg_Id = @FlagId", new { FlagId = vrpFlagId }).FirstOrDefault();
                if (vrlGroupId == null) return false;

                var vrlValue = new { ObjectId = vrpObjectId, GroupId = vrlGroupId, FlagId = vrpFlagId, Comment = vrpComment, UserId = Cl_ProgramProperties.SystemUser?.Id, Time = DateTime.Now };
                if (vrlConnection.Execute("UPDATE flg_Wartosc SET flw_IdFlagi = @FlagId, flw_Komentarz = @Comment, flw_IdUzytkownika = @UserId, flw_CzasOstatniejZmiany = @Time WHERE flw_IdObiektu = @ObjectId AND flw_IdGrupy = @GroupId", vrlValue) == 0)
                    vrlConnection.Execute("INSERT INTO flg_Wartosc (flw_IdGrupy, flw_IdObiektu, flw_IdFlagi, flw_Komentarz, flw_IdUzytkownika, flw_CzasOstatniejZmiany) VALUES (@GroupId, @ObjectId, @FlagId, @Comment, @UserId, @Time)", vrlValue);

                return true;
            }
        }
    }
}
