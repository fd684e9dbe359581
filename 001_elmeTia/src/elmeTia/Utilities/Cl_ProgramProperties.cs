using elmeTia.Utilities.MultiSystem.Utilities;
using elmeTia.Utilities.User.Interface;

namespace elmeTia.Utilities
{
    /// <summary>
    /// What the shell knows of the running program: who works in it and on which system. The
    /// shell (here: the start) sets them after the log-in.
    /// </summary>
    public static class Cl_ProgramProperties
    {
        /// <summary>
        /// Użytkownik programu; jego Id i FullName trafiają do pól wstawienia i zmiany rekordów.
        /// </summary>
        public static I_User User { get; set; }

        /// <summary>
        /// Ten sam użytkownik w systemie sprzedaży (ERP).
        /// </summary>
        public static I_User SystemUser { get; set; }

        /// <summary>
        /// System sprzedaży, z którym pracuje program; wybiera sposób połączenia ze Sferą.
        /// </summary>
        public static E_SystemType SystemType { get; set; }

        /// <summary>
        /// True w programie okienkowym (ten program); false, gdy moduł działa w oknie innego programu.
        /// </summary>
        public static bool IsDesktopApplication { get; set; } = true;
    }
}
