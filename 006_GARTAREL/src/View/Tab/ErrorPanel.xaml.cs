/*
 * Shows a notification banner with an icon and a localized text for application, license,
 * remote-connection, controller and SIP registration states, and for remote warnings raised by the
 * container's events provider. Each ShowError overload turns its code into a message, plus a
 * severity where the code supplies one, using the ErrorPanelExtension methods, then funnels into
 * ShowNotification. That method asks the container to show the panel, and for warnings and
 * information it starts a timer that later restores the container's previous state. The Help,
 * Settings and Directory buttons are enabled only while the application state is Success.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using GARTAREL.Controller;
using GARTAREL.Controller.OfficeCommunicator;
using GARTAREL.Extension;
using GARTAREL.Properties;
using GARTARELBrand.Themes;
using Shared.Events;
using Shared.Extension;
using Shared.Logger;
using Shared.Model;
using Shared.Model.Common;
using Shared.Utils;
using Timer = System.Windows.Forms.Timer;

namespace GARTAREL.View.Tab
{
  /// <summary>
  ///   Interaction logic for ErrorPanel.xaml
  /// </summary>
  public partial class ErrorPanel
  {
    public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
      "Icon", typeof (Uri), typeof (ErrorPanel), new PropertyMetadata(null));

    private IPanelsContainer Adapter;

    public ErrorPanel()
    {
      InitializeComponent();
    }

    public Uri Icon
    {
      get { return (Uri) GetValue(IconProperty); }
      set { SetValue(IconProperty, value); }
    }

    /// <summary>
    /// Must run before any ShowError or remote warning, because ShowNotification and UpdateView use
    /// Adapter without a null check.
    /// </summary>
    public void InitializeService(IPanelsContainer service)
    {
      Adapter = service;
      Adapter.EventsProvider.OnRemoteWarning.EventHandler +=
        new CustomEventHandler<object>(OnRemoteWarning);
    }

    public void ShowError(ApplicationState state)
    {
      string message = state.toMessage();
      NotificationType type = state.toNotificationType();

      ShowNotification(type, message);
    }

    public void ShowError(LicenseMode errorCode)
    {
      string message = errorCode.toMessage();

      ShowNotification(NotificationType.Error, message);
    }

    public void ShowError(RemoteConnectionCode errorCode)
    {
      string message = errorCode.toMessage();
      NotificationType type = errorCode.toNotificationType();

      ShowNotification(type, message);
    }

    /// <summary>
    /// The ServerDead text is a format string whose placeholder receives the client name.
    /// </summary>
    public void ShowError(ControllerErrorCode errorCode)
    {
      string message = errorCode.getLocalizedMessage();

      if (errorCode == ControllerErrorCode.ServerDead)
      {
        string productName = LocalFactory.GetClientName();
        message = string.Format(message, productName);
      }

      ShowNotification(NotificationType.Error, message);
    }

    /// <summary>
    /// The text always comes from the NotRegistered registration state, whatever reason code is
    /// passed.
    /// </summary>
    public void ShowError(SIPRegistrationReasonCode errorCode)
    {
      String message =
        SIPRegistrationState.NotRegistered.getLocalizedNotificationMessage();

      ShowNotification(NotificationType.Error, message);
    }

    private void OnRemoteWarning(Object o)
    {
      var args = o as RemoteWarningEventArgs;
      if (args == null)
      {
        return;
      }

      ShowNotification(args.Type, args.Text);
    }

    private void ShowNotification(NotificationType type, string subject)
    {
      // Show appropriate notification icon.
      var iconUri = (Uri) new Notification2Image().Convert(type, null, null, null);
      // When the converter gives no icon for the type, the previously shown icon stays.
      if (iconUri != null)
      {
        Icon = iconUri;
      }

      // Show notification.
      ErrorText.Text = subject;
      Adapter.ShowErrorPanelToDisplayWarning();
      Logger.Debug(this, "ShowNotification Type={0}, Text={1}", type, subject);

      // Configure auto-hide.
      if (type == NotificationType.Warning || type == NotificationType.Information)
      {
        // Warnings hide after 20 s and information after 10 s; errors get no timer and stay until
        // another notification or state change replaces them.
        int interval =
          type == NotificationType.Warning
            ? 20*1000
            : 10*1000;
        var timer = new Timer
        {
          Interval = interval,
          Enabled = true
        };
        timer.Tick += HideWarning;
        timer.Start();
      }

      // Refresh buttons.
      UpdateView();
    }

    /// <summary>
    /// The timer that fired is stopped here, so each timer hides the panel only once.
    /// </summary>
    private void HideWarning(object sender, EventArgs eventArgs)
    {
      var timer = sender as Timer;

      Adapter.RevertToStateBeforeWarning();
      UpdateView();

      timer.Stop();
    }

    private void UpdateView()
    {
      bool state = Adapter.MainApplicationState == ApplicationState.Success;

      Help.IsEnabled = state;
      Settings.IsEnabled = state;
      Directory.IsEnabled = state;
    }

    /// <summary>
    /// Started through NonUIAsyncCall off the UI thread; any exception is written to the console
    /// rather than propagated.
    /// </summary>
    private void OpenSettingsWindow()
    {
      try
      {
        Adapter.Controller.OpenManagementWindowAsync();
        IntPtr hWnd = Adapter.Controller.GetManagementWindowHandle();
        WinAPI.SetForegroundWindow(hWnd);
      }
      catch (Exception e)
      {
        Console.WriteLine(e);
      }
    }

    private void OnSettingsClick(object sender, RoutedEventArgs e)
    {
      var call = new DispatcherCall(OpenSettingsWindow);
      call.NonUIAsyncCall();
    }

    private void OnHelpClick(object sender, RoutedEventArgs e)
    {
      try
      {
        Adapter.Controller.ShowHelpAsync();
      }
      catch (Exception exception)
      {
        Console.WriteLine(exception);
      }
    }
  }
}
