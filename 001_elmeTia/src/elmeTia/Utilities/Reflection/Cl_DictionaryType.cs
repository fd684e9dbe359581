namespace elmeTia.Utilities.Reflection
{
    /// <summary>
    /// One entry of a fixed dictionary: a code and its name (a look-up's value and text).
    /// </summary>
    public class Cl_DictionaryType
    {
        public Cl_DictionaryType(int vrpId, string vrpName)
        {
            Id = vrpId;
            Name = vrpName;
        }

        public int Id { get; }

        public string Name { get; }
    }
}
