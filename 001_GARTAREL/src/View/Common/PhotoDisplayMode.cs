/*
 * Three photo display states: Hidden is zero, Small one, Large two.
 */
namespace GARTAREL.View.Common
{
    public enum PhotoDisplayMode 
    {
        Hidden,
        Small,
        Large
    }
}
