/*
 * License states: activated, trial, no license, or error.
 */
namespace GARTAREL.Controller
{
    public enum LicenseMode
    {
        Activated,
        Trial,
        NoLicense,
        Error
    }
}
