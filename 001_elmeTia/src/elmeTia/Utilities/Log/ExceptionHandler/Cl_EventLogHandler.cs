using System;
using System.IO;

namespace elmeTia.Utilities.Log.ExceptionHandler
{
    /// <summary>
    /// Zapisuje błędy programu do jego dziennika (plik programu w katalogu danych użytkownika), bez
    /// komunikatu dla użytkownika.
    /// </summary>
    public class Cl_EventLogHandler
    {
        private readonly I_ProgramName vrcProgramName;

        public Cl_EventLogHandler(I_ProgramName vrpProgramName)
        {
            vrcProgramName = vrpProgramName;
        }

        /// <summary>
        /// Ścieżka dziennika: LocalApplicationData/elmeTia/[nazwa programu].log.
        /// </summary>
        private string LogPath
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "elmeTia", vrcProgramName.ProgramName + ".log"); }
        }

        public void HandleException(Exception vrpException)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LogPath));
            File.AppendAllText(LogPath, string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}{2}{2}", DateTime.Now, vrpException, Environment.NewLine));
        }
    }
}
