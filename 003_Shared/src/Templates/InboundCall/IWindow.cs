namespace Shared.Templates.InboundCall
{
    /// <summary>
    /// A window a controller shows and hides.
    /// </summary>
    public interface IWindow
    {
        void Show();
        void Hide();
    }

    /// <summary>
    /// A window a controller also sizes to what it shows.
    /// </summary>
    public interface ISizeableWindow : IWindow
    {
        void SetSize(double width, double height);
    }
}
