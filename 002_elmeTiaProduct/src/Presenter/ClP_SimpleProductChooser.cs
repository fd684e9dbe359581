using elmeTia.Controls.BaseForms.Presenter;
using elmeTia.Product.Presenter.Interface;
using elmeTia.Utilities;

namespace elmeTia.Product.Presenter
{
    /// <summary>
    /// Prezenter prostego wyboru produktów z listy
    /// </summary>
    public class ClP_SimpleProductChooser : ClP_BaseForm
    {
        /// <summary>
        /// Pole instancjii obiektu dostarczającego standardowe metody wspólne
        /// </summary>
        private readonly I_Common vrcCommon;

        /// <summary>
        /// Inicjalizuje nową instancję obiektu <see cref="ClP_SimpleProductChooser"/>.
        /// </summary>
        /// <param name="vrpView">Parametr obiektu widoku <see cref="I_ProductChooserView"/>.</param>
        /// <param name="vrpCommon">Parametr dostarczający standardowe metody wspólne</param>
        public ClP_SimpleProductChooser(
            I_ProductChooserView vrpView,
            I_Common vrpCommon)
            : base(vrpView)
        {
            // Stored for GetCommon; the base form reads shared services through that override.
            this.vrcCommon = vrpCommon;
        }

        #region Przeciążenie metod z ClP_BaseForm
        /// <summary>
        /// Wypełnia listy widoku danymi.
        /// </summary>
        public override void LoadDataSources()
        {
        }

        /// <summary>
        /// Metoda dostarcza instancję obiektu dostarczającego standardowe metody wspólne..
        /// </summary>
        /// <returns>Instancja obiektu dostarczającego standardowe metody wspólne.</returns>
        protected override I_Common GetCommon()
        {
            // Returns exactly the instance that was passed to the constructor.
            return this.vrcCommon;
        }
        #endregion
    }
}
