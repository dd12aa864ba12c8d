/*
 * Declares enums for edit-or-add mode and IgG-or-IgM table kind.
 */
namespace Borelii.Kalibrace
{
    public enum Style
    {
        Edit = 0,
        Add = 1
    }

    public enum TypTable
    {
        IgG = 0,
        IgM = 1
    }
}
