/*
 * Shows modal message boxes under one caption and turns a question's answer into a bool. Every
 * public method funnels into Show, which remembers the focused control across the open forms and
 * gives it focus again once the box closes.
 */
using System.Linq;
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

        /// <summary>
        /// Virtual, like the other kinds, so a subclass can change how messages reach the user.
        /// </summary>
        public virtual bool Question(string vrpText, E_WhitespaceCharacterType vrpWhitespace)
        {
            // Any run of two or more white-space characters, line breaks included, becomes one
            // space: "FS    12" is shown as "FS 12". Single spaces and lone line breaks stay.
            if (vrpWhitespace == E_WhitespaceCharacterType.TryRemoveLargerPreset) vrpText = Regex.Replace(vrpText, @"\s{2,}", " ");

            return Show(vrpText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public virtual void Warning(string vrpText)
        {
            Show(vrpText, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public virtual void Error(string vrpText)
        {
            Show(vrpText, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public virtual void Message(string vrpText)
        {
            Show(vrpText, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Po zamknięciu okna komunikatu fokus wraca do kontrolki, która go miała (jak w Windows).
        /// </summary>
        private DialogResult Show(string vrpText, MessageBoxButtons vrpButtons, MessageBoxIcon vrpIcon)
        {
            // Searched before the box opens, because the box takes focus. The first focused
            // control found wins, searching depth first and taking forms in Application.OpenForms
            // order. If none is found, the result is null.
            var vrlFocused = Application.OpenForms.Cast<Control>().Select(FocusedControl).FirstOrDefault(c => c != null);
            var vrlResult = MessageBox.Show(vrpText, vrcCaption, vrpButtons, vrpIcon);
            // No form may have had a focused control, in which case nothing is refocused.
            vrlFocused?.Focus();
            return vrlResult;
        }

        internal static Control FocusedControl(Control vrpControl)
            => vrpControl.Focused ? vrpControl : vrpControl.Controls.Cast<Control>().Select(FocusedControl).FirstOrDefault(c => c != null);
    }
}
