/*
 * Watches a value under HKEY_CURRENT_USER on a background thread and raises OnChanged with its
 * current contents when the key reports a value change. The constructor splits the path into key
 * and value name, and Start launches the watcher thread, recreating it after an earlier run. Stop
 * or Dispose signal the shared terminate event that ends the wait loop. Handlers run on the
 * watcher thread.
 */
using System;
using System.Threading;
using Microsoft.Win32;
using Shared.Events;

namespace Shared.Utils
{
    public class RegistryObserver : IDisposable
    {
        private static Logger.Logger _logger = new Logger.Logger(System.Diagnostics.Process.GetCurrentProcess().ProcessName + "!Shared.Utils.RegistryObserver");
        private string _path;
        private RegistryKey _root;
        private string _name;
        private Thread _thread;
        private ManualResetEvent _eventTerminate = new ManualResetEvent(false);
        private readonly object _terminateEventLock = new object();

        public CustomEvent<RegistryObserver, object> OnChanged = new CustomEvent<RegistryObserver, object>();

        public RegistryObserver(string path)
        {
            _path = path;
            _thread = new Thread(new ThreadStart(Run));
            _thread.IsBackground = true;

            // A path such as "Software\App\Volume" splits into key "Software\App" and value
            // "Volume"; a path with no backslash names a value directly under HKEY_CURRENT_USER.
            int pos = path.LastIndexOf(@"\");

            if (pos < 0)
            {
                _path = "";
                _name = path;
                _root = Registry.CurrentUser;
            }
            else
            {
                _path = path.Substring(0, pos);
                _name = path.Substring(pos + 1);
                // CreateSubKey opens the key and creates it if missing, so Value works even before
                // the key existed.
                _root = Registry.CurrentUser.CreateSubKey(_path);
            }

            _thread.Name = _name + "Observer";
        }

        public void Start()
        {
            if (_thread.IsAlive) return;
            // A finished thread cannot be started again, so a used one is replaced by a new thread
            // with the same settings.
            if ((_thread.ThreadState & ThreadState.Unstarted) == 0)
            {
                _thread = new Thread(new ThreadStart(Run));
                _thread.IsBackground = true;
                _thread.Name = _name + "Observer";
            }
            _eventTerminate.Reset();
            _thread.Start();
        }

        public void Stop()
        {
            if (!_thread.IsAlive) return;
            try
            {
                lock (_terminateEventLock)
                {
                    _eventTerminate.Set();
                }
            }
            catch { }
        }

        public object Value
        {
            get
            {
                return _root.GetValue(_name);
            }
            set
            {
                _root.SetValue(_name, value);
            }
        }

        private void Run()
        {
            IntPtr key;
            Win32.RegOpenKeyEx(Win32.HKEY_CURRENT_USER, _path, 0, Win32.KEY_QUERY_VALUE | Win32.KEY_NOTIFY | Win32.STANDARD_RIGHTS_READ, out key);

            try
            {
                AutoResetEvent eventNotify = new AutoResetEvent(false);

                WaitHandle[] waitHandles = { eventNotify, _eventTerminate };
                bool done = false;

                while (!done)
                {
                    // Change notification is one-shot, so it is registered again on every pass.
                    // Because the subtree is watched, changes to other values under the key also
                    // fire OnChanged. A nonzero result ends the loop and the thread.
                    if (Win32.RegNotifyChangeKeyValue(key, true, Win32.RegChangeNotifyFilter_Value, eventNotify.Handle, true) != 0)
                        break;
                    // Index 0 is a registry change and index 1 the terminate request, matching the
                    // order in waitHandles.
                    int num = WaitHandle.WaitAny(waitHandles);

                    if (num == 0)
                    {
                        _logger.threadDebug("The 'eventNotify' signaled!  Value= {0}", Value);
                        OnChanged.fire(this, Value);
                    }
                    else if (num == 1)
                    {
                        _logger.threadDebug("The '_eventTerminate' signaled!");
                        done = true;
                    }
                }
            }
            catch (Exception)
            { }
            finally
            {
                if (key != IntPtr.Zero)
                    Win32.RegCloseKey(key);
            }
        }

        public void Dispose()
        {
            try
            {
                lock (_terminateEventLock)
                {
                    _eventTerminate.Set();
                }
            }
            catch { }
        }
    }
}
