/*
 * Members run from 0 to 3, which makes Empty the default value.
 */
namespace IssueManagement.Utilities
{
    public enum E_ShowOptionImage
    {
        Empty
        , GetNextImage
        , GetBeforeImage
        , GetClickedImage
    }
}
