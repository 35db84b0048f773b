/*
 * Disposable generic handler receiving a sender, a state and a reason.
 */
using System;

namespace GARTAREL.Controller.Manager
{
    public interface IEventHandler<T, TState, TReason> : IDisposable
    {        
        void OnEventHandler(T sender, TState state, TReason reason);
    }
}
