/*
 * Declares two enums with implicit values starting at zero, so VxMessageBoxIcon.None is the
 * default.
 */
namespace VxCAN_Utility_V1._0
{
    public enum VxMessageBoxIcon
    {
        None,
        Information,
        Warning,
        Error,
        Question,
    }

    public enum VxMessageBoxType
    {
        OK,
        YESNO
    }
}
