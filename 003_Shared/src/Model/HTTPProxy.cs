/**

  @file HTTPProxy.cs

  @brief Defines data strucrture of HTTP Proxy.

*/
using System;

using Shared.Logger;
using Shared.Model.Common;
using Shared.Extension;

namespace Shared.Model {
	/**
	 * \brief Represents HTTP Proxy
	 */
	public class HTTPProxy {
		private static readonly Shared.Logger.Logger logger = new Shared.Logger.Logger (typeof (HTTPProxy));
		/// <summary>
		/// Stays null when the endpoint is null, has no FirewallTraversal, or reading it throws;
		/// every accessor checks for null and returns a fallback instead.
		/// </summary>
		private readonly MediaEngineLib.IHTTPProxySettings httpProxy;

		/// <summary>
		/// Left null when the endpoint is null or when the constructor throws before it is
		/// assigned.
		/// </summary>
		public Common.ErrorsContainer Error { get; private set; }

		/// <summary>
		/// Exceptions are logged and not rethrown, so construction does not fail even when the
		/// media engine cannot be read.
		/// </summary>
		public HTTPProxy (MediaEngineLib.Endpoint _endpoint) {
			if (_endpoint != null) {
				try {
					MediaEngineLib.IFirewallTraversal firewallTraversal = _endpoint.FirewallTraversal;
					if (firewallTraversal != null) {
						// The same settings object is later viewed as IValidationErrors for the
						// ErrorsContainer; if it does not implement that interface, or is null,
						// the container receives null.
						httpProxy = firewallTraversal.HTTPProxySettings;
					}
					// Create error container
					Error = new ErrorsContainer (httpProxy as MediaEngineLib.IValidationErrors);
				} catch (Exception ex) {
					logger.error (ex);
				}
			}
		}

		/// <summary>
		/// These four flags each go through Mode, so every check queries the engine again rather
		/// than using a cached value.
		/// </summary>
		public bool IsEnabled {
			get {
				return Mode != HTTPProxyMode.None;
			}
		}

		public bool IsAutoMode {
			get {
				return Mode == HTTPProxyMode.AutoDetect;
			}
		}

		public bool IsAddressMode {
			get {
				return Mode == HTTPProxyMode.Address;
			}
		}

		public bool IsScriptMode {
			get {
				return Mode == HTTPProxyMode.Script;
			}
		}

		/// <summary>
		/// Falls back to None when there are no settings, when the engine call throws, or when the
		/// engine reports a mode getHTTPProxyMode does not know.
		/// </summary>
		public HTTPProxyMode Mode {
			get {
				HTTPProxyMode mode = HTTPProxyMode.None;
				try {
					if (httpProxy != null) {
						mode = getHTTPProxyMode (httpProxy.Mode);
					}
				} catch (Exception ex) {
					logger.error (ex);
				}
				return mode;
			}
		}

		public string ModeString {
			get {
				return Enum.GetName (typeof (MediaEngineLib.DVHTTPProxyMode), Mode);
			}
		}

		public string UserName {
			get {
				string str = "";
				try {
					if (httpProxy != null) {
						str = httpProxy.User;
					}
				} catch (Exception ex) {
					logger.error (ex);
				}
				// Returns an empty string when no settings object exists or the engine call fails;
				// the same pattern applies to Password, Address, Domain and ScriptURL.
				return str;
			}
		}

		public string Password {
			get {
				string str = "";
				try {
					if (httpProxy != null) {
						str = httpProxy.Password;
					}
				} catch (Exception ex) {
					logger.error (ex);
				}
				return str;
			}
		}

		public string Address {
			get {
				string str = "";
				try {
					if (httpProxy != null) {
						str = httpProxy.Address;
					}
				} catch (Exception ex) {
					logger.error (ex);
				}
				return str;
			}
		}

		public int Port {
			get {
				// -1 means the port could not be read, which keeps it distinct from any real port
				// and from DefaultPort.
				int port = -1;
				try {
					if (httpProxy != null) {
						port = httpProxy.Port;
					}
				} catch (Exception ex) {
					logger.error (ex);
				}
				return port;
			}
		}

		public int DefaultPort {
			get {
				// A fixed value, not read from the engine.
				return 80;
			}
		}

		public string Domain {
			get {
				string str = "";
				try {
					if (httpProxy != null) {
						str = httpProxy.Domain;
					}
				} catch (Exception ex) {
					logger.error (ex);
				}
				return str;
			}
		}

