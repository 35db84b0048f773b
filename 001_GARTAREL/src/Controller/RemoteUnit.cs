/*
 * Decides how the engine should start from the kind of Windows session and the remote-session
 * state, and keeps the stored remote-connection code in step with network reason codes. A single
 * lazily created instance is used: Initialize subscribes to session changes and copies the
 * constrained-mode flag stored by the previous run, then InitializeRemoteModeSupport clears that
 * stored flag and hooks two network handlers. The first handler maps each reason code to a
 * connection code. The second refreshes registration, shows a warning, schedules a delayed
 * recheck, or stores the constrained flag and restarts. A session change also restarts the
 * application.
 */
using System;
using System.Runtime.Remoting;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Forms;

using GARTAREL.Controller;
using GARTAREL.Controller.Settings;

using Shared.Utils;
using Shared.Extension;
using Shared.Model;
using Shared.Model.Common;
using Shared.Logger;
using Shared.Events;

namespace GARTAREL.Controller
{
  public class RemoteUnit
  {
    private static readonly Logger logger = new Logger(typeof(RemoteUnit));

    static private RemoteUnit _instance = null;
    /// <summary>
    /// Created on first access and then reused; the constructor is private, so this is the only way
    /// to get an instance.
    /// </summary>
    static public RemoteUnit Instance
    {
      get { return _instance ?? (_instance = new RemoteUnit()); }
    }

    private bool isInitialized = false;

    private RemoteUnit()
    {
    }

    private RemoteDesktopHandler RemoteDesktopHandler;
    /// <summary>
    /// The constrained-mode flag as it was stored when Initialize ran, before
    /// InitializeRemoteModeSupport resets the stored value to false; every later decision here
    /// reads this copy, not Storage.
    /// </summary>
    private bool Saved_ConstrainedMode;

    public void Initialize()
    {
      if (isInitialized)
        return;

      logger.debug("RemoteUnit initialization started");

      RemoteDesktopHandler = new RemoteDesktopHandler();
      RemoteDesktopHandler.WindowsSessionChanged += RemoteDesktopHandlerWindowsSessionChanged;

      // Must run before InitializeRemoteModeSupport, which overwrites the stored flag with false;
      // read after that, this copy would always be false.
      Saved_ConstrainedMode = Storage.ActualState.ConstrainedMode;
      logger.debug("RemoteUnit initialization, getConstrainedMode = {0} ", this.Saved_ConstrainedMode);

      isInitialized = true;

      logger.debug("RemoteUnit initialization finished");
    }

    public void Shutdown()
    {
      if (!isInitialized)
        return;

      logger.debug("RemoteUnit shutdown started");

      RemoteDesktopHandler.WindowsSessionChanged -= RemoteDesktopHandlerWindowsSessionChanged;
      RemoteDesktopHandler = null;

      isInitialized = false;

      logger.debug("RemoteUnit shutdown finished");
    }

    /// <summary>
    /// Any Windows session change ends in a restart, so the next run works out the engine mode
    /// again for the new session.
    /// </summary>
    private void RemoteDesktopHandlerWindowsSessionChanged(object sender, EventArgs e)
    {
      logger.debug("RemoteDesktopHandlerWindowsSessionChanged");
      RestartApplication();
    }

    /// <summary>
    /// Only the Lync server profile varies the mode, and any other profile gets Default. Example: a
    /// CON session whose remote state is WfApiNotFound, with the saved flag false, fails the first
    /// two tests and returns AutomaticRemoteMode; with the flag true it returns
    /// ConstrainedLocalModeOnly.
    /// </summary>
    public EngineMode GetServiceFactoryInitializationType()
    {
      RemoteService remote = ServiceFactory.getRemoteService();
      WindowsSystemSessionType system = remote.SystemSession;
      ObrotroSessionState obrotro = remote.ObrotroSession;

      logger.debug("GetServiceFactoryInitializationType: system={0}, obrotro={1}, constraint={2}", system, obrotro, Saved_ConstrainedMode);

      if (GARTARELApplicationProperties.IsLyncServerProfile)
      {
        switch (system)
        {
          case WindowsSystemSessionType.CON:
            // Order matters: ObrotroSessionNotFound is tested first, then every state other than
            // WfApiNotFound gives full local mode, so only WfApiNotFound reaches the saved-flag
            // test.
            if (ObrotroSessionState.ObrotroSessionNotFound == obrotro)
              return EngineMode.ConstrainedLocalModeOnly;
            else if (ObrotroSessionState.WfApiNotFound != obrotro)
              return EngineMode.FullLocalModeOnly;
            else if (Saved_ConstrainedMode)
              return EngineMode.ConstrainedLocalModeOnly;
            else
              return EngineMode.AutomaticRemoteMode;

          case WindowsSystemSessionType.RDP:
            return EngineMode.FullLocalModeOnly;

          case WindowsSystemSessionType.ICA:
            // Same WfApiNotFound fallback as the CON case, but any other state yields Default
            // instead of a local-only mode.
            if (ObrotroSessionState.WfApiNotFound != obrotro)
              return EngineMode.Default;
            else if (Saved_ConstrainedMode)
              return EngineMode.ConstrainedLocalModeOnly;
            else
              return EngineMode.AutomaticRemoteMode;

          default:
            return EngineMode.Default;
        }
      }

      return EngineMode.Default;
    }

