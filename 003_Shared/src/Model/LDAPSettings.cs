/*
 * Wraps the media engine's LDAP settings object, exposing its values as application enums and
 * strings and forwarding its refresh-state callback through OnStateChange. Most getters catch
 * engine exceptions, log them and return a fixed default. LastRefreshStatus and LastRefreshTime
 * have no such guard. SetSettings passes new values to the engine in one SetLDAP call. On failure
 * it throws ValidationException when the engine recorded validation errors, or
 * ControllerException(Unknown) when it did not. Static converters map between the engine's
 * DV-prefixed enums and the application enums, with a default for unmapped values.
 */
using MediaEngineLib;
using System;
using System.Text;
using Shared.Logger;
using Shared.Model.Common;
using Shared.Events;
using Shared.Extension;

namespace Shared.Model
{
     public class LDAPSettings
    {
#region Data
         #region Data
         readonly private MediaEngineLib.LDAPSettings ldapSettings;
         static private readonly Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(LDAPSettings));

         /// <summary>
         /// Fired with this wrapper, the converted status and the engine's time whenever the engine
         /// reports a refresh state.
         /// </summary>
         public CustomEvent<LDAPSettings, LDAP_Status, DateTime> OnStateChange = new CustomEvent<LDAPSettings, LDAP_Status, DateTime>();
         #endregion

         public LDAPSettings(MediaEngineLib.LDAPSettings ldapSettings)
         {
             this.ldapSettings = ldapSettings;
             // Built once from the wrapped object. SetSettings reads it after a failed SetLDAP to
             // choose which exception to throw.
             Error = new ErrorsContainer(ldapSettings as IValidationErrors);
             // Subscribed here, so state events flow as soon as the wrapper exists; the handler
             // converts the status before firing.
             this.ldapSettings.OnLDAPRefreshState += OnLDAPRefreshState;
         }

         #region Data Accessors
         public ErrorsContainer Error { get; private set; }
         void OnLDAPRefreshState(DVLdapStatus RefreshStatus, System.DateTime RefreshTime)
         {
             OnStateChange.fire(this, ToLDAPStatus(RefreshStatus), RefreshTime);
         }
        #endregion Data Accessors
        #endregion Data

