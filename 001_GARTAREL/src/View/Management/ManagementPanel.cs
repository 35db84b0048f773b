/*
 * Identifies panels selectable for display; Current is zero, ProgramInfo is five.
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
        ProgramInfo            
    }
}
