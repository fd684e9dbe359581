namespace elmeTia.Controls.ModulesFormManager.ModulesLoader.Loader.DirectoryModulesLoader
{
    /// <summary>
    /// Moduł znaleziony w katalogu: katalog, z którego go wczytano, i jego obiekt.
    /// </summary>
    public class Cl_FoundModule<T>
    {
        public Cl_FoundModule(string vrpDirectory, T vrpModule)
        {
            Directory = vrpDirectory;
            Module = vrpModule;
        }

        public string Directory { get; }

        public T Module { get; }
    }
}
