/*
 * Appends the string directly to the executable's folder with no separator, so the string must
 * begin with one.
 */
namespace GARTAREL.Controller.Settings
{
    public static class StorageStringExtension
    {
        public static string toPath(this string str)
        {
            string appPath = System.Windows.Forms.Application.ExecutablePath;
            string appFolder = System.IO.Path.GetDirectoryName(appPath);
            return appFolder + str;
        }
    }
}
