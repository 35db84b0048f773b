/*
 * Serializable, COM-visible data holder for one contact's user name, display name, ID and status.
 * It has no class interface, so COM callers reach it through IContact.
 */
using System;
using System.Security.Cryptography;

namespace GARTAREL.Controller.SametimeConnect.COM
{
    using System.Runtime.InteropServices;


    [Serializable]
    [ProgId("C3Unified.Contact")]
    [ClassInterface(ClassInterfaceType.None)]
	[ComVisibleAttribute(true)]
    [Guid("40CBE638-2F88-4cf5-B3DA-6CC976008609")]
    public class Contact : GARTAREL.Controller.SametimeConnect.Interfaces.IContact
    {
        public string UserName { get; set; }
		public string DisplayName { get; set; }
		public GARTAREL.Controller.SametimeConnect.Interfaces.ContactStatus Status { get; set; }
		public string UserID { get; set; }
        
        /// <summary>
        /// COM activation needs this public parameterless constructor.
        /// </summary>
        public Contact()
		{

		}
    }
    
}
