/*
 * Lookup presenter for sales chance scenarios. The constructor registers a single Name column,
 * DisplayMember and ValueMember bind the display to Name and the stored value to Id, and NullText
 * supplies the prompt for an empty control. LoadDataSource fills the view with
 * ClM_SalesChance.SalesChanceScenarioLoad(0) as a list.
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
    public class ClP_SalesChanceScenarioLookUp : ClP_BaseLookUp<ClE_SalesChanceScenario>
    {
        public ClP_SalesChanceScenarioLookUp(I_BaseList<ClE_SalesChanceScenario> vrpView)
            : base(vrpView)
        {
            AddColumn(GetProperty<string>(e => e.Name), "Scenariusz");
        }

        public override void LoadDataSource()
        {
            // Calling it again replaces the whole data source with a fresh query result.
            vrcView.DataSource = new ClM_SalesChance().SalesChanceScenarioLoad(0).ToList();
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
                return "Wybierz scenariusz";
            }
        }
    }
}
