/*
 * Two aspect ratio choices: Ratio16x9 has value zero, Ratio4x3 one.
 */
namespace GARTAREL.Controller.Settings
{
    public enum CropVideo
    {
        Ratio16x9,
        Ratio4x3
    }
}
