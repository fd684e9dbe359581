namespace IssueManagement.Utilities.Cl_Common
{
    /// <summary>
    /// The shell's common object for files that import this namespace (see IssueManagement.Cl_Common).
    /// </summary>
    public static class ClH_Common
    {
        public static elmeTia.Utilities.I_Common Common => IssueManagement.Cl_Common.Common;
    }
}
