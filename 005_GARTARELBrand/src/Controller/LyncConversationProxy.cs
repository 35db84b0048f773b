/*
 * Client-side proxy for a duplex WCF service that handles Lync conversations. Each service method
 * forwards straight to the generated channel, and the callback instance context receives messages
 * coming back from the service. The channel is opened during construction, and its Faulted event
 * is re-raised as this proxy's own Faulted event so owners can react to a broken connection.
 * Dispose closes the channel and falls back to aborting it if closing throws.
 */
using System.ServiceModel;
using Shared.Logger;
using System;
using System.ServiceModel.Channels;
using System.Collections.Generic;

namespace GARTARELBrand.Controller
{
	internal class LyncConversationProxy : DuplexClientBase<ILyncConversationService>, ILyncConversationService, IDisposable
	{
		public event EventHandler Faulted;

		public LyncConversationProxy (InstanceContext callbackContext, Binding binding, EndpointAddress remoteAddress)
			: base (callbackContext, binding, remoteAddress)
		{
			// The handler is attached before the channel is opened, so any later fault of the
			// inner channel reaches the proxy's Faulted event.
			InnerDuplexChannel.Faulted += InnerDuplexChannel_Faulted;
			InnerDuplexChannel.Open ();
		}

		#region ILyncConversationService Members

		public void JoinAudio (IntPtr hwnd)
		{
			Channel.JoinAudio (hwnd);
		}

		public void JoinVideo (IntPtr hwnd)
		{
			Channel.JoinVideo (hwnd);
		}

		public void JoinPhone (IntPtr hwnd, string phoneUri)
		{
			Channel.JoinPhone (hwnd, phoneUri);
		}

		public void Subscribe ()
		{
			Channel.Subscribe ();
		}

		public void Unsubscribe ()
		{
			Channel.Unsubscribe ();
		}

		public bool IsConversationConference (IntPtr hwnd)
		{
			return Channel.IsConversationConference (hwnd);
		}

		public bool IsConversationBusy (IntPtr hwnd)
		{
			return Channel.IsConversationBusy (hwnd);
		}

		public List<LyncPhoneNumber> GetMyPhoneNumbers()
		{
			return Channel.GetMyPhoneNumbers ();
		}

		#endregion

		#region Explicit IDisposable implementation

		/// <summary>
		/// Disposes the object, closing the underlying duplex channel to the remote end point.
		/// </summary>
		public void Dispose () {
			// Close can throw on a faulted or timed-out channel. Each catch then calls Abort,
			// which tears the channel down without the graceful close, so the channel is still
			// released.
			try {
				// Release the instanceContext and its connections.
				Close();
			} 
			catch (CommunicationException) {
				Abort ();
			}
			catch (TimeoutException) {
				Abort ();
			}
			catch (Exception) {
				Abort ();
			}
		}

		#endregion

		#region Event handlers

		private void InnerDuplexChannel_Faulted(object sender, EventArgs e)
		{
			// The null check avoids invoking an event with no subscribers, and the proxy, not the
			// inner channel, is passed on as the sender.
			if (Faulted != null) {
				Faulted (this, e);
			}
		}

		#endregion
	}
}
