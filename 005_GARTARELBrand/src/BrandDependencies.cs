/*
 * Maps a shared GARTAREL base or interface type to the Lync-branded type that replaces it, so code
 * that resolves types through this lookup gets the brand's implementation. Each supported type is
 * checked by exact identity, one after another. Any other type, including a subclass of a listed
 * one, yields null.
 */
using System;
using static GARTAREL.Controller.GARTARELApplication;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.View.Management;
using GARTAREL.View.Session;
using GARTAREL.View.Session.ContactList;
using GARTAREL.View.Session.Controls.VButtons;
using Shared.Common;
using Shared.Templates.InboundCall;
using GARTARELBrand.Controller;
using GARTARELBrand.View.Notification;
using GARTARELBrand.View.Management;
using GARTARELBrand.View.Session;

namespace GARTARELBrand
{
	public static class BrandDependencies
	{
		public static Type GetType( Type type )
		{
			if( type == typeof( ApplicationContext ) )
				return typeof( LyncApplicationContext );
			if( type == typeof( MocRemoteController ) )
				return typeof( LyncRemoteController );
			if (type == typeof(ContactListViewItem))
				return typeof (LyncContactListViewItem);
			if( type == typeof( IInviteContactWindow ) )
				return typeof( LyncInviteContacts );
			if( type == typeof( IManagementView ) )
				return typeof( ManagementViewObrotro );
			if( type == typeof( INotificationItem ) )
				return typeof( LyncUserItem );
			if( type == typeof( IVideoButtons ) )
				return typeof( LyncVideoButtons );
			if( type == typeof( GARTARELSessionViewModel ) )
				return typeof( LyncSessionViewModel );
			// Null means the brand has no replacement for the requested type, and the caller
			// decides what to use instead.
			return null;
		}
	}
}
