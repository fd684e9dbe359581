namespace IssueManagementAPI.Components.DocumentsUtilities.LinesLoader.Utilities
{
    /// <summary>
    /// Stan pozycji wg zeskanowanej ilości. Wartości są indeksami obrazków statusu w oknie kompletacji
    /// (0 i 1 ostrzeżenie, 2 poprawnie, 3 i 4 krzyżyk; ostatnia wartość dostaje obrazek 1).
    /// </summary>
    public enum E_ProductStatus
    {
        TooSmallNumber = 0,
        Correct = 2,
        TooMuch = 3,
        ZeroScanned = 4
    }
}
