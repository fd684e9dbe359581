/*
 * Lookup presenter for sales chances, internal to its assembly because the class has no access
 * modifier. It has one Name column, shows Name and stores Id on selection, and gives a Polish
 * prompt when empty. LoadDataSource replaces the view's data with
 * ClM_SalesChance.SalesChanceLoad(0), materialised into a list.
 */
using System.Linq;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.Entity;
using System.Windows.Forms;
using System.Reflection;
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Document.Business;

namespace elmeTia.Document.SalesChance.Presenter
{
    class ClP_SalesChanceLookUp : ClP_BaseLookUp<ClE_SalesChance>
    {
        public ClP_SalesChanceLookUp(I_BaseList<ClE_SalesChance> vrpView)
            : base(vrpView)
        {
            // The header text is user-facing Polish and this is the only grid column.
            AddColumn(GetProperty<string>(e => e.Name), "Szansa sprzedaży");
        }

        public override void LoadDataSource()
        {
            vrcView.DataSource = new ClM_SalesChance().SalesChanceLoad(0).ToList();
        }

        protected override PropertyInfo DisplayMember
        {
            get
            {
                return GetProperty<string>(e => e.Name);
            }
        }

        protected override PropertyInfo ValueMember
        {
            get
            {
                return GetProperty<int>(e => e.Id);
            }
        }

        protected override string NullText
        {
            get
            {
                return "Wybierz szansę sprzedaży";
            }
        }
    }
}
