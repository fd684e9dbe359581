// Stand-in for the ERP's COM interop, written for this project from its callers: GT (logs in to the
// ERP database and starts a session) and Dodatki (encrypts the SQL password GT takes). Plain classes:
// `new GT()` / `new Dodatki()` create no COM object, so Marshal.ReleaseComObject must not be given them.
using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace InsERT
{
    /// <summary>Uruchamia sesję systemu na bazie danych podanej w ustawieniach.</summary>
    public class GT
    {
        /// <summary>Edycje "Plus": domyślnie brak; zmienia je tylko test.</summary>
        public static bool PlusZielony { get; set; }
        public static bool PlusNiebieski { get; set; }
        public static bool PlusCzerwony { get; set; }

        public string Serwer { get; set; }
        public string Baza { get; set; }
        public AutentykacjaEnum Autentykacja { get; set; }
        public string Uzytkownik { get; set; }
        /// <summary>Hasło użytkownika SQL zaszyfrowane przez Dodatki.Szyfruj.</summary>
        public string UzytkownikHaslo { get; set; }
        public string Operator { get; set; }
        public string OperatorHaslo { get; set; }

        /// <summary>
        /// Loguje się do bazy (serwer, baza, użytkownik, hasło) i zwraca sesję (Subiekt, także Navireo).
        /// Obu liczb stand-in nie rozróżnia.
        /// </summary>
        public object Uruchom(int wariant, int tryb)
        {
            if (string.IsNullOrEmpty(Serwer) || string.IsNullOrEmpty(Baza))
                throw new InvalidOperationException("Nie podano serwera lub bazy danych.");
            var vrlBuilder = new SqlConnectionStringBuilder { DataSource = Serwer, InitialCatalog = Baza, Enlist = false };
            if (Autentykacja == AutentykacjaEnum.gtaAutentykacjaMieszana)
            {
                vrlBuilder.UserID = Uzytkownik ?? "";
                vrlBuilder.Password = Dodatki.Odszyfruj(UzytkownikHaslo);
            }
            else
            {
                vrlBuilder.IntegratedSecurity = true;
            }
            using (var vrlConnection = new SqlConnection(vrlBuilder.ConnectionString))
            {
                vrlConnection.Open();
            }
            return new Sesja(vrlBuilder.ConnectionString);
        }
    }

    /// <summary>Dodatki: szyfrowanie hasła dla GT.UzytkownikHaslo.</summary>
    public class Dodatki
    {
        // Key of this process: only a GT in the same process reads what Szyfruj wrote.
        private static readonly byte[] vrcKey = NewKey();

        private static byte[] NewKey()
        {
            var vrlKey = new byte[32];
            using (var vrlRng = RandomNumberGenerator.Create()) vrlRng.GetBytes(vrlKey);
            return vrlKey;
        }

        public string Szyfruj(string haslo)
        {
            using (var vrlAes = Aes.Create())
            {
                vrlAes.Key = vrcKey;
                vrlAes.GenerateIV();
                var vrlPlain = Encoding.UTF8.GetBytes(haslo ?? "");
                using (var vrlStream = new MemoryStream())
                {
                    vrlStream.Write(vrlAes.IV, 0, vrlAes.IV.Length);
                    using (var vrlCrypto = new CryptoStream(vrlStream, vrlAes.CreateEncryptor(), CryptoStreamMode.Write))
                        vrlCrypto.Write(vrlPlain, 0, vrlPlain.Length);
                    return Convert.ToBase64String(vrlStream.ToArray());
                }
            }
        }

        internal static string Odszyfruj(string haslo)
        {
            try
            {
                var vrlData = Convert.FromBase64String(haslo ?? "");
                using (var vrlAes = Aes.Create())
                {
                    vrlAes.Key = vrcKey;
                    vrlAes.IV = vrlData.Take(16).ToArray();
                    using (var vrlCrypto = new CryptoStream(new MemoryStream(vrlData, 16, vrlData.Length - 16), vrlAes.CreateDecryptor(), CryptoStreamMode.Read))
                    using (var vrlReader = new StreamReader(vrlCrypto, Encoding.UTF8))
                        return vrlReader.ReadToEnd();
                }
            }
            catch (Exception vrlException) when (vrlException is FormatException || vrlException is CryptographicException || vrlException is ArgumentException)
            {
                throw new InvalidOperationException("Hasło użytkownika nie zostało zaszyfrowane przez Dodatki.Szyfruj.", vrlException);
            }
        }
    }
}
