using System;
using System.Configuration;
using System.Windows.Forms;
using elmeTia.Utilities;
using IssueManagement.View;

namespace IssueManagement
{
    static class Program
    {
        /// <summary>
        /// Does what the shell does for a module: the connection from App.config, then one main window.
        /// No licence is loaded here.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Cl_Connection.ConnectionString = ConfigurationManager.ConnectionStrings["IssueManagement"].ConnectionString;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Frm_Main());
        }
    }
}
