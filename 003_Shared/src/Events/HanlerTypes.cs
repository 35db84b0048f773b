namespace Shared.Events
{
    /// <summary>
    ///   A delegate with five parameters.
    /// </summary>
    /// <typeparam name="TSender">Certain kind of class</typeparam>
    /// <typeparam name="TP1">Just a type</typeparam>
    /// <typeparam name="TP2">Just a type</typeparam>
    /// <typeparam name="TP3">Just a type</typeparam>
    /// <typeparam name="TP4">Just a type</typeparam>
    /// <typeparam name="TP5">Just a type</typeparam>
    public delegate void CustomEventHandler<TSender, TP1, TP2, TP3, TP4, TP5>(TSender sender, TP1 p1, TP2 p2, TP3 p3, TP4 p4, TP5 p5);

    /// <summary>
    /// Callback with no arguments and no result. Any void method that takes no parameters, or a
    /// lambda such as () =&gt; { }, converts to it.
    /// </summary>
    public delegate void DispatcherCall();
}
