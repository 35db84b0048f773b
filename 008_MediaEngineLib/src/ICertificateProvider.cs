/*
 * ObtainCertificate starts a request against the given STS URI, host and epid. State and
 * reasonCode then report how retrieval is going, and certificate and privateKey expose the results
 * as strings.
 */
namespace MediaEngineLib
{
	using System;
	using System.Runtime.InteropServices;

	[ComImport]
	[TypeLibType(4288)]
	[Guid("A2C2F636-5216-4992-A9AB-DA5E67550589")]
	public interface ICertificateProvider
	{
		[DispId(1)] DVCertificateRetrievalState State { [DispId(1)] get; }
		[DispId(2)] DVCertificateRetrievalReasonCode reasonCode { [DispId(2)] get; }
		[DispId(3)] string certificate { [DispId(3)] get; }
		[DispId(4)] string privateKey { [DispId(4)] get; }
		/// <summary>
		/// The first three arguments are required BSTRs; sipAOR, User and Password are optional
		/// VARIANTs that can be omitted with Type.Missing.
		/// </summary>
		[DispId(5)]
		void ObtainCertificate([In][MarshalAs(UnmanagedType.BStr)] string stsURI, [In][MarshalAs(UnmanagedType.BStr)] string host, [In][MarshalAs(UnmanagedType.BStr)] string epid, [In][Optional][MarshalAs(UnmanagedType.Struct)] object sipAOR, [In][Optional][MarshalAs(UnmanagedType.Struct)] object User, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password);
	}
}
