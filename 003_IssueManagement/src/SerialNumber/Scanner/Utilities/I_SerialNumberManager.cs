/*
 * Acts on one serial-number line from the viewer: it either replaces that line's number with a new
 * string or deletes the line.
 */
using IssueManagement.SerialNumber.Viewer.Utilities;

namespace IssueManagement.SerialNumber.Scanner.Utilities
{
    public interface I_SerialNumberManager
    {
        void EditSerialNumber(Cl_SerialNumberLineViewModel vrpSerialNumberLine, string vrpNewSerialNumber);
        void DeleteSerialNumber(Cl_SerialNumberLineViewModel vrpSerialNumberLine);
    }
}
