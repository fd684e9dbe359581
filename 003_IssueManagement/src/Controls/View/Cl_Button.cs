/*
 * Empty subclass of Cl_FormButton exposing the base button under this namespace.
 */
using elmeTia.Controls.BaseForms.View;


namespace IssueManagement.Controls.View
{
  public class Cl_Button : Cl_FormButton
  {
    public Cl_Button()
    {
    }
  }
}
