namespace Shared.View.ViewModel.Session
{
    /// <summary>
    /// How a camera command is sent: once, or started and stopped (while a key or button is held).
    /// </summary>
    public enum FECCCommandAction
    {
        Simple,
        Start,
        Stop
    }
}