    public void InitializeRemoteModeSupport()
    {
      RemoteService remote = ServiceFactory.getRemoteService();
      ObrotroSessionState obrotro = remote.ObrotroSession;

      logger.debug("Current Remote Status: system={0}, obrotro={1}, constraint={2}", remote.SystemSession, obrotro, Saved_ConstrainedMode);

      {
        logger.debug("InitializeConstraintRemoteModeSupport, reset ConstrainedMode");
        // Clears the stored flag so that a later run starts unconstrained unless
        // SwitchToConstrainedMode sets it again; this run keeps using the copy taken in
        // Initialize.
        Storage.ActualState.ConstrainedMode = false;

        logger.debug("InitializeConstraintRemoteModeSupport: obrotro={0}", obrotro);

        // Without remote-mode support no network events are hooked, and the connection code is
        // fixed at Connected.
        if (!(ServiceFactory.isSupportedRemoteMode()))
        {
          {
            logger.debug("local mode always set to connected");
            Storage.RemoteConnection.Code = RemoteConnectionCode.Connected;
            return;
          }
        }

        logger.debug("Remote mode, Register the Network events");
        FeelingReporter network = ServiceFactory.getFeelingReporterService();

        network.OnNetworkReasonCodeChanged.EventHandler += OnNetworkReasonCodeChanged;
        network.OnNetworkReasonCodeChanged.EventHandler += OnNetworkReasonCodeChanged2;

        // Both handlers run once with the current values, so the stored code and any follow-up
        // action reflect the present state and not only later changes.
        OnNetworkReasonCodeChanged(network.NetworkState, network.NetworkReasonCode);
        OnNetworkReasonCodeChanged2(network.NetworkState, network.NetworkReasonCode);

        if (GARTARELApplicationProperties.IsLyncServerProfile)
          return;

        if (System.Windows.Forms.SystemInformation.TerminalServerSession && !ServiceFactory.isSupportedRemoteMode() )
        {
          GARTAREL.Controller.Manager.WarningManager.ShowModalWarning(Properties.Resources.Warning_RemoteDesktopSession, null);
        }
        return;
      }
    }

    /// <summary>
    /// Does nothing when this run already started constrained, so a run restarted with the flag set
    /// does not restart again; otherwise it stores the flag for the next run and restarts.
    /// </summary>
    private void SwitchToConstrainedMode()
    {
      logger.debug("SwitchToConstrainedMode, currentMode={0}",Saved_ConstrainedMode);

      if (Saved_ConstrainedMode)
        return;

      Storage.ActualState.ConstrainedMode = true;
      RestartApplication();
    }

    private void RestartApplication()
    {
      // Set before the shutdown begins, so the restart permission is already stored when shutdown
      // starts.
      GARTAREL.Controller.Settings.Storage.ActualState.RestartMode = RestartMode.Allow;
      GARTARELApplication.Current.StartShutdownProcess();
    }

    /// <summary>
    /// Maps each reason code to a stored connection code, and any code not listed becomes
    /// NotConnected. A disconnect also closes all windows.
    /// </summary>
    private void OnNetworkReasonCodeChanged(NetworkingState state, NetworkingReasonCode reasonCode)
    {
      switch (reasonCode)
      {
        case NetworkingReasonCode.Success:
          logger.debug("Terminal Client RMEP is connected and network is active.");
          Storage.RemoteConnection.Code = RemoteConnectionCode.Connected;
          break;

        case NetworkingReasonCode.RmepVersionMismatch:
          logger.debug("Terminal Client RMEP is not connected: RMEP version mismatch.");
          Storage.RemoteConnection.Code = RemoteConnectionCode.RemoteRmepVersionMismatch;
          break;

        case NetworkingReasonCode.MEHostNotFound:
          logger.debug("Terminal Client Media Engine Host is not found.");
          Storage.RemoteConnection.Code = RemoteConnectionCode.MEHostNotFound;
          break;

        case NetworkingReasonCode.RmepDisconnected:
          logger.debug("Terminal Client RMEP is disconnected.");
          Storage.RemoteConnection.Code = RemoteConnectionCode.Disconnected;
          GARTARELApplication.Current.CloseAllwindows();
          break;

        case NetworkingReasonCode.RmepMoreThanOneSession:
          logger.debug("Terminal Client RMEP is connected in more than one session.");
          Storage.RemoteConnection.Code = RemoteConnectionCode.RemoteRmepMoreThanOneSession;
          break;

        case NetworkingReasonCode.InitializationPending:
          logger.debug("Terminal Client RMEP Initialization Pending.");
          Storage.RemoteConnection.Code = RemoteConnectionCode.InitializationPending;
          break;

        default:
          logger.threadDebug("Unexpected 'reasonCode' in OnNetworkReasonCodeChanged(): " + reasonCode.toString());
          Storage.RemoteConnection.Code = RemoteConnectionCode.NotConnected;
          break;
      }
    }

