/*
 * Fixed Polish caption texts. The four names line up with the four E_ShowOptionImage members:
 * Empty, next, previous and clicked image.
 */
namespace IssueManagement.Utilities
{
    public static class Cl_TextAbovePicture
    {
        public const string cnsEmpty = @"Brak";
        public const string cnsNextImage = @"Nastepny produkt - zdjęcie";
        public const string cnsBeforeImage = @"Poprzedni produkt - zdjęcie";
        public const string cnsClickedImage = @"Kliknięty produkt - zdjęcie";
    }
}
