using System;

namespace ConferenceEngine.Internals.MECommon
{
    /// <summary>
    /// Inside this namespace these delegates take precedence over System.EventHandler, even with
    /// System imported. Unlike System's version, they carry no sender argument.
    /// </summary>
    public delegate void EventHandler();

    public delegate void EventHandler<TP1>(TP1 p1);

    public delegate void EventHandler<TP1, TP2>(TP1 p1, TP2 p2);

    public delegate void EventHandler<TP1, TP2, TP3>(TP1 p1, TP2 p2, TP3 p3);

    /// <summary>
    /// Four arity variants, from zero to three arguments, each matching one delegate above. Each
    /// offers fire, fireBlocked, a subscribable event and cleanup.
    /// </summary>
    public interface ICustomEvent
    {
        void fire();

        void fireBlocked();

        /// <summary>
        /// The event is named after its delegate type. Here the type resolves to the parameterless
        /// delegate declared above.
        /// </summary>
        event EventHandler EventHandler;

        /// <summary>
        /// This method must be called at the destructor of the object in which the events are implemented.
        /// It removes all subscriptions to the event.
        /// </summary>
        void cleanup();
    }

    public interface ICustomEvent<TP1>
    {
        void fire(TP1 p1);

        void fireBlocked(TP1 p1);

        event EventHandler<TP1> EventHandler;

        /// <summary>
        /// This method must be called at the destructor of the object in which the events are implemented.
        /// It removes all subscriptions to the event.
        /// </summary>
        void cleanup();
    }


    public interface ICustomEvent<TP1, TP2>
    {
        void fire(TP1 p1, TP2 p2);

        void fireBlocked(TP1 p1, TP2 p2);

        event EventHandler<TP1, TP2> EventHandler;

        /// <summary>
        /// This method must be called at the destructor of the object in which the events are implemented.
        /// It removes all subscriptions to the event.
        /// </summary>
        void cleanup();
    }

    public interface ICustomEvent<TP1, TP2, TP3>
    {
        void fire(TP1 p1, TP2 p2, TP3 p3);

        void fireBlocked(TP1 p1, TP2 p2, TP3 p3);

        event EventHandler<TP1, TP2, TP3> EventHandler;

        /// <summary>
        /// This method must be called at the destructor of the object in which the events are implemented.
        /// It removes all subscriptions to the event.
        /// </summary>
        void cleanup();
    }
   
}
