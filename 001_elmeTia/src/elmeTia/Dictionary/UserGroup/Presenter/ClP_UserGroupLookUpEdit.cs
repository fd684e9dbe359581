/*
 * Look-up presenter for user groups with no filter. Each load reads all of tb_usr_Group, ordered
 * by name, on its own connection, and the base look-up shows Name and stores Id.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Dapper;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Dictionary.UserGroup.Entity;
using elmeTia.Utilities;

namespace elmeTia.Dictionary.UserGroup.Presenter
{
    /// <summary>
    /// Lista grup użytkowników programu według nazwy; wartością jest Id grupy.
    /// </summary>
    public class ClP_UserGroupLookUpEdit : ClP_BaseLookUp<ClE_UserGroup>
    {
        /// <summary>
        /// Accepts any I_BaseList view, since no view settings are read.
        /// </summary>
        public ClP_UserGroupLookUpEdit(I_BaseList<ClE_UserGroup> vrpView) : base(vrpView)
        {
            AddColumn(e => e.Name, "Nazwa");
        }

        public override void LoadDataSource()
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // ToList hands the view a List rather than the query's IEnumerable.
                vrcView.DataSource = vrlConnection.Query<ClE_UserGroup>("SELECT ug_Id AS Id, ug_Name AS Name FROM tb_usr_Group ORDER BY ug_Name").ToList();
            }
        }

        protected override PropertyInfo DisplayMember => GetProperty(e => e.Name);

        protected override PropertyInfo ValueMember => GetProperty(e => e.Id);

        protected override string NullText => "Wybierz grupę użytkownika";
    }
}
