/**

  @file EventHandlerExtension.cs

  @brief Defines Extension to help firing event.

*/
using System;
using Shared.Logger;

namespace Shared.Events {
	/// <summary>
	/// Extension helpers that raise an event without a null check at the call site and without
	/// letting a handler's exception reach the raiser.
	/// </summary>
	public static class EventHandlerExtension {
		
		private static Shared.Logger.Logger logger = new Shared.Logger.Logger("Shared.Utils.EventHandlerExtension");

		/// <summary>
		/// Helper to fire an event in a safe way
		/// </summary>
		/// <param name="eventHandler">The event to fire</param>
		public static void fire(this EventHandler eventHandler) {
			// The sender is always null on this overload.
			fire(eventHandler, null);
		}

		/// <summary>
		/// Helper to fire an event in a safe way
		/// </summary>
		/// <param name="eventHandler">The event to fire</param>
		/// <param name="sender">Sender of the event</param>
		public static void fire(this EventHandler eventHandler, object sender) {
			// A null delegate means no subscribers, so this returns quietly.
			if (eventHandler == null)
				return;
			try {
				// All subscribers run in one multicast call, so a throwing handler stops the
				// handlers after it. The exception is logged and swallowed.
				eventHandler(sender, EventArgs.Empty);
			} catch (Exception ex) {
				logger.error (ex);
			}
		}
			
		/// <summary>
		/// Helper to fire an templated event in a safe way
		/// </summary>
		/// <param name="eventHandler">The event to fire</param>
		public static void fire<TEventArgs>(this EventHandler<TEventArgs> eventHandler) where TEventArgs : EventArgs {
			// The cast gives EventArgs.Empty only when TEventArgs is EventArgs itself. For any
			// derived type it yields null.
			fire<TEventArgs>(eventHandler, null, EventArgs.Empty as TEventArgs);
		}
		
		/// <summary>
		/// Helper to fire an templated event in a safe way
		/// </summary>
		/// <param name="eventHandler">The event to fire</param>
		/// <param name="param">Parameter to the event</param>
		public static void fire<TEventArgs>(this EventHandler<TEventArgs> eventHandler, TEventArgs param) where TEventArgs : EventArgs {
			fire<TEventArgs>(eventHandler, null, param);
		}

		/// <summary>
		/// Helper to fire an templated event in a safe way
		/// </summary>
		/// <param name="eventHandler">The event to fire</param>
		/// <param name="sender">Sender of the event</param>
		/// <param name="param">Parameter to the event</param>
		public static void fire<TEventArgs>(this EventHandler<TEventArgs> eventHandler, object sender, TEventArgs param) where TEventArgs : EventArgs {
			if (eventHandler == null)
				return;
			try {
				eventHandler(sender, param);
			} catch (Exception ex) {
				logger.error (ex);
			}
		}		
	}
}
