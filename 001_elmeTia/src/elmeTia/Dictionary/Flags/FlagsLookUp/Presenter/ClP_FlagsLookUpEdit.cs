/*
 * Look-up presenter for flags. The view names a flag group, LoadDataSource queries flg_Flaga for
 * that group on a fresh connection, and the base look-up displays Title and stores Id.
 */
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using Dapper;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Dictionary.Flags.Entity;
using elmeTia.Dictionary.Flags.Utilities;
using elmeTia.Utilities;

namespace elmeTia.Dictionary.Flags.FlagsLookUp.Presenter
{
    /// <summary>
    /// Widok listy flag jednej grupy.
    /// </summary>
    public interface I_FlagsLookUp : I_BaseList<ClE_Flag>
    {
        E_FlagGroups FlagGroup { get; }
    }

    /// <summary>
    /// Lista flag grupy wybranej w widoku, w kolejności ich numerów; pokazuje nazwę, wartością jest Id.
    /// </summary>
    public class ClP_FlagsLookUpEdit : ClP_BaseLookUp<ClE_Flag>
    {
        public ClP_FlagsLookUpEdit(I_FlagsLookUp vrpView) : base(vrpView)
        {
            AddColumn(e => e.Title, "Nazwa");
        }

        /// <summary>
        /// Opens a new connection for each load, and the list it reads becomes the view's data
        /// source.
        /// </summary>
        public override void LoadDataSource()
        {
            using (var vrlConnection = new SqlConnection(Cl_Connection.ConnectionString))
            {
                // The group enum is sent as its int id, e.g. Invoices gives flg_IdGrupy = 3; flags
                // with the same flg_Numer fall back to flg_Id order.
                vrcView.DataSource = vrlConnection.Query<ClE_Flag>(
                    "SELECT flg_Id AS Id, flg_Tekst AS Title FROM flg_Flaga WHERE flg_IdGrupy = @FlagGroup ORDER BY flg_Numer, flg_Id",
                    new { FlagGroup = (int)((I_FlagsLookUp)vrcView).FlagGroup }).ToList();
            }
        }

        protected override PropertyInfo DisplayMember => GetProperty(e => e.Title);

        protected override PropertyInfo ValueMember => GetProperty(e => e.Id);

        protected override string NullText => "Wybierz flagę";
    }
}
