/*
 * Empty subclass of Cl_InfoIcon exposing the base info icon under this namespace.
 */
using elmeTia.Controls.InfoIcon.View;


namespace IssueManagement.Controls.View
{
  public class Cl_Info : Cl_InfoIcon
  {
    public Cl_Info()
    {
    }
  }
}
