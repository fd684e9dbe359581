/*
 * Holds one scanned serial number as a row in the scanner form's list.
 */
namespace IssueManagement.SerialNumber.Scanner.Utilities
{
    public class Cl_SerialNumberViewModel
    {
        public Cl_SerialNumberViewModel(string vrpSerialNumber)
        {
            SerialNumber = vrpSerialNumber;
        }

        public string SerialNumber { get; set; }
    }
}
