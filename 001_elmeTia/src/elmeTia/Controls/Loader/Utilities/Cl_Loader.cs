using System;
using System.Drawing;
using System.Windows.Forms;
using elmeTia.Utilities;

namespace elmeTia.Controls.Loader.Utilities
{
    /// <summary>
    /// Wykonuje pracę (np. wczytanie danych, wydruk) z komunikatem "proszę czekać" nad oknami
    /// programu. Praca działa w wątku okien, więc może ustawiać kontrolki i sięgać do Sfery.
    /// Błąd pracy pokazują komunikaty podane w konstruktorze; bez nich błąd przechodzi dalej.
    /// </summary>
    public class Cl_Loader
    {
        private readonly Cl_Message vrcMessages;
        private readonly Action<Cl_Loader> vrcWork;

        public Cl_Loader(Cl_Message vrpMessages, Action<Cl_Loader> vrpWork)
        {
            vrcMessages = vrpMessages;
            vrcWork = vrpWork;
        }

        public Cl_Loader(Action<Cl_Loader> vrpWork) : this(null, vrpWork)
        {
        }

        /// <summary>
        /// Praca korzysta ze Sfery (obiektów systemu sprzedaży).
        /// </summary>
        public bool Sfera { get; set; }

        public void Execute()
        {
            Execute(Sfera ? "Trwa komunikacja ze Sferą. Proszę czekać" : "Proszę czekać");
        }

        public void Execute(string vrpCaption)
        {
            Form vrlWait = ShowWaitMessage(vrpCaption);
            try
            {
                vrcWork(this);
            }
            catch (Exception vrlException) when (vrcMessages != null)
            {
                vrcMessages.Error(vrlException.Message);
            }
            finally
            {
                vrlWait?.Dispose();
            }
        }

        /// <summary>
        /// Komunikat pokazywany tylko nad otwartymi oknami programu (bez nich, np. w testach, nie ma go gdzie pokazać).
        /// </summary>
        private static Form ShowWaitMessage(string vrpCaption)
        {
            if (Application.OpenForms.Count == 0) return null;
            var vrlOwner = Form.ActiveForm ?? Application.OpenForms[0];
            var vrlWait = new Form
            {
                FormBorderStyle = FormBorderStyle.FixedSingle,
                ControlBox = false,
                ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent,
                Size = new Size(320, 90),
                Text = string.Empty
            };
            vrlWait.Controls.Add(new Label { Text = vrpCaption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            vrlWait.Show(vrlOwner);
            vrlWait.Location = new Point(vrlOwner.Left + (vrlOwner.Width - vrlWait.Width) / 2, vrlOwner.Top + (vrlOwner.Height - vrlWait.Height) / 2);
            vrlWait.Refresh();
            return vrlWait;
        }
    }
}
