/*
 * Designer-placeable stage lookup that reloads its stages whenever a non-zero ScenarioId is set.
 * The setter stores the id and asks the presenter to reload, and the presenter reads the id back
 * through the I_SalesChanceScenarioStage interface this control implements.
 */
using elmeTia.Controls.BaseLookUp.View;
using elmeTia.Document.Entity;
using elmeTia.Document.SalesChance.Interface;
using elmeTia.Controls.BaseLookUp.Presenter;
using elmeTia.Document.SalesChance.Presenter;
using System.ComponentModel;

namespace elmeTia.Document.SalesChance.View
{
    [ToolboxItem(true)]
    public class Cl_SalesChanceScenarioStageLookUpEdit : elmeTia.Controls.BaseLookUp.View.Cl_BaseLookUpEdit<elmeTia.Document.Entity.ClE_SalesChanceScenarioStage>,
        elmeTia.Document.SalesChance.Interface.I_SalesChanceScenarioStage
    {
        private int vrcScenarioId;

        private IContainer components;

        #region Constructors

        public Cl_SalesChanceScenarioStageLookUpEdit()
        {

        }

        #endregion
        


        [Browsable(true)]
        [Category("elmeTia")]
        [Description("Id scenariusza z którego pobrane mają być etapy.")]
        public int ScenarioId
        {
            get
            {
                return vrcScenarioId;
            }
            set
            {
                // The field is stored before reloading because the presenter reads ScenarioId from
                // this control; zero is stored but triggers no reload.
                vrcScenarioId = value;
                if (vrcScenarioId != 0)
                {
                    vrcPresenter.LoadDataSource();
                }
            }
        }

        protected override ClP_BaseLookUp<elmeTia.Document.Entity.ClE_SalesChanceScenarioStage> CreatePresenter()
        {
            return new elmeTia.Document.SalesChance.Presenter.ClP_SalesChanceScenarioStageLookUp(this);
        }

        /// <summary>
        /// Disposes the component container only on explicit disposal and when it exists, then
        /// always lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