		public string ScriptURL {
			get {
				string str = "";
				try {
					if (httpProxy != null) {
						str = httpProxy.ScriptURL;
					}
				} catch (Exception ex) {
					logger.error (ex);
				}
				return str;
			}
		}

		public void SetNoneProxy () {
			// Each helper passes null for the fields its mode does not use; only the address form
			// supplies a port.
			SetProxy (HTTPProxyMode.None, null, null, null, null, null, null);
		}

		public void SetAutoProxy (string user, string password) {
			SetProxy (HTTPProxyMode.AutoDetect, null, null, null, user, password, null);
		}

		public void SetScriptProxy (string scriptURL) {
			SetProxy (HTTPProxyMode.Script, null, null, null, null, null, scriptURL);
		}

		public void SetAddressProxy (string address, int port, string domain, string user, string password) {
			SetProxy (HTTPProxyMode.Address, address, port, domain, user, password, null);
		}

		/// <summary>
		/// All fields go to the engine in one call. On failure the error is logged and rethrown: as
		/// a ValidationException carrying Error when the container holds entries, otherwise as a
		/// ControllerException with code Unknown.
		/// </summary>
		public void SetProxy (HTTPProxyMode mode, string address, int? port, string domain, string user, string password, string scriptURL) {
			try {
				if (httpProxy != null) {
					httpProxy.SetProxy (getDVHTTPProxyMode (mode), address, port, domain, user, password, scriptURL);
				}
			} catch (Exception ex) {
				logger.error (ex);
				if (Error.IsEmpty) {
					throw new ControllerException (ControllerErrorCode.Unknown);
				} else {
					throw new ValidationException (Error);
				}
			}
		}

		private static void Validate (HTTPProxyMode mode, string address, int? port, string domain, string user, string password, string scriptURL) {
			switch (mode) {
				case HTTPProxyMode.Address:
					if (!address.IsValidUrl ()) {
						throw new ValidationException (ValidationErrorCode.InvalidSyntax, "SetProxy", "Address");
					}
					if (!port.IsValidPort ()) {
						throw new ValidationException (ValidationErrorCode.IntegerOutOfRange, "SetProxy", "Port");
					}
					if (!user.IsNoSpaceContains ()) {
						throw new ValidationException (ValidationErrorCode.InvalidSyntax, "SetProxy", "User");
					}
					break;
				case HTTPProxyMode.AutoDetect:
				case HTTPProxyMode.None:
					break;
				case HTTPProxyMode.Script:
					if (string.IsNullOrEmpty (scriptURL)) {
						throw new ValidationException (ValidationErrorCode.InvalidSyntax, "SetProxy", "ScriptURL");
					}
					break;
			}
		}

		/// <summary>
		/// Engine values outside the four known modes map to None.
		/// </summary>
		public static HTTPProxyMode getHTTPProxyMode (MediaEngineLib.DVHTTPProxyMode mode) {
			switch (mode) {
				case MediaEngineLib.DVHTTPProxyMode.DV_None:
					return HTTPProxyMode.None;
				case MediaEngineLib.DVHTTPProxyMode.DV_AutoDetect:
					return HTTPProxyMode.AutoDetect;
				case MediaEngineLib.DVHTTPProxyMode.DV_Address:
					return HTTPProxyMode.Address;
				case MediaEngineLib.DVHTTPProxyMode.DV_Script:
					return HTTPProxyMode.Script;
				default:
					return HTTPProxyMode.None;
			}
		}

		/// <summary>
		/// Maps in the opposite direction to getHTTPProxyMode; any unknown value becomes DV_None.
		/// </summary>
		public static MediaEngineLib.DVHTTPProxyMode getDVHTTPProxyMode (HTTPProxyMode mode) {
			switch (mode) {
				case HTTPProxyMode.Address:
					return MediaEngineLib.DVHTTPProxyMode.DV_Address;
				case HTTPProxyMode.AutoDetect:
					return MediaEngineLib.DVHTTPProxyMode.DV_AutoDetect;
				case HTTPProxyMode.None:
					return MediaEngineLib.DVHTTPProxyMode.DV_None;
				case HTTPProxyMode.Script:
					return MediaEngineLib.DVHTTPProxyMode.DV_Script;
				default:
					return MediaEngineLib.DVHTTPProxyMode.DV_None;
			}
		}
	}
}
