/*
 * Wraps a session of one of two related sales-system engines behind a single object chosen by
 * E_System. For Subiekt GT, Connect parses a SQL connection string into the launcher vrcGT, starts
 * the session and keeps it in vrcSfera, and Disconnect ends it and releases both COM objects. For
 * Navireo, the caller supplies an already created object through InitializeNavireo. The manager
 * properties, StorageID and the DodajMM, DodajPW and DodajRW helpers cast vrcSfera to the right
 * type for the current system. They throw until vrcSfera has been set by one of the two routes.
 */
using System;
using elmeTia.Utilities;
using System.Text.RegularExpressions;

namespace IssueManagement.Sfera.Utilities
{
    public class Cl_Sfera
    {
        #region Constant
        /// <summary>
        /// Message thrown by the properties when vrcSystem is neither SubiektGT nor Navireo, which
        /// in practice means SubiektNavireo.
        /// </summary>
        private const string cncPropertyError = "API systemu nie obsługuje tej właściwości.";
        /// <summary>
        /// Message thrown by Connect when the instance was not created for SubiektGT.
        /// </summary>
        private const string cncMethodError = "Nie można wywołać tej metody dla wybranego systemu.";
        /// <summary>
        /// Message thrown by every property while vrcSfera is still null.
        /// </summary>
        private const string cncInitializeError = "Niezainicjowana Sfera.";
        #endregion

        #region Field
        /// <summary>
        /// Fixed for the lifetime of the instance, and decides which cast and which initialization
        /// route is allowed.
        /// </summary>
        private readonly E_System vrcSystem;
        /// <summary>
        /// Typed as Object so it can hold either a Subiekt session from Connect or a Navireo object
        /// from InitializeNavireo; null means not initialized.
        /// </summary>
        private Object vrcSfera;
        /// <summary>
        /// Launcher for Subiekt GT, created once and reused until Disconnect releases it and sets
        /// it to null.
        /// </summary>
        private InsERT.GT vrcGT;
        #endregion

        #region Constructor
        public Cl_Sfera(E_System vrpSystem)
        {
            this.vrcSystem = vrpSystem;
        }
        #endregion

        #region Initialize
        public void InitializeNavireo(InsERT.Navireo vrpNavireo)
        {
            // Every other system value is rejected, including SubiektNavireo.
            if (vrcSystem == E_System.Navireo)
            {
                // Only the first object given is kept; later calls leave it in place without
                // replacing it.
                if (vrcSfera == null)
                {
                    vrcSfera = vrpNavireo;
                }
            }
            else
            {
                throw new Exception("Nie można zainicjować sfery Navireo dla systemów Insert GT");
            }
        }
        #endregion

        #region Connection
        public int Connect(String vrpCiagPolaczenia, String vrpOperator, String vrpHaslo)
        {
            // A storage id of 0 means StorageID is left at whatever the new session starts with.
            return Connect(vrpCiagPolaczenia, vrpOperator, vrpHaslo, 0);
        }

