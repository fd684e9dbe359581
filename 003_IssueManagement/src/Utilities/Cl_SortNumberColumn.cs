/*
 * Installs a custom sort on one grid column. The constructor switches the column to custom sort
 * mode and handles the view's CustomColumnSort, answering only for that column and leaving others
 * to the default. Compare splits both values at the separator, optionally reverses the parts, and
 * compares them pair by pair. ComparePart splits each part into digit and non-digit runs,
 * comparing numbers by magnitude and text case-insensitively in the current culture.
 */
using System;
using System.Text.RegularExpressions;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace IssueManagement.Utilities
{
    /// <summary>
    /// Sortuje kolumnę numerów (np. "ZK 12/2026") według części rozdzielonych znakiem separatora;
    /// w każdej części liczby porównuje jako liczby, a tekst bez wielkości liter. Przy
    /// vrpFromLastPart najpierw porównuje ostatnią część (rok), potem poprzednie.
    /// </summary>
    public class Cl_SortNumberColumn
    {
        /// <summary>
        /// Matches alternating runs, so "ZK 12" becomes "ZK " and "12".
        /// </summary>
        private static readonly Regex vrsTokens = new Regex(@"\d+|\D+");
        private readonly GridColumn vrcColumn;
        private readonly char vrcSeparator;
        private readonly bool vrcFromLastPart;

        public Cl_SortNumberColumn(GridView vrpView, GridColumn vrpColumn, char vrpSeparator, bool vrpFromLastPart)
        {
            vrcColumn = vrpColumn;
            vrcSeparator = vrpSeparator;
            vrcFromLastPart = vrpFromLastPart;
            vrpColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            vrpView.CustomColumnSort += (s, e) =>
            {
                if (e.Column != vrcColumn) return;
                // Convert.ToString turns a null cell into an empty string, which then splits into
                // a single empty part.
                e.Result = Compare(Convert.ToString(e.Value1), Convert.ToString(e.Value2));
                e.Handled = true;
            };
        }

        private int Compare(string vrpA, string vrpB)
        {
            string[] vrlA = vrpA.Split(vrcSeparator), vrlB = vrpB.Split(vrcSeparator);
            // With separator '/' and reversal, "ZK 12/2025" and "ZK 3/2026" become ["2025","ZK
            // 12"] and ["2026","ZK 3"]. Since 2025 < 2026, the first sorts earlier whatever its
            // leading number.
            if (vrcFromLastPart)
            {
                Array.Reverse(vrlA);
                Array.Reverse(vrlB);
            }
            for (int i = 0; i < Math.Min(vrlA.Length, vrlB.Length); i++)
            {
                int vrlResult = ComparePart(vrlA[i].Trim(), vrlB[i].Trim());
                if (vrlResult != 0) return vrlResult;
            }
            // When all shared parts are equal, the value with fewer parts sorts first.
            return vrlA.Length.CompareTo(vrlB.Length);
        }

        private static int ComparePart(string vrpA, string vrpB)
        {
            MatchCollection vrlA = vrsTokens.Matches(vrpA), vrlB = vrsTokens.Matches(vrpB);
            for (int i = 0; i < Math.Min(vrlA.Count, vrlB.Count); i++)
            {
                string vrlTokenA = vrlA[i].Value, vrlTokenB = vrlB[i].Value;
                // Numeric comparison is used only when both runs are digits; a digit run against
                // text falls back to culture text comparison. Stripping leading zeros makes "007"
                // equal to "7".
                int vrlResult = char.IsDigit(vrlTokenA[0]) && char.IsDigit(vrlTokenB[0])
                    ? CompareDigits(vrlTokenA.TrimStart('0'), vrlTokenB.TrimStart('0'))
                    : string.Compare(vrlTokenA.Trim(), vrlTokenB.Trim(), StringComparison.CurrentCultureIgnoreCase);
                if (vrlResult != 0) return vrlResult;
            }
            return vrlA.Count.CompareTo(vrlB.Count);
        }

        private static int CompareDigits(string vrpA, string vrpB)
        {
            // Compares without parsing, so long digit runs cannot overflow. A shorter run is
            // smaller ("3" before "12"), and equal lengths compare character by character. An
            // all-zero run trims to empty and therefore sorts below "1".
            return vrpA.Length != vrpB.Length ? vrpA.Length.CompareTo(vrpB.Length) : string.CompareOrdinal(vrpA, vrpB);
        }
    }
}
