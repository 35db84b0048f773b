/*
 * Maps remote-connection, license and application-state codes to localized texts and notification
 * severities, which ErrorPanel uses to choose the banner's message, icon and auto-hide delay.
 */
using GARTAREL.Controller;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Properties;
using Shared.Logger;
using Shared.Model;

namespace GARTAREL.View.Tab
{
  public static class ErrorPanelExtension
  {
    /// <summary>
    /// Codes without their own case, such as Connected, produce the literal text "OK" rather than a
    /// resource string.
    /// </summary>
    public static string toMessage(this RemoteConnectionCode code)
    {
      switch (code)
      {
        case RemoteConnectionCode.NotConnected:
          return BrandStrings.Tab_RemoteNotConnected;
        case RemoteConnectionCode.Disconnected:
          return BrandStrings.Tab_RemoteDisconnected;
        case RemoteConnectionCode.RemoteRmepVersionMismatch:
          return BrandStrings.Tab_RemoteRmepMismatch;
        case RemoteConnectionCode.InitializationPending:
          return BrandStrings.Tab_RemoteInitializationPending;
        case RemoteConnectionCode.RemoteRmepMoreThanOneSession:
          return BrandStrings.Tab_RemoteMoreThanOneSession;
        case RemoteConnectionCode.RemoteRmepNotInitialized:
          return BrandStrings.Tab_RemoteNotInitialized;
        case RemoteConnectionCode.MEHostNotFound:
          return BrandStrings.Tab_MEHostNotFound;
        default:
          return @"OK";
      }
    }

    /// <summary>
    /// Only NoLicense and Error have texts; every other mode gives an empty string.
    /// </summary>
    public static string toMessage(this LicenseMode code)
    {
      switch (code)
      {
        case LicenseMode.NoLicense:
          return BrandStrings.Tab_LicenseAbsent;
        case LicenseMode.Error:
          return BrandStrings.Tab_LicenseExpired;
        default:
          return "";
      }
    }

    /// <summary>
    /// Failed takes its text from the application resources, not the brand strings; states other
    /// than Initializing and Failed give an empty string.
    /// </summary>
    public static string toMessage(this ApplicationState code)
    {
      switch (code)
      {
        case ApplicationState.Initializing:
          return BrandStrings.Tab_InitializationMessage;

        case ApplicationState.Failed:
          return Resources.Tab_CrashMessage;

        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// Only Failed is an error. Initializing, for example, maps to Information, so ErrorPanel hides
    /// its message after 10 s.
    /// </summary>
    public static NotificationType toNotificationType(this ApplicationState code)
    {
      switch (code)
      {
        case ApplicationState.Failed:
          return NotificationType.Error;

        default:
          return NotificationType.Information;
      }
    }

    /// <summary>
    /// Codes not listed here fall to Warning. MEHostNotFound, for example, has a message in
    /// toMessage but no case here, so ErrorPanel shows it as a warning that hides after 20 s.
    /// </summary>
    public static NotificationType toNotificationType(this RemoteConnectionCode code)
    {
      switch (code)
      {
        case RemoteConnectionCode.Connected:
        case RemoteConnectionCode.InitializationPending:
          return NotificationType.Information;

        case RemoteConnectionCode.NotConnected:
        case RemoteConnectionCode.Disconnected:
        case RemoteConnectionCode.RemoteRmepVersionMismatch:
        case RemoteConnectionCode.RemoteRmepMoreThanOneSession:
        case RemoteConnectionCode.RemoteRmepNotInitialized:
          return NotificationType.Error;

        default:
          return NotificationType.Warning;
      }
    }
  }
}
