namespace IssueManagement.Utilities.Parameter
{
    /// <summary>
    /// <b>util class</b> ( public const string )
    /// <para />
    /// Parametry sterujące programem
    /// </summary>
    public static class Cl_ParameterName
    {
        /// <summary>
        /// integer - max ilosc dni kt. moze się po wszystkim przeciągnąc
        /// </summary>
        public const string cnsDaysForward = "pa_DaysForward";

        /// <summary>
        /// boolean - przeszukuj do skutku
        /// </summary>
        public const string cnsAnotherBarCode = "pa_AnotherBarCode";

        /// <summary>
        /// boolean - zdjecie wyswietlaj
        /// </summary>
        public const string cnsShowNextProductPicture = "pa_ShowNextProductPicture";

        /// <summary>
        /// boolean - zdjecie szkicu wyswietlaj
        /// </summary>
        public const string cnsShowNextProductFashionPicture = "pa_ShowNextProductFashionPicture";

        /// <summary>
        /// typ zdjęcia szkicu
        /// </summary>
        public const string cnsNextProductFashionPictureType = "pa_NextProductFashionPictureType";

        /// <summary>
        /// wybrany ( kliknięty ) produkt wyświetlaj
        /// </summary>
        public const string cnsShowChoosenProduct = "pa_ShowChoosenProduct";

        /// <summary>
        /// Pokaż zdjęcia dostępne do wyboru
        /// </summary>
        public const string cnsShowOptionImages = "pa_ShowOptionImages";

        /// <summary>
        /// tryb autouzupelnienia
        /// </summary>
        public const string cnsAutoCompletionMode = "pa_AutoCompletionMode";

        /// <summary>
        /// group z ktorej brac uzytkowników, bo będzie wykorzystywane w autouzupelnienia
        /// </summary>
        public const string cnsUserGroupAutoCompletion = "pa_UserGroupAutoCompletion";

        /// <summary>
        /// fullscreen czy nie
        /// </summary>
        public const string cnsAutoCompletationFullScreen = "pa_AutoCompletatinFullScreen";

        /// <summary>
        /// drukuj po rozpoczęciu uzupełnienie
        /// </summary>
        public const string cnsPrintAfterCompletionStarted = "pa_PrintAfterCompletionStarted";

        /// <summary>
        /// opcje drukowania
        /// </summary>
        public const string cnsPrintAfterCompletionStartedOptions = "pa_PrintAfterCompletionStartedOptions";

        /// <summary>
        /// Można dodawać ilość na wielokrotne scaunnig kodu kreskowego
        /// </summary>
        public const string cnsMultiscanning = "pa_Multiscanning";

        /// <summary>
        /// Pole dodatkowe ilość - do przesuwania
        /// </summary>
        public const string cnsExtendedFieldQuantityWarrantyCards = "pa_ExtendedFieldQuantityWarrantyCards";
    }
}
