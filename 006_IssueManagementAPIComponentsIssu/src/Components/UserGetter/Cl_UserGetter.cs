/*
 * Resolves program users. It holds a connection string, a loader that reads one row of tb_usr_User
 * by id through Dapper, and a getter that maps the system user id given at construction to a
 * program user id through the unit of work before calling the loader. Cl_User is the row type.
 */
using System.Data.SqlClient;
using System.Linq;
using Dapper;
using elmeTia.Utilities.User.Interface;
using IssueManagement.DAL.UnitOfWork;

namespace IssueManagementAPI.Components.UserGetter
{
    public interface I_ConnectionStringGetter
    {
        string GetConnectionString();
    }

    public class Cl_ConnectionStringGetter : I_ConnectionStringGetter
    {
        private readonly string vrcConnectionString;

        public Cl_ConnectionStringGetter(string vrpConnectionString)
        {
            vrcConnectionString = vrpConnectionString;
        }

        public string GetConnectionString() => vrcConnectionString;
    }

    /// <summary>
    /// Wczytuje użytkownika programu (tb_usr_User) po jego id; null, gdy go nie ma.
    /// </summary>
    public interface I_UserLoader
    {
        I_User LoadUser(int vrpUserId);
    }

    public class Cl_UserLoader : I_UserLoader
    {
        private readonly string vrcConnectionString;

        public Cl_UserLoader(string vrpConnectionString)
        {
            vrcConnectionString = vrpConnectionString;
        }

        public I_User LoadUser(int vrpUserId)
        {
            // FirstOrDefault gives null when no row has this id.
            using (var vrlConnection = new SqlConnection(vrcConnectionString))
                return vrlConnection.Query<Cl_User>("SELECT us_id AS Id, us_firstname AS FirstName, us_lastname AS LastName FROM tb_usr_User WHERE us_id = @Id", new { Id = vrpUserId }).FirstOrDefault();
        }
    }

    /// <summary>
    /// Użytkownik programu, który pracuje jako podany użytkownik systemu (ERP).
    /// </summary>
    public interface I_UserGetter
    {
        I_User GetUser();
    }

    public class Cl_UserGetter : I_UserGetter
    {
        private readonly I_UserLoader vrcUserLoader;
        private readonly I_IssueManagementUnitOfWork vrcUnitOfWork;
        private readonly int vrcSystemUserId;

        public Cl_UserGetter(I_UserLoader vrpUserLoader, I_IssueManagementUnitOfWork vrpUnitOfWork, int vrpSystemUserId)
        {
            vrcUserLoader = vrpUserLoader;
            vrcUnitOfWork = vrpUnitOfWork;
            vrcSystemUserId = vrpSystemUserId;
        }

        public I_User GetUser()
        {
            int? vrlSystemUserId = vrcSystemUserId;
            // If no mapping row exists, FirstOrDefault yields 0 and LoadUser(0) runs; it returns
            // null unless a user with id 0 exists.
            return vrcUserLoader.LoadUser(vrcUnitOfWork.ElmeTiaUserRepository.Find(u => u.us_idsys == vrlSystemUserId).Select(u => u.us_id).FirstOrDefault());
        }
    }

    public class Cl_User : I_User
    {
        public int Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Trim removes the separating space when a part is missing. For example, a null FirstName
        /// with LastName "X" gives "X", and both null give an empty string.
        /// </summary>
        public string FullName => (FirstName + " " + LastName).Trim();
    }
}
