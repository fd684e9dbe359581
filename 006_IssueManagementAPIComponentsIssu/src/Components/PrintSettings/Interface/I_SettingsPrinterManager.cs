namespace IssueManagementAPI.Components.PrintSettings.Interface
{
    public interface I_SettingsPrinterManager
    {
        /// <summary>
        /// Drukarka z ustawień; pusta nazwa: drukarka domyślna systemu.
        /// </summary>
        string GetPrinterName();
    }
}
