using System;
using System.Collections.Generic;

namespace elmeTia.Controls.ModulesFormManager.BasePanel.Utilities.Menu
{
    /// <summary>
    /// Grupa menu operacji panelu: nagłówek i pozycje.
    /// </summary>
    public interface I_PanelMenuGroup
    {
        string Caption { get; }

        IEnumerable<I_PanelMenuItem> Items { get; }
    }

    /// <summary>
    /// Pozycja menu operacji: tekst, ikona i akcja wykonywana po kliknięciu.
    /// </summary>
    public interface I_PanelMenuItem
    {
        string Caption { get; }

        System.Drawing.Image Icon { get; }

        Action ClickAction { get; }
    }
}
