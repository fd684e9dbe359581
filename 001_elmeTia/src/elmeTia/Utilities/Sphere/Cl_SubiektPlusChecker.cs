namespace elmeTia.Utilities.Sphere
{
    /// <summary>
    /// Asks the ERP session which "Plus" editions (green, blue, red) the ERP has.
    /// </summary>
    public class Cl_SubiektPlusChecker
    {
        private readonly Cl_Sphere vrcSphere;

        public Cl_SubiektPlusChecker(Cl_Sphere vrpSphere)
        {
            vrcSphere = vrpSphere;
        }

        public bool HasGreenPlus()
        {
            return vrcSphere.Session.PlusZielony;
        }

        public bool HasBluePlus()
        {
            return vrcSphere.Session.PlusNiebieski;
        }

        public bool HasRedPlus()
        {
            return vrcSphere.Session.PlusCzerwony;
        }
    }
}
