/*
 * Handles an exception by appending it to the program's log file and then showing its message in
 * an error box.
 */
using System;

namespace elmeTia.Utilities.Log.ExceptionHandler
{
    /// <summary>
    /// Zapisuje błąd do dziennika programu i pokazuje go użytkownikowi.
    /// </summary>
    public class Cl_StandardLog
    {
        private readonly Cl_EventLogHandler vrcLog;
        private readonly Cl_Message vrcMessages;

        public Cl_StandardLog(I_ProgramName vrpProgramName, Cl_Message vrpMessages)
        {
            vrcLog = new Cl_EventLogHandler(vrpProgramName);
            vrcMessages = vrpMessages;
        }

        public void HandleException(Exception vrpException)
        {
            // The exception is logged before the modal box opens, so the record exists while the
            // box waits for the user.
            vrcLog.HandleException(vrpException);
            vrcMessages.Error("Wystąpił błąd: " + vrpException.Message);
        }
    }
}
