/*
 * Panels that ShowPanel can be asked to display, with Current, Default and None alongside the
 * concrete settings panels.
 */
namespace GARTAREL.View.Management
{
    public enum ManagementPanel
    {
        Current,
        Default,
        AudioSettings,
        VideoSettings,
        SIPSettings,
        ProgramInfo,
        None
    }

    public interface IManagementView
    {
        bool ShowPanel(ManagementPanel panel);
    }
}