        #region Methods
        public void Refresh()
        {
            try
            {
                ldapSettings.Refresh();
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
        }

        /// <summary>
        /// Returns false when the engine throws, so a read error looks the same as a disabled
        /// setting.
        /// </summary>
        public bool Enable
        {
            get 
            {
                try
                {
                    return ldapSettings.Enabled;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return false;            
            }         
        }

        /// <summary>
        /// Arguments pass through as objects, so the engine decides which ones apply and how they
        /// are checked. Only the authentication type is converted, e.g. LDAP_AuthType.Basic becomes
        /// DVLdap_Auth_Basic. Any value that isn't an LDAP_AuthType, including null, reaches
        /// SetLDAP as null.
        /// </summary>
        public void SetSettings(object enabled, object server, object username, object password, object authenticationType, object searchBase, object filter, object refreshPeriod, object directoryType)
        {
            try
            {
                DVLdapAuthenticationType? dvAuthenticationType = null;

                if (authenticationType != null && authenticationType is LDAP_AuthType)
                {
                    dvAuthenticationType = getDVLdapAuthType((LDAP_AuthType)authenticationType);
                }

                ldapSettings.SetLDAP(enabled, server, username, password, dvAuthenticationType, searchBase, filter, refreshPeriod, directoryType);
            }
            catch (Exception ex)
            {
                logger.error(ex);

                // IsEmpty means the engine recorded no validation errors, so no specific cause can
                // be reported.
                if (Error.IsEmpty)
                {
                    throw new ControllerException(ControllerErrorCode.Unknown);
                }
                else
                {
                    throw new ValidationException(Error);
                }
            }

        }
        #endregion

        #region Validation
        /// <summary>
        /// Checks apply only when enabled is true, and a null or non-bool enabled throws before any
        /// check. Server must pass IsValidUrl, and searchBase and filter must be non-empty.
        /// Username is checked with IsNoSpaceContains only when the auth type is None. The first
        /// failing rule throws a ValidationException naming the field.
        /// </summary>
        private void Validate(object enabled, object server, object username, object password, object authenticationType, object searchBase, object filter, object refreshPeriod, object directoryType)
        {
            if ((bool)enabled == true)
            {
                if (!((string)server).IsValidUrl())
                {
                    throw new ValidationException(ValidationErrorCode.InvalidSyntax, "SetLDAP", "Server");
                }

                if (string.IsNullOrEmpty((string)searchBase))
                {
                    throw new ValidationException(ValidationErrorCode.EmptyString, "SetLDAP", "SearchBase");
                }

                if (string.IsNullOrEmpty((string)filter))
                {
                    throw new ValidationException(ValidationErrorCode.EmptyString, "SetLDAP", "filter");
                }

                if (authenticationType is LDAP_AuthType)
                {
                    if ((LDAP_AuthType)authenticationType == LDAP_AuthType.None)
                    {
                        if (!((string)username).IsNoSpaceContains())
                        {
                            throw new ValidationException(ValidationErrorCode.InvalidSyntax, "SetLDAP", "Username");
                        }
                    }
                }

            }
        }
        #endregion Validation


        #region Properties
        /// <summary>
        /// The standard LDAP port, returned as text and not read from the engine.
        /// </summary>
        public string defPort
        {
            get
            {
                return "389";
            }
        }


        /// <summary>
        /// The string getters return "" when the engine throws, which callers can't tell apart from
        /// an empty setting.
        /// </summary>
        public string Server
        {
            get
            {
                try
                {
                    return ldapSettings.Server;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return "";
            }
        }

        public string User
        {
            get
            {
                try
                {
                    return ldapSettings.Username;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return "";
            }
        }

        public string Password
        {
            get
            {
                try
                {
                    return ldapSettings.Password;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return "";
            }
        }

        public string Base
        {
            get
            {
                try
                {
                    return ldapSettings.SearchBase;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return "";

            }
        }

        public string Filter
        {
            get
            {
                try
                {
                    return ldapSettings.filter;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return "";
            }
        }

        /// <summary>
        /// Falls back to None on error; getLDAP_AuthType supplies the mapping.
        /// </summary>
        public LDAP_AuthType AuthenticathionType
        {
            get
            {
                try
                {
                    return getLDAP_AuthType(ldapSettings.AuthenticationType);                    
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return LDAP_AuthType.None;
            }
        }

        /// <summary>
        /// Falls back to H350EndpointDirectory on error. getLDAP_DirectoryType maps unknown engine
        /// values to H350UserDirectory instead, so the default depends on the path taken.
        /// </summary>
        public LDAP_DirectoryType DirectoryType
        {
            get
            {
                try
                {
                    return getLDAP_DirectoryType(ldapSettings.DirectoryType);                    
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return LDAP_DirectoryType.H350EndpointDirectory;
            }
        }

        public LDAP_RefreshInterval RefreshInterval
        {
            get
            {
                try
                {
                    // A plain numeric cast, so the engine's period must use the same numbers as
                    // LDAP_RefreshInterval. A number with no named member still casts without
                    // error.
                    return (LDAP_RefreshInterval)ldapSettings.RefreshPeriod;
                }
                catch (Exception ex)
                {
                    logger.error(ex);
                }
                return LDAP_RefreshInterval.Never;
            }
        }

        /// <summary>
        /// There is no try here, so engine exceptions reach the caller.
        /// </summary>
        public LDAP_Status LastRefreshStatus { get { return ToLDAPStatus(ldapSettings.LastRefreshStatus); } }

        public DateTime? LastRefreshTime 
        { 
            get 
            {
                // The boxed comparison works whatever type the engine exposes; null is returned
                // only when the engine value itself is null.
                if ((object)ldapSettings.LastRefreshTime == null) return null;
                
                return (DateTime?) ldapSettings.LastRefreshTime; 
            } 
        }
        #endregion

        /// <summary>
        /// Builds a text block with labels right-aligned to 23 characters. The password is not
        /// written. Type, Authentication, Refresh Period and the last status and time print the
        /// engine's raw values, not the converted enums. If a line throws, the lines built before
        /// it are still returned.
        /// </summary>
        public string DumpConfiguration()
        {
            StringBuilder sb = new StringBuilder();
            try
            {
                sb.AppendLine(string.Format("{0,24}", "[ LDAP Settings ]"));
                sb.AppendLine(string.Format("{0,23}: {1}", "IsEnabled", Enable));
                sb.AppendLine(string.Format("{0,23}: {1}", "Server", Server));
                sb.AppendLine(string.Format("{0,23}: {1}", "Type", ldapSettings.DirectoryType));
                sb.AppendLine(string.Format("{0,23}: {1}", "Base", Base));
                sb.AppendLine(string.Format("{0,23}: {1}", "Filter", Filter));
                sb.AppendLine(string.Format("{0,23}: {1}", "User", User));
                sb.AppendLine(string.Format("{0,23}: {1}", "Authentication", ldapSettings.AuthenticationType));
                sb.AppendLine(string.Format("{0,23}: {1}", "Refresh Period", ldapSettings.RefreshPeriod));
                sb.AppendLine(string.Format("{0,23}: {1}", "Last Status", ldapSettings.LastRefreshStatus));
                sb.AppendLine(string.Format("{0,23}: {1}", "Last Time", ldapSettings.LastRefreshTime));
            }
            catch (Exception ex)
            {
                logger.error(ex);
            }
            return sb.ToString();
        }

        #region Utils
        /// <summary>
        /// Each known engine status maps one-to-one; any other value becomes UnknownError.
        /// </summary>
        static private LDAP_Status ToLDAPStatus(DVLdapStatus status)
        {
            switch(status)
            {
                case DVLdapStatus.DVLDAP_Disabled:
                    return LDAP_Status.Disabled;
                case DVLdapStatus.DVLDAP_Success:
                    return LDAP_Status.Success;
                case DVLdapStatus.DVLDAP_InProgress:
                    return LDAP_Status.InProgress;
                case DVLdapStatus.DVLDAP_CannotConnectToServer:
                    return LDAP_Status.CannotConnectToServer;
                case DVLdapStatus.DVLDAP_InvalidCredentials:
                    return LDAP_Status.InvalidCredentials;
                case DVLdapStatus.DVLDAP_Timeout:
                    return LDAP_Status.Timeout;
                case DVLdapStatus.DVLDAP_UnknownError:
                    return LDAP_Status.UnknownError;
                default:
                    return LDAP_Status.UnknownError;
            }
        }

        /// <summary>
        /// Only Basic is distinguished; every other engine value is treated as None.
        /// </summary>
        static public LDAP_AuthType getLDAP_AuthType(DVLdapAuthenticationType type)
        {
            switch (type)
            {
                case DVLdapAuthenticationType.DVLdap_Auth_Basic:
                    return LDAP_AuthType.Basic;
                case DVLdapAuthenticationType.DVLdap_Auth_None:
                default:
                    return LDAP_AuthType.None;
            }
        }

        /// <summary>
        /// Only Basic maps to the engine's basic type; None and any other value map to
        /// DVLdap_Auth_None.
        /// </summary>
        static public DVLdapAuthenticationType getDVLdapAuthType(LDAP_AuthType type)
        {
            switch (type)
            {
                case LDAP_AuthType.Basic:
                    return DVLdapAuthenticationType.DVLdap_Auth_Basic;
                case LDAP_AuthType.None:
                default:
                    return DVLdapAuthenticationType.DVLdap_Auth_None;
            }
        }

        /// <summary>
        /// Only the endpoint type maps to H350EndpointDirectory; the user type and any other value
        /// map to H350UserDirectory.
        /// </summary>
        static public LDAP_DirectoryType getLDAP_DirectoryType(DVLdapDirectoryType type)
        {
            switch (type)
            {
                case DVLdapDirectoryType.DVLdap_H350EndpointDirectory:
                    return LDAP_DirectoryType.H350EndpointDirectory;
                case DVLdapDirectoryType.DVLdap_H350UserDirectory:
                default:
                    return LDAP_DirectoryType.H350UserDirectory;
            }
        }

        /// <summary>
        /// Only H350EndpointDirectory maps to the engine's endpoint type; everything else maps to
        /// the user directory type.
        /// </summary>
        static public DVLdapDirectoryType getDVDirectoryType(LDAP_DirectoryType type)
        {
            switch (type)
            {
                case LDAP_DirectoryType.H350EndpointDirectory:
                    return DVLdapDirectoryType.DVLdap_H350EndpointDirectory;
                case LDAP_DirectoryType.H350UserDirectory:
                default:
                    return DVLdapDirectoryType.DVLdap_H350UserDirectory;
            }
        }
        #endregion 
    }
}
