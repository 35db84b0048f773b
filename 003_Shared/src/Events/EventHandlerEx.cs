/*
 * Generic event delegates whose first argument is the typed sender, followed by zero to four typed
 * parameters, as the conference manager events use them.
 */
namespace Shared.Events
{
    public delegate void CustomEventHandler<TSender>(TSender sender);

    public delegate void CustomEventHandler<TSender, TParam>(TSender sender, TParam param);

    public delegate void CustomEventHandler<TSender, TP1, TP2>(TSender sender, TP1 p1, TP2 p2);

    public delegate void CustomEventHandler<TSender, TP1, TP2, TP3>(TSender sender, TP1 p1, TP2 p2, TP3 p3);

    public delegate void CustomEventHandler<TSender, TP1, TP2, TP3, TP4>(TSender sender, TP1 p1, TP2 p2, TP3 p3, TP4 p4);
}
