using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace elmeTia.Utilities
{
    /// <summary>
    /// Komunikaty programu dla użytkownika (okna z pytaniem, ostrzeżeniem, błędem lub informacją).
    /// </summary>
    public class Cl_Message
    {
        private readonly string vrcCaption;

        public Cl_Message(string vrpCaption)
        {
            vrcCaption = vrpCaption;
        }

        /// <summary>
        /// Komunikaty programu.
        /// </summary>
        public static Cl_Message Messages { get; } = new Cl_Message("elmeTia");

        /// <summary>
        /// True, gdy użytkownik odpowie "Tak".
        /// </summary>
        public bool Question(string vrpText)
        {
            return Question(vrpText, E_WhitespaceCharacterType.None);
        }

        public virtual bool Question(string vrpText, E_WhitespaceCharacterType vrpWhitespace)
        {
            if (vrpWhitespace == E_WhitespaceCharacterType.TryRemoveLargerPreset) vrpText = Regex.Replace(vrpText, @"\s{2,}", " ");

            return MessageBox.Show(vrpText, vrcCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public virtual void Warning(string vrpText)
        {
            MessageBox.Show(vrpText, vrcCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public virtual void Error(string vrpText)
        {
            MessageBox.Show(vrpText, vrcCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public virtual void Message(string vrpText)
        {
            MessageBox.Show(vrpText, vrcCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