        public int Connect(String vrpCiagPolaczenia, String vrpOperator, String vrpHaslo, int vrpMgId)
        {
            // Connect is only valid for SubiektGT, and every other system value goes to the
            // exception at the end.
            if (vrcSystem == E_System.SubiektGT)
            {
                if (vrcGT == null)
                {
                    vrcGT = new InsERT.GT();
                }

                // When a session already exists nothing is reconnected, and the method falls
                // through to return 1; a fresh connection returns 0.
                if (vrcSfera == null)
                {
                    InsERT.Dodatki subiektGTAddOn = null;
                    try
                    {
                        // SqlConnection is used only to parse the string and read DataSource, so
                        // no connection is opened. For example, "Data Source=srv;Initial
                        // Catalog=db;User ID=sa;Password=x" yields the server name "srv".
                        using (var sqlConn = new System.Data.SqlClient.SqlConnection(vrpCiagPolaczenia))
                        {
                            vrcGT.Serwer = sqlConn.DataSource;
                        }

                        String vrlBaza = String.Empty;
                        String vrlLogin = String.Empty;
                        String vrlHaslo = String.Empty;

                        // Each loop overwrites the value, so the last match wins. The catalog and
                        // user id patterns need a trailing semicolon, so a value at the very end
                        // of the string is left empty. The password pattern also accepts end of
                        // string, so the example above gives "db", "sa" and "x".
                        foreach (Match vrlMatch in Regex.Matches(vrpCiagPolaczenia, @"initial catalog=(?<baza>.*?);", RegexOptions.IgnoreCase))
                        {
                            vrlBaza = vrlMatch.Groups["baza"].Value;
                        }

                        foreach (Match vrlMatch in Regex.Matches(vrpCiagPolaczenia, @"user id=(?<login>.*?);", RegexOptions.IgnoreCase))
                        {
                            vrlLogin = vrlMatch.Groups["login"].Value;
                        }

                        foreach (Match vrlMatch in Regex.Matches(vrpCiagPolaczenia, @"password=(?<haslo>.*?)(;|$)", RegexOptions.IgnoreCase))
                        {
                            vrlHaslo = vrlMatch.Groups["haslo"].Value;
                        }

                        // Mixed authentication is chosen when a user id was parsed or when
                        // "persist security info=true" appears literally. Otherwise Windows
                        // authentication is used.
                        if (!String.IsNullOrEmpty(vrlLogin) || vrpCiagPolaczenia.ToLower().Contains("persist security info=true"))
                        {
                            vrcGT.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaMieszana;
                        }
                        else
                        {
                            vrcGT.Autentykacja = InsERT.AutentykacjaEnum.gtaAutentykacjaWindows;
                        }

                        // The helper is needed only to transform the SQL password before it is
                        // assigned, and the finally block releases it.
                        subiektGTAddOn = new InsERT.Dodatki();


                        vrcGT.Baza = vrlBaza;
                        vrcGT.Uzytkownik = vrlLogin;
                        vrcGT.UzytkownikHaslo = subiektGTAddOn.Szyfruj(vrlHaslo);

                        // The operator credentials are taken from the arguments as given, unlike
                        // the SQL password.
                        vrcGT.Operator = vrpOperator;
                        vrcGT.OperatorHaslo = vrpHaslo;

                        vrcSfera = (InsERT.Subiekt)vrcGT.Uruchom(0, 6);

                        // Only a positive id changes the warehouse. StorageID is set after
                        // vrcSfera is assigned because its setter throws while the session is
                        // null.
                        if (vrpMgId > 0)
                        {
                            StorageID = vrpMgId;
                        }

                        return 0;
                    }
                    catch (Exception err)
                    {
                        throw err;
                    }
                    finally
                    {
                        // Runs on success and on failure, so the helper COM object is released
                        // even when starting the session throws.
                        if (subiektGTAddOn != null)
                        {
                            Cl_ComObjectManager.ReleaseObject(subiektGTAddOn);
                            subiektGTAddOn = null;
                        }
                    }
                }
            }
            else
            {
                throw new Exception(cncMethodError);
            }
            return 1;
        }

        public void Disconnect()
        {
            // Only a Subiekt GT session is ended here; a Navireo object passed to
            // InitializeNavireo is left untouched.
            if (vrcSystem == E_System.SubiektGT && vrcSfera != null)
            {
                ((InsERT.Subiekt)vrcSfera).Zakoncz();

                // The session is ended before its COM references are released, and both fields are
                // cleared so a later Connect starts from scratch.
                ReleaseSferaCOM();

                ReleaseGTCOM();
            }
        }

        private void ReleaseSferaCOM()
        {
            // Marshal.ReleaseComObject throws for objects that are not COM wrappers, so it is
            // called only after this check.
            if (System.Runtime.InteropServices.Marshal.IsComObject(vrcSfera))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(vrcSfera);
            }
            vrcSfera = null;
        }

