/*
 * Lookup presenter for the stages of one sales chance scenario. It reads the scenario id from its
 * view, which must implement I_SalesChanceScenarioStage as the constructor demands. It shows a
 * single Name column and stores Id on selection.
 */
using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.SalesChance.Interface;
using elmeTia.Document.Entity;
using System.Reflection;
using System.Linq;
using elmeTia.Document.Business;

namespace elmeTia.Document.SalesChance.Presenter
{
    public class ClP_SalesChanceScenarioStageLookUp : ClP_BaseLookUp<ClE_SalesChanceScenarioStage>
    {
        private I_SalesChanceScenarioStage View
        {
            get
            {
                return this.vrcView as I_SalesChanceScenarioStage;
            }
        }

        public ClP_SalesChanceScenarioStageLookUp(I_SalesChanceScenarioStage vrpView)
            : base(vrpView)
        {
            AddColumn(GetProperty<string>(e => e.Name), "Etap");
        }

        public override void LoadDataSource()
        {
            // With ScenarioId 0 nothing is loaded and the previous data source stays; for example,
            // after loading stages for scenario 5, setting 0 still leaves scenario 5's stages in
            // the list.
            if (View.ScenarioId != 0)
            {
                vrcView.DataSource = new ClM_SalesChance().SalesChanceScenarioStageLoad(0, View.ScenarioId).ToList();
            }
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
                return "Wybierz etap scenariusza";
            }
        }
    }
}