    /// <summary>
    /// Codes not listed in the active profile's switch do nothing here. In the Lync profile, a
    /// missing media host or a version mismatch forces a constrained restart. In other profiles a
    /// version mismatch only shows a warning, posted asynchronously through DispatcherCall, and
    /// shows none when tabs are enabled.
    /// </summary>
    private void OnNetworkReasonCodeChanged2(NetworkingState state, NetworkingReasonCode reasonCode)
    {
      logger.debug("OnNetworkReasonCodeChanged2: NetworkingState={0}, NetworkingReasonCode={1}", state, reasonCode);

      if (GARTARELApplicationProperties.IsLyncServerProfile)
      {
        switch (reasonCode)
        {
          case NetworkingReasonCode.Success:
            GARTARELApplication.Current.UpdateRegistrationInfo(LocalFactory.MessengerEngine);
            break;

          case NetworkingReasonCode.MEHostNotFound:
          case NetworkingReasonCode.RmepVersionMismatch:
            SwitchToConstrainedMode();
            break;

          case NetworkingReasonCode.InitializationPending:
            CheckInitializationPendingTimeout();
            break;
        }
      }
      else 
      {
        switch (reasonCode)
        {
          case NetworkingReasonCode.Success:
            GARTARELApplication.Current.UpdateRegistrationInfo(LocalFactory.MessengerEngine);
            break;

          case NetworkingReasonCode.RmepVersionMismatch:
            if (GARTARELApplicationProperties.IsTabEnabled)
              break;

            new DispatcherCall(() => 
            {
                GARTAREL.Controller.Manager.WarningManager.ShowWarning(ControllerErrorCode.RemoteRmepVersionMismatch);
            }).AsyncCall();
            break;

          case NetworkingReasonCode.InitializationPending:
            CheckInitializationPendingTimeout();
            break;
        }
      }
    }

    /// <summary>
    /// Does nothing without remote-mode support. Each call creates a new Windows Forms timer of
    /// 12000 ms (12 seconds), and its Tick handler stops it before rechecking, so it fires once.
    /// The recheck is skipped if by then the service factory is not initialized or is shutting
    /// down.
    /// </summary>
    private void CheckInitializationPendingTimeout()
    {
      if (!(ServiceFactory.isSupportedRemoteMode()))
        return;

      logger.debug("CheckInitializationPendingTimeout");

      Timer initializationPendingDetector = new Timer()
      {
        Interval = 12000
      };

      EventHandler eventHadler = (d,e) =>
      {
        initializationPendingDetector.Stop();
        initializationPendingDetector = null;
        if (!ServiceFactory.IsInitialized || ServiceFactory.IsShuttingDown)
          return;
        CheckInitializationPending();
      };

      initializationPendingDetector.Tick += eventHadler;
      initializationPendingDetector.Start();
    }

    /// <summary>
    /// Reads the reason code again from the network settings service instead of using the event's
    /// value. If it is still InitializationPending after the delay, the connection is marked not
    /// initialized, and in the Lync profile a run that is not yet constrained switches to
    /// constrained mode.
    /// </summary>
    private void CheckInitializationPending()
    {
      logger.debug("CheckInitializationPending");

      NetworkSettings network = ServiceFactory.getNetworkSettingsService();
      if (null == network)
        return;

      if (NetworkingReasonCode.InitializationPending == network.NetworkReasonCode)
      {
        Storage.RemoteConnection.Code = RemoteConnectionCode.RemoteRmepNotInitialized;

        if (!Saved_ConstrainedMode && GARTARELApplicationProperties.IsLyncServerProfile)
          SwitchToConstrainedMode();
      }
    }
  }
}