        private void ReleaseGTCOM()
        {
            // Same guard as ReleaseSferaCOM, applied to the launcher.
            if (System.Runtime.InteropServices.Marshal.IsComObject(vrcGT))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(vrcGT);
            }
            vrcGT = null;
        }

        #endregion

        public InsERT.SuDokument DodajMM()
        {
            return AddDocument(E_DokumentTyp.MM);
        }

        public InsERT.SuDokument DodajPW()
        {
            return AddDocument(E_DokumentTyp.PW);
        }

        public InsERT.SuDokument DodajRW()
        {
            return AddDocument(E_DokumentTyp.RW);
        }

        /// <summary>
        /// Maps each document kind to the matching manager call. Every E_DokumentTyp value has a
        /// branch, so null is returned only for values outside the enum.
        /// </summary>
        private InsERT.SuDokument AddDocument(E_DokumentTyp vrpDokTyp)
        {
            if (vrpDokTyp == E_DokumentTyp.MM)
            {
                // SuDokumentyManager throws when not initialized or when the system is
                // unsupported, so no document is created in those cases.
                return this.SuDokumentyManager.DodajMM();
            }
            else if (vrpDokTyp == E_DokumentTyp.PW)
            {
                return this.SuDokumentyManager.DodajPW();
            }
            else if (vrpDokTyp == E_DokumentTyp.RW)
            {
                return this.SuDokumentyManager.DodajRW();
            }
            return null;
        }

        #region Properties

        public InsERT.SuDokumentyManager SuDokumentyManager
        {
            get
            {
                // Same dispatch as every property here: null session gives the initialization
                // error, an unsupported system gives the property error, and otherwise vrcSfera is
                // cast to the engine type.
                if (vrcSfera != null)
                {
                    if (vrcSystem == E_System.SubiektGT)
                    {
                        return ((InsERT.Subiekt)vrcSfera).SuDokumentyManager;
                    }
                    else if (vrcSystem == E_System.Navireo)
                    {
                        return ((InsERT.Navireo)vrcSfera).SuDokumentyManager;
                    }
                    else
                    {
                        throw new Exception(cncPropertyError);
                    }
                }
                else
                {
                    throw new Exception(cncInitializeError);
                }
            }
        }

        public InsERT.KontrahenciManager KontrahenciManager
        {
            get
            {
                if (vrcSfera != null)
                {
                    if (vrcSystem == E_System.SubiektGT)
                    {
                        return ((InsERT.Subiekt)vrcSfera).KontrahenciManager;
                    }
                    else if(vrcSystem == E_System.Navireo)
                    {
                        return ((InsERT.Navireo)vrcSfera).KontrahenciManager;
                    }
                    else
                    {
                        throw new Exception(cncPropertyError);
                    }
                }
                else
                {
                    throw new Exception(cncInitializeError);
                }
            }
        }

        public InsERT.TowaryManager TowaryManager
        {
            get
            {
                if (vrcSfera != null)
                {
                    if (vrcSystem == E_System.SubiektGT)
                    {
                        return ((InsERT.Subiekt)vrcSfera).TowaryManager;
                    }
                    else if (vrcSystem == E_System.Navireo)
                    {
                        return ((InsERT.Navireo)vrcSfera).TowaryManager;
                    }
                    else
                    {
                        throw new Exception(cncPropertyError);
                    }
                }
                else
                {
                    throw new Exception(cncInitializeError);
                }
            }
        }

        public int StorageID
        {
            get
            {
                if (vrcSfera != null)
                {
                    if (vrcSystem == E_System.SubiektGT)
                    {
                        // MagazynId is converted with Convert.ToInt32, so both engines report the
                        // warehouse as an int.
                        return Convert.ToInt32(((InsERT.Subiekt)vrcSfera).MagazynId);
                    }
                    else if (vrcSystem == E_System.Navireo)
                    {
                        return Convert.ToInt32(((InsERT.Navireo)vrcSfera).MagazynId);
                    }
                    else
                    {
                        throw new Exception(cncPropertyError);
                    }
                }
                else
                {
                    throw new Exception(cncInitializeError);
                }
            }
            set
            {
                // The setter needs an initialized session as well, which is why Connect sets it
                // only after starting the engine.
                if (vrcSfera != null)
                {
                    if (vrcSystem == E_System.SubiektGT)
                    {
                        ((InsERT.Subiekt)vrcSfera).MagazynId = value;
                    }
                    else if (vrcSystem == E_System.Navireo)
                    {
                        ((InsERT.Navireo)vrcSfera).MagazynId = value;
                    }
                    else
                    {
                        throw new Exception(cncPropertyError);
                    }
                }
                else
                {
                    throw new Exception(cncInitializeError);
                }
            }
        }
        #endregion


        #region Enum

        public enum E_System
        {
            SubiektGT = 1,
            Navireo = 2,
            /// <summary>
            /// No branch in this class accepts this value, so every method and property throws for
            /// it.
            /// </summary>
            SubiektNavireo = 3,
        }

        /// <summary>
        /// The numeric values are only compared to pick the DodajMM, DodajPW or DodajRW call and
        /// are never passed on.
        /// </summary>
        private enum E_DokumentTyp
        {
            MM = 9,
            PW = 12,
            RW = 13,
        }

        #endregion
    }
}
