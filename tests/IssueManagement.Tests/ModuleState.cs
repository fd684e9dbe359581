using elmeTia.Utilities;
using elmeTia.Utilities.MultiSystem.Utilities;
using IssueManagementAPI.Components.UserGetter;

namespace IssueManagement.Tests
{
    /// <summary>
    /// What the shell sets for the module, as a test sets it: user Anna Nowak (program and ERP user 2), a
    /// licence with the warranty-card and product-set programs, and messages that answer yes and keep the last text.
    /// </summary>
    public static class ModuleState
    {
        public static Cl_Answers Messages { get; } = new Cl_Answers();

        public static void Set()
        {
            Cl_ProgramProperties.User = Cl_ProgramProperties.SystemUser = new Cl_User { Id = 2, FirstName = "Anna", LastName = "Nowak" };
            Cl_Common.Common.CurrentLicense = new Cl_License { System = E_SystemType.Integration, ProgramId = 24, AddOnPrograms = { E_AddOnProgram.WarrantyCards, E_AddOnProgram.ProductModules } };
            Cl_Common.Messages = Messages;
        }

        public class Cl_Answers : Cl_Message
        {
            public Cl_Answers() : base("Test") { }

            public string Told { get; set; }

            public override bool Question(string vrpText, E_WhitespaceCharacterType vrpWhitespace) { Told = vrpText; return true; }
            public override void Warning(string vrpText) => Told = vrpText;
            public override void Error(string vrpText) => Told = vrpText;
            public override void Message(string vrpText) => Told = vrpText;
        }
    }
}
