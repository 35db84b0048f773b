using GARTAREL.View.Notification;

namespace GARTARELBrand.View.Notification
{
    /// <summary>
    /// Incoming-call item of the notification window in the Lync brand.
    /// </summary>
    public class LyncUserItem : UserItem
    {
    }
}
