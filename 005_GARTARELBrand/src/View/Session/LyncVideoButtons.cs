using GARTAREL.View.Session.Controls.VButtons;

namespace GARTARELBrand.View.Session
{
    /// <summary>
    /// Video buttons of the session and full-screen panels in the Lync brand.
    /// </summary>
    public class LyncVideoButtons : VideoButtons
    {
    }
}
