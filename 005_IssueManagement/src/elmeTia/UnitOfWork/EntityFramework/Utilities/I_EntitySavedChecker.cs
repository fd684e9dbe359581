namespace elmeTia.UnitOfWork.EntityFramework.Utilities
{
    /// <summary>
    /// Interfejs służący do sprawdzenia czy podany obiekt 
    /// znajduje się już w bazie danych.
    /// </summary>
    public interface I_EntitySavedChecker
    {
        /// <summary>
        /// Metoda służąca do sprawdzania czy podany obiekt znajduje się
        /// już w bazie danych.
        /// </summary>
        /// <param name="vrpObject">Obiekt do sprawdzenia.</param>
        /// <returns>Zwraca wartość true jeśli obiekt znajduje się w bazie
        /// danych, w przeciwnym razie zwraca false.</returns>
        bool IsEntitySaved(object vrpObject);
    }
}
