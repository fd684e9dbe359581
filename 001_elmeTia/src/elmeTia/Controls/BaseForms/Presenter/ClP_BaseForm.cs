using elmeTia.Controls.BaseForms.Interface;
using elmeTia.Utilities;

namespace elmeTia.Controls.BaseForms.Presenter
{
    /// <summary>
    /// Prezenter formularza: widok i obiekt wspólny programu, który dostarcza klasa pochodna.
    /// </summary>
    public abstract class ClP_BaseForm
    {
        protected I_BaseForm vrcView;

        protected ClP_BaseForm(I_BaseForm vrpView)
        {
            vrcView = vrpView;
        }

        /// <summary>
        /// Wypełnia listy widoku; formularz wywołuje ją przy wczytaniu.
        /// </summary>
        public virtual void LoadDataSources()
        {
        }

        protected abstract I_Common GetCommon();
    }

    /// <summary>
    /// Prezenter formularza listy z obiektem wspólnym podanym z zewnątrz.
    /// </summary>
    public class ClP_BaseListForm : ClP_BaseForm
    {
        private readonly I_Common vrcCommon;

        public ClP_BaseListForm(I_BaseForm vrpView, I_Common vrpCommon) : base(vrpView)
        {
            vrcCommon = vrpCommon;
        }

        protected override I_Common GetCommon() => vrcCommon;
    }
}
