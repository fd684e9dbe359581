using elmeTia.Controls.BaseForms.Interface;

namespace elmeTia.Controls.BaseForms.Presenter
{
    /// <summary>
    /// Prezenter listy: wiersze wczytuje LoadDataSource klasy pochodnej, gdy widok prosi o odświeżenie.
    /// </summary>
    public abstract class ClP_BaseList<T>
    {
        protected I_BaseList<T> vrcView;

        protected ClP_BaseList(I_BaseList<T> vrpView)
        {
            vrcView = vrpView;
        }

        /// <summary>
        /// Wczytuje wiersze listy od nowa.
        /// </summary>
        public void Refresh()
        {
            LoadDataSource();
        }

        protected abstract void LoadDataSource();
    }

    /// <summary>
    /// Lista, której pozycje widok dodaje, zmienia i usuwa przez prezenter.
    /// </summary>
    public abstract class ClP_BaseListGeneric<T> : ClP_BaseList<T>
    {
        protected ClP_BaseListGeneric(I_BaseList<T> vrpView) : base(vrpView) { }

        public abstract bool Add();

        public abstract bool Edit(T vrpChoosedObject);

        public abstract bool Remove(T vrpChoosedObject);
    }

    /// <summary>
    /// Lista filtrowana przez widok (jego filtr wstępny).
    /// </summary>
    public abstract class ClP_FilterableBaseList<T> : ClP_BaseList<T>
    {
        protected ClP_FilterableBaseList(I_BaseList<T> vrpView) : base(vrpView) { }
    }

    /// <summary>
    /// Lista filtrowana, której wiersze ustawia prezenter na żądanie (np. po wyszukaniu).
    /// </summary>
    public abstract class ClP_SimpleFilterableList<T> : ClP_BaseList<T>
    {
        protected ClP_SimpleFilterableList(I_BaseList<T> vrpView) : base(vrpView) { }
    }
}
