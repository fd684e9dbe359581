using System;
using System.Threading;
using elmeTia.Utilities;
using elmeTia.Utilities.Log.ExceptionHandler;
using IssueManagement.Utilities.Parameter;

namespace IssueManagement
{
    /// <summary>
    /// What the shell gives the module: its licence (none until the shell loads one), the program's
    /// parameters, messages and error log. It sits in namespace IssueManagement because
    /// IssueManagement.Utilities.Cl_Common is a namespace.
    /// </summary>
    public static class Cl_Common
    {
        private static Cl_IssueManagementDesktopParameters vrsParameters;

        public static I_Common Common { get; } = new Cl_ModuleCommon();

        /// <summary>
        /// Read from the database on first use (Cl_Connection must be set by then).
        /// </summary>
        public static Cl_IssueManagementDesktopParameters Parameters => vrsParameters ?? (vrsParameters = new Cl_IssueManagementDesktopParameters());

        public static Cl_Message Messages { get; set; } = new Cl_Message("Kompletacja");

        public static Cl_StandardLog Log => new Cl_StandardLog((I_ProgramName)Common, Messages);

        /// <summary>
        /// Runs the action on a new STA thread (the ERP's windows need one) and waits for it.
        /// </summary>
        public static void StartInSTAThread(Action vrpAction)
        {
            var vrlThread = new Thread(() => vrpAction());
            vrlThread.SetApartmentState(ApartmentState.STA);
            vrlThread.Start();
            vrlThread.Join();
        }

        private class Cl_ModuleCommon : I_Common, I_ProgramName
        {
            public Cl_License CurrentLicense { get; set; }

            public string ProgramName => "IssueManagement";
        }
    }
}
