/*
 * Wraps an engine licensing object, maps its status and reason codes onto this class's own enums,
 * and turns engine failures into ControllerException values. Status queries read the engine's
 * status on each call; when that read throws, they log it and treat it as a licensing failure.
 * Activation, deactivation and unlock set the proxy first and then call the engine. On an
 * exception they call ProcessReasonCode, which throws a ControllerException matching the engine's
 * reason code, so callers get either a bool or a typed error. Registration methods exchange
 * encrypted XML with a lazily created ControlActivation and build activation data from values read
 * through the engine.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Shared.ControlActivation;
using Shared.Logger;
using Shared.Model.Common;
using Shared.Utils;

namespace Shared.Model
{
	/// <summary>
	/// Holds the engine object passed to the constructor; status members read it live on each call
	/// rather than caching a result.
	/// </summary>
	public class Licensing
	{
		/// <summary>
		/// Static, so one logger is shared by every instance.
		/// </summary>
		private static Logger.Logger logger = new Logger.Logger(typeof (Licensing));

		/// <summary>
		/// Mirrors the engine's MELicenseReasonCode by name. ReasonCode and ProcessReasonCode both
		/// switch on those names, so a value added on either side needs a case in both places.
		/// </summary>
		public enum LicenseReasonCode
		{
			MELR_OK = 0,
			MELR_TrialPeriodExpired,
			MELR_InvalidLicense,
			MELR_InvalidCode,
			MELR_InvalidKey,
			MELR_KeyIsAlreadyUsed,
			MELR_LicenseAlreadyReturned,
			MELR_InternetConnectionProblem,
			MELR_DllError,
			MELR_ServiceError,
			MELR_TrialStartFailure,
			MELR_TrialNotAvailable,
			MELR_DeactivationFailure,
			MELR_RegInfoSendingError,
			MELR_RemoteDekstopModeUnavailable,
			MELR_EnvironmentNotAllowed,
			MELR_Error
		}

		/// <summary>
		/// Mirrors the engine's MELicenseStatus by name; Status maps each value through a switch
		/// rather than a numeric cast.
		/// </summary>
		public enum LicenseStatus
		{
			MEL_VALID_PERMANENT_LICENSE = 0,
			MEL_VALID_TIMED_LICENSE,
			MEL_VALID_TRIAL_PERIOD,
			MEL_EXPIRED_TIMED_LICENSE,
			MEL_EXPIRED_TRIAL_PERIOD,
			MEL_MISSING_OR_INVALID_LICENSE,
			MEL_LICENSING_FAILURE
		}

		/// <summary>
		/// Not null-checked. If it is null, most members log the resulting exception and fall back,
		/// while GetPolicies lets it propagate.
		/// </summary>
		internal MediaEngineLib.Licensing _licensing;
		public Licensing(MediaEngineLib.Licensing licensing)
		{
			_licensing = licensing;
			// Nothing in this class sets the flag again; it exists only for callers to read and
			// write.
			IsInProcess = false;
		}

		/// <summary>
		/// An unmapped engine value reaches the default case, and its ArgumentOutOfRangeException
		/// is caught by the same try. That value is logged and reported as MELR_Error, the same
		/// result as a failed read.
		/// </summary>
		public LicenseReasonCode ReasonCode
		{
			get 
			{
				try
				{
					switch (_licensing.reasonCode)
					{
					case MediaEngineLib.MELicenseReasonCode.MELR_OK:
						return LicenseReasonCode.MELR_OK;
					case MediaEngineLib.MELicenseReasonCode.MELR_TrialPeriodExpired:
						return LicenseReasonCode.MELR_TrialPeriodExpired;							
					case MediaEngineLib.MELicenseReasonCode.MELR_InvalidLicense:
						return LicenseReasonCode.MELR_InvalidLicense;
					case MediaEngineLib.MELicenseReasonCode.MELR_InvalidCode:
						return LicenseReasonCode.MELR_InvalidCode;
					case MediaEngineLib.MELicenseReasonCode.MELR_InvalidKey:
						return LicenseReasonCode.MELR_InvalidKey;
					case MediaEngineLib.MELicenseReasonCode.MELR_KeyIsAlreadyUsed:
						return LicenseReasonCode.MELR_KeyIsAlreadyUsed;
					case MediaEngineLib.MELicenseReasonCode.MELR_LicenseAlreadyReturned:
						return LicenseReasonCode.MELR_LicenseAlreadyReturned;
					case MediaEngineLib.MELicenseReasonCode.MELR_InternetConnectionProblem:
						return LicenseReasonCode.MELR_InternetConnectionProblem;
					case MediaEngineLib.MELicenseReasonCode.MELR_DllError:
						return LicenseReasonCode.MELR_DllError;
					case MediaEngineLib.MELicenseReasonCode.MELR_ServiceError:
						return LicenseReasonCode.MELR_ServiceError;
					case MediaEngineLib.MELicenseReasonCode.MELR_TrialStartFailure:
						return LicenseReasonCode.MELR_TrialStartFailure;
					case MediaEngineLib.MELicenseReasonCode.MELR_TrialNotAvailable:
						return LicenseReasonCode.MELR_TrialNotAvailable;
					case MediaEngineLib.MELicenseReasonCode.MELR_DeactivationFailure:
						return LicenseReasonCode.MELR_DeactivationFailure;
					case MediaEngineLib.MELicenseReasonCode.MELR_RegInfoSendingError:
						return LicenseReasonCode.MELR_RegInfoSendingError;
					case MediaEngineLib.MELicenseReasonCode.MELR_RemoteDekstopModeUnavailable:
						return LicenseReasonCode.MELR_RemoteDekstopModeUnavailable;
					case MediaEngineLib.MELicenseReasonCode.MELR_EnvironmentNotAllowed:
						return LicenseReasonCode.MELR_EnvironmentNotAllowed;
					case MediaEngineLib.MELicenseReasonCode.MELR_Error:
						return LicenseReasonCode.MELR_Error;
					default:
						throw new ArgumentOutOfRangeException();
					}
				}
				catch (Exception ex)
				{
					logger.error(ex);
					return LicenseReasonCode.MELR_Error;
				}
			}
		}

		/// <summary>
		/// Unknown values and read failures both yield MEL_LICENSING_FAILURE without throwing. Only
		/// read failures are logged, because the default branch returns directly.
		/// </summary>
		public LicenseStatus Status
		{
			get
			{
				try
				{
					switch (_licensing.Status)
					{
						case MediaEngineLib.MELicenseStatus.MEL_VALID_PERMANENT_LICENSE:
							return LicenseStatus.MEL_VALID_PERMANENT_LICENSE;
						case MediaEngineLib.MELicenseStatus.MEL_VALID_TIMED_LICENSE:
							return LicenseStatus.MEL_VALID_TIMED_LICENSE;
						case MediaEngineLib.MELicenseStatus.MEL_VALID_TRIAL_PERIOD:
							return LicenseStatus.MEL_VALID_TRIAL_PERIOD;
						case MediaEngineLib.MELicenseStatus.MEL_EXPIRED_TIMED_LICENSE:
							return LicenseStatus.MEL_EXPIRED_TIMED_LICENSE;
						case MediaEngineLib.MELicenseStatus.MEL_EXPIRED_TRIAL_PERIOD:
							return LicenseStatus.MEL_EXPIRED_TRIAL_PERIOD;
						case MediaEngineLib.MELicenseStatus.MEL_MISSING_OR_INVALID_LICENSE:
							return LicenseStatus.MEL_MISSING_OR_INVALID_LICENSE;
						case MediaEngineLib.MELicenseStatus.MEL_LICENSING_FAILURE:
							return LicenseStatus.MEL_LICENSING_FAILURE;
						default:
							return LicenseStatus.MEL_LICENSING_FAILURE;
					}
				}
				catch (Exception ex)
				{
					logger.error(ex);
					return LicenseStatus.MEL_LICENSING_FAILURE;
				}
			}
		}

		/// <summary>
		/// True only for a valid permanent or timed license. A trial period counts as limited, and
		/// a failed status read counts as failure, so both give false.
		/// </summary>
		public bool IsUnlimited()
		{
			MediaEngineLib.MELicenseStatus status;
			try
			{
				status = _licensing.Status;
			}
			catch (Exception ex)
			{
				logger.error(ex);
				status = MediaEngineLib.MELicenseStatus.MEL_LICENSING_FAILURE;
			}

			return
				status == MediaEngineLib.MELicenseStatus.MEL_VALID_PERMANENT_LICENSE ||
				status == MediaEngineLib.MELicenseStatus.MEL_VALID_TIMED_LICENSE;
		}
		
		/// <summary>
		/// A failed status read is also mapped to MEL_LICENSING_FAILURE, so an engine that cannot
		/// report its status counts as a critical error.
		/// </summary>
		public bool IsCriticalError()
		{
			MediaEngineLib.MELicenseStatus status;
			try
			{
				status = _licensing.Status;
			}
			catch (Exception ex)
			{
				logger.error(ex);
				status = MediaEngineLib.MELicenseStatus.MEL_LICENSING_FAILURE;
			}

			return
				status == MediaEngineLib.MELicenseStatus.MEL_LICENSING_FAILURE;
		}
		
		/// <summary>
		/// Logs the status and then calls ProcessReasonCode, whose every branch throws, MELR_OK
		/// included. This method therefore ends in a ControllerException unless reading the reason
		/// code itself fails.
		/// </summary>
		public void CheckReason()
		{
			try
			{
				logger.info("Licencse status = " + _licensing.Status);	
			}
			catch (Exception ex)
			{
				logger.error(ex);
			}
			
			ProcessReasonCode();
		}

		/// <summary>
		/// A valid timed license counts as trial here and as unlimited in IsUnlimited, so a timed
		/// license returns true from both.
		/// </summary>
		public bool IsTrialPeriod()
		{
			MediaEngineLib.MELicenseStatus status;
			try
			{
				status = _licensing.Status;
			}
			catch (Exception ex)
			{
				logger.error(ex);
				status = MediaEngineLib.MELicenseStatus.MEL_LICENSING_FAILURE;
			}

			return 
				status == MediaEngineLib.MELicenseStatus.MEL_VALID_TIMED_LICENSE ||
				status == MediaEngineLib.MELicenseStatus.MEL_VALID_TRIAL_PERIOD;
		}

		public bool IsInProcess { get; set; }

		/// <summary>
		/// The proxy is set on the engine before ActivateLicense, so the activation call runs with
		/// it configured. Success means a valid permanent or timed status afterwards; a trial
		/// status returns false without throwing.
		/// </summary>
		public bool SetActivationCode(string code, string proxyHost, int proxyPort)
		{
			try
			{
				_licensing.SetProxy(proxyHost, proxyPort);
				_licensing.ActivateLicense(code);

				MediaEngineLib.MELicenseStatus status = _licensing.Status;
				return
					status == MediaEngineLib.MELicenseStatus.MEL_VALID_PERMANENT_LICENSE ||
					status == MediaEngineLib.MELicenseStatus.MEL_VALID_TIMED_LICENSE;
			}
			catch (Exception)
			{
				// Throws the ControllerException matching the engine's reason code; return false
				// is reached only if reading that code fails.
				ProcessReasonCode();
			}
			return false;
		}

		/// <summary>
		/// Parses LicenseActivationDetails and returns the text of root/LicenseDetails/LicenseKey;
		/// the root element's name is not checked. For example,
		/// &lt;R&gt;&lt;LicenseDetails&gt;&lt;LicenseKey&gt;K&lt;/LicenseKey&gt;&lt;/LicenseDetails&gt;&lt;/R&gt;
		/// gives "K". A missing level or any exception gives "".
		/// </summary>
		public string GetLicenseCode()
		{
			try
			{
				XmlDocument doc = Engine.GetXmlFromString(_licensing.LicenseActivationDetails);

				if (doc != null && doc.DocumentElement != null)
				{
					XmlNode root = doc.DocumentElement;

					XmlNode licDetails = root["LicenseDetails"];
					if (licDetails != null)
					{
						XmlNode codeNode = licDetails["LicenseKey"];
						if (codeNode != null)
						{
							return codeNode.InnerText;
						}
					}
				}

				return "";
			}
			catch (Exception ex)
			{
				logger.error(ex);
				return "";
			}
		}

		/// <summary>
		/// Same lookup path as GetLicenseCode, reading HTTPProxy. The text is returned exactly as
		/// stored, not split into host and port.
		/// </summary>
		public string GetHTTPProxy()
		{
			try
			{
				XmlDocument doc = Engine.GetXmlFromString(_licensing.LicenseActivationDetails);

				if (doc != null && doc.DocumentElement != null)
				{
					XmlNode root = doc.DocumentElement;

					XmlNode licDetails = root["LicenseDetails"];
					if (licDetails != null)
					{
						XmlNode codeNode = licDetails["HTTPProxy"];
						if (codeNode != null)
						{
							return codeNode.InnerText;
						}
					}
				}

				return "";
			}
			catch (Exception ex)
			{
				logger.error(ex);
				return "";
			}
		}

		/// <summary>
		/// Same lookup path as GetLicenseCode, reading InstallationId, with "" when absent or on
		/// failure.
		/// </summary>
		public string GetInstallationId()
		{
			try
			{
				XmlDocument doc = Engine.GetXmlFromString(_licensing.LicenseActivationDetails);

				if (doc != null && doc.DocumentElement != null)
				{
					XmlNode root = doc.DocumentElement;

					XmlNode licDetails = root["LicenseDetails"];
					if (licDetails != null)
					{
						XmlNode codeNode = licDetails["InstallationId"];
						if (codeNode != null)
						{
							return codeNode.InnerText;
						}
					}
				}

				return "";
			}
			catch (Exception ex)
			{
				logger.error(ex);
				return "";
			}
		}
		
		/// <summary>
		/// Accepts the same two statuses as IsUnlimited, so a trial period or an expired license
		/// cannot be deactivated.
		/// </summary>
		public bool IsCanDeactivate()
		{
			MediaEngineLib.MELicenseStatus status;
			try
			{
				status = _licensing.Status;
			}
			catch (Exception ex)
			{
				logger.error(ex);
				status = MediaEngineLib.MELicenseStatus.MEL_LICENSING_FAILURE;
			}

			return
				status == MediaEngineLib.MELicenseStatus.MEL_VALID_TIMED_LICENSE ||
				status == MediaEngineLib.MELicenseStatus.MEL_VALID_PERMANENT_LICENSE;
		}

		/// <summary>
		/// Success is judged by the status becoming MEL_MISSING_OR_INVALID_LICENSE after the call.
		/// Any other status returns false without throwing.
		/// </summary>
		public bool DeActivate(string code, string proxyHost, int proxyPort)
		{
			try
			{
				_licensing.SetProxy(proxyHost, proxyPort);
				_licensing.DeactivateLicense(code);

				MediaEngineLib.MELicenseStatus status = _licensing.Status;
				return status == MediaEngineLib.MELicenseStatus.MEL_MISSING_OR_INVALID_LICENSE;
			}
			catch (Exception)
			{
				ProcessReasonCode();
			}
			return false;
		}

		/// <summary>
		/// Returns true as soon as the engine call returns without an exception; the resulting
		/// status is not checked.
		/// </summary>
		public bool UnlockLicense(string code, string proxyHost, int proxyPort)
		{
			try
			{
				_licensing.SetProxy(proxyHost, proxyPort);
				_licensing.UnlockLicense(code);
				
				return true;
			}
			catch (Exception)
			{
				ProcessReasonCode();
			}
			return false;			
		}

		/// <summary>
		/// Returns normally only when reading the reason code throws; every switch branch throws.
		/// MELR_OK becomes LicensingOk, and MELR_InvalidCode becomes LicensingInvalidUnlockCode.
		/// Callers treat a return as meaning the reason was unavailable.
		/// </summary>
		private void ProcessReasonCode()
		{
			MediaEngineLib.MELicenseReasonCode reason;
			try
			{
				reason = _licensing.reasonCode;
				logger.info("ProcessReasonCode = " + reason);	
			}
			catch (Exception ex)
			{
				logger.error(ex);
				return;
			}

			switch (reason)
			{
				case MediaEngineLib.MELicenseReasonCode.MELR_DeactivationFailure:
					throw new ControllerException(ControllerErrorCode.LicensingDeactivationFailed);
				case MediaEngineLib.MELicenseReasonCode.MELR_DllError:
					throw new ControllerException(ControllerErrorCode.LicensingDllError);
				case MediaEngineLib.MELicenseReasonCode.MELR_Error:
					throw new ControllerException(ControllerErrorCode.LicensingError);
				case MediaEngineLib.MELicenseReasonCode.MELR_InternetConnectionProblem:
					throw new ControllerException(ControllerErrorCode.LicensingInternetConnectionProblem);
				case MediaEngineLib.MELicenseReasonCode.MELR_InvalidKey:
					throw new ControllerException(ControllerErrorCode.LicensingInvalidKey);
				case MediaEngineLib.MELicenseReasonCode.MELR_InvalidLicense:
					throw new ControllerException(ControllerErrorCode.LicensingInvalidLicense);
				case MediaEngineLib.MELicenseReasonCode.MELR_KeyIsAlreadyUsed:
					throw new ControllerException(ControllerErrorCode.LicensingKeyIsAlreadyUsed);
				case MediaEngineLib.MELicenseReasonCode.MELR_LicenseAlreadyReturned:
					throw new ControllerException(ControllerErrorCode.LicensingLicenseAlreadyReturned);
				case MediaEngineLib.MELicenseReasonCode.MELR_OK:
					throw new ControllerException(ControllerErrorCode.LicensingOk);
				case MediaEngineLib.MELicenseReasonCode.MELR_RegInfoSendingError:
					throw new ControllerException(ControllerErrorCode.LicensingRegInfoSendingError);
				case MediaEngineLib.MELicenseReasonCode.MELR_ServiceError:
					throw new ControllerException(ControllerErrorCode.LicensingServiceError);
				case MediaEngineLib.MELicenseReasonCode.MELR_TrialNotAvailable:
					throw new ControllerException(ControllerErrorCode.LicensingTrialNotAvailable);
				case MediaEngineLib.MELicenseReasonCode.MELR_TrialPeriodExpired:
					throw new ControllerException(ControllerErrorCode.LicensingTrialPeriodExpired);
				case MediaEngineLib.MELicenseReasonCode.MELR_TrialStartFailure:
					throw new ControllerException(ControllerErrorCode.LicensingTrialStartFailure);
				case MediaEngineLib.MELicenseReasonCode.MELR_InvalidCode:
					throw new ControllerException(ControllerErrorCode.LicensingInvalidUnlockCode);
				case MediaEngineLib.MELicenseReasonCode.MELR_RemoteDekstopModeUnavailable:
					throw new ControllerException(ControllerErrorCode.LicensingRemoteDekstopModeUnavailable);
				case MediaEngineLib.MELicenseReasonCode.MELR_EnvironmentNotAllowed:
					throw new ControllerException(ControllerErrorCode.LicensingEnvironmentNotAllowed);
				default:
					throw new ControllerException(ControllerErrorCode.Unknown);
			}
		}

		/// <summary>
		/// A failed read gives 0, which callers cannot tell apart from a license with no days left.
		/// </summary>
		public int GetDaysLeft()
		{
			try
			{
				return _licensing.DaysLeft;
			}
			catch (Exception ex)
			{
				logger.error(ex);
				return 0;
			}
		}

		#region Registration

		/// <summary>
		/// Created on first use by CA and reused afterwards.
		/// </summary>
		ControlActivation.ControlActivation _controlActivation;

		/// <summary>
		/// If construction throws, the exception is logged and null is returned. The field stays
		/// null, so the next access tries again; both registration methods check for null before
		/// use.
		/// </summary>
		ControlActivation.ControlActivation CA
		{
			get 
			{
				try
				{
					if(_controlActivation == null)
					{
						_controlActivation = new ControlActivation.ControlActivation();			
					}
					return _controlActivation;
				}
				catch (Exception ex)
				{
					logger.error(ex);
				}
				return null;				
			}
		}
		
		/// <summary>
		/// Fragment conformance allows input with several top-level elements. The prefix "rk" is
		/// pre-bound in the parser context, so elements using it resolve without declaring it. The
		/// reader is lazy, so parse errors only appear when CreateListFromXml reads.
		/// </summary>
		private static XmlReader LoadXmlReader(string data)
		{
			NameTable nameTable = new NameTable();
			XmlNamespaceManager xnm = new XmlNamespaceManager(nameTable);
			xnm.AddNamespace("rk", "urn:combo-items");

			var context = new XmlParserContext(null, xnm, null, XmlSpace.None);

			var settings = new XmlReaderSettings {ConformanceLevel = ConformanceLevel.Fragment};

			var reader = XmlReader.Create(new StringReader(data), settings, context);

			return reader;
		}

		/// <summary>
		/// Collects the Text attribute of every element that has attributes, skipping empty values.
		/// For example, &lt;a Text="X"/&gt;&lt;a Text=""/&gt;&lt;a Text="Y"/&gt; gives [X, Y]. Any
		/// exception, from a parse error or from an attributed element without Text, ends the loop
		/// and returns what was gathered so far.
		/// </summary>
		private static List<string> CreateListFromXml(XmlReader reader)
		{
			var list = new List<string>();
			try
			{
				while (reader.Read())
				{
					XmlNodeType nType = reader.NodeType;

					if (nType == XmlNodeType.Element)
					{
						if (reader.HasAttributes)
						{
							string attr = reader.GetAttribute("Text");
							if (attr.Length > 0)
							{
								list.Add(attr);
							}
						}
					}
				}
			}
			catch (Exception)
			{
				;
			}
			return list;
		}

		/// <summary>
		/// File names go to GetComboData encrypted, and each reply is decrypted before parsing.
		/// Returns false if CA is null or a fetch or decrypt throws; in that case the ref lists are
		/// left as passed in.
		/// </summary>
		public bool GetRegistrationData(ref List<string> languages, ref List<string> countries)
		{
			if (CA == null)
			{
				return false;
			}

			try
			{
				string data = CA.GetComboData(Encryption.Encrypt("Languages.xml"));
				string country = CA.GetComboData(Encryption.Encrypt("countries.xml"));

				XmlReader reader1 = LoadXmlReader(Encryption.Decrypt(data));
				XmlReader reader2 = LoadXmlReader(Encryption.Decrypt(country));

				languages = CreateListFromXml(reader1);
				countries = CreateListFromXml(reader2);

				return true;
			}
			catch (Exception ex)
			{
				logger.error(ex);
			}
			return false;
		}

		/// <summary>
		/// Fetches the encrypted registration definition for the current license key and decrypts
		/// it into a DataSet with its schema. It then fills each row's Value by FieldName,
		/// re-serializes and encrypts the table, and sends it with encrypted activation data.
		/// </summary>
		public bool SetRegistrationInfo(
			string language,
			string userName,
			string password,
			string confirmPassword,
			string firstName,
			string lastName,
			string email,
			string company, 
			string country,
			string jobTitle,
			string phone)
		{
			if (CA == null)
			{
				return false;
			}

			try
			{
				// The definition is always requested with "en"; the language argument only fills
				// the DisplayLang row. GetLicenseCode may return "", and that value is passed on
				// unchanged.
				string regData = CA.GetRegDefinition(GetLicenseCode(), "en");
				string reg = Encryption.Decrypt(regData);
				var rdr = new StringReader(reg);
				var dsReg = new DataSet {DataSetName = "DRegDefault"};

				dsReg.ReadXml(rdr, XmlReadMode.ReadSchema);

				// Field names are compared case-sensitively. Every unlisted field, or a
				// differently cased one, has its Value set to "", so defaults from the definition
				// are cleared. The fields emailformat, emaildb and offers get fixed values.
				foreach (DataRow row in dsReg.Tables[0].Rows)
				{
					if (row != null)
					{
						// A DBNull FieldName makes this cast throw, which the outer catch turns
						// into false.
						string fieldName = (string) row["FieldName"];

						if (fieldName == "DisplayLang")
						{
							row["Value"] = language;
						}
						else if (fieldName == "CountryID")
						{
							row["Value"] = country;
						}
						else if (fieldName == "Username")
						{
							row["Value"] = userName;
						}
						else if (fieldName == "password")
						{
							row["Value"] = password;
						}
						else if (fieldName == "confirmpassword")
						{
							row["Value"] = confirmPassword;
						}
						else if (fieldName == "Firstname")
						{
							row["Value"] = firstName;
						}
						else if (fieldName == "Lastname")
						{
							row["Value"] = lastName;
						}
						else if (fieldName == "Email")
						{
							row["Value"] = email;
						}
						else if (fieldName == "Phone1")
						{
							row["Value"] = phone;
						}
						else if (fieldName == "CompanyName")
						{
							row["Value"] = company;
						}
						else if (fieldName == "Position")
						{
							row["Value"] = jobTitle;
						}
						else if (fieldName == "emailformat")
						{
							row["Value"] = "both";
						}
						else if (fieldName == "emaildb" || fieldName == "offers")
						{
							row["Value"] = "0";
						}
						else
						{
							row["Value"] = "";
						}
					}
				}

				var sw = new StringWriter();
				// Only the first table is written, and the schema is written with it.
				dsReg.Tables[0].WriteXml(sw, XmlWriteMode.WriteSchema);
				string strRegXml = sw.ToString();
				strRegXml = Encryption.Encrypt(strRegXml);

				// Plain concatenation with no separators; installation id "I", key "K" and
				// computer id "C" give "IKC" before encryption. Each part becomes "" if its read
				// fails.
				string activationData = GetInstallationId() + GetLicenseCode() + GetComputerID();
				activationData = Encryption.Encrypt(activationData);

				// Returns true once RegActivate returns without throwing.
				CA.RegActivate(strRegXml, activationData);

				return true;
			}
			catch (Exception ex)
			{
				logger.error(ex);
			}
			return false;
		}

		/// <summary>
		/// Returns "" when the engine call throws.
		/// </summary>
		string GetComputerID()
		{
			try
			{
				return _licensing.ComputerID();
			}
			catch (Exception ex)
			{
				logger.error(ex);
			}

			return "";
		}

		#endregion Registration

		/// <summary>
		/// Tries the codes in order with the same proxy and stops at the first one that activates.
		/// A code that returns false, or whose exception is LicensingInvalidKey or
		/// LicensingKeyIsAlreadyUsed, moves on to the next; any other ControllerException is
		/// rethrown at once. When all codes fail, it throws LicensingKeyIsAlreadyUsed if any code
		/// was already used, and otherwise returns false. An empty array also returns false. For
		/// example, ["A","B"] with A already used and B invalid ends in the throw.
		/// </summary>
		public bool SetActivationCodes(string[] licenseCodes, string proxyHost, int proxyPort)
		{

			bool duplicateCodes = false;
			foreach (string licenseCode in licenseCodes)
			{
				try
				{
					// Logged once for each code attempted.
					logger.debug("Activating license. Proxy = {0}:{1}", proxyHost, proxyPort);
					if (SetActivationCode(licenseCode, proxyHost, proxyPort))
						return true;
				}
				catch (ControllerException controllerEx)
				{
					switch (controllerEx.ErrorCode)
					{
						case ControllerErrorCode.LicensingInvalidKey:
							break;

						case ControllerErrorCode.LicensingKeyIsAlreadyUsed:
							duplicateCodes = true;
							break;

						default:
							throw;
					}
				}
			}

			if (duplicateCodes)
			{
				throw new ControllerException(ControllerErrorCode.LicensingKeyIsAlreadyUsed);
			}
			return false;
		}

		/// <summary>
		/// Builds a new PoliciesSection from the engine's license XML on every call. There is no
		/// catch here, so a failed read reaches the caller.
		/// </summary>
		public PoliciesSection GetPolicies()
		{
			return new PoliciesSection(_licensing.LicenseXML);
		}
	}
}
