/*
 * Wraps a media engine device and turns failed property reads into logged fallbacks: an empty id,
 * the name "Unknown", unavailable, and priority -1. The device type is mapped onto DeviceItemType.
 * The properties dialog can run on the calling thread or on a thread of its own. Two items are
 * compared by id and name.
 */
using System;
using System.Threading;

namespace Shared.Model.Common
{
    public class DeviceItem
    {
        private static Shared.Logger.Logger logger = new Shared.Logger.Logger(typeof(DeviceItem));

        internal DeviceItem(MediaEngineLib.device _device)
        {
            Device = _device;
        }

        internal MediaEngineLib.device Device { get; private set; }
        public string Id
        {
            get
            {
                try
                {
                    return Device.UniqueId;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    // Because a failed id read gives "" and a failed name read gives "Unknown",
                    // IsEqual treats two items whose reads both fail as equal.
                    return "";
                }
            }
        }
        public string Name
        {
            get
            {
                try
                {
                    return Device.Name;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    return "Unknown";
                }
            }
        }

        public bool IsAvailable
        {
            get
            {
                try
                {
                    return Device.IsAvailable;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    return false;
                }
            }
        }

        public int Priority
        {
            get
            {
                try
                {
                    return Device.Priority;
                }
                catch (System.Exception e)
                {
                    logger.error(e);
                    // -1 marks a failed read.
                    return -1;
                }
            }
            set
            {
                try
                {
                    Device.SetPriority(value);
                }
                catch (System.Exception e)
                {
                    // A failed set is logged only; the caller is not told.
                    logger.error(e);
                }
            }
        }

        /// <summary>
        /// Unlike the other getters, a failure reading Device.Type is not caught here. Device types
        /// not listed map to Unknown.
        /// </summary>
        public DeviceItemType Type
        {
            get
            {
                DeviceItemType result = DeviceItemType.Unknown;
                switch (Device.Type)
                {
                    case MediaEngineLib.DVDeviceType.DVDT_VideoCapture:
                        result = DeviceItemType.VideoCapture;
                        break;
                    case MediaEngineLib.DVDeviceType.DVDT_AudioCapture:
                        result = DeviceItemType.AudioCapture;
                        break;
                    case MediaEngineLib.DVDeviceType.DVDT_AudioRender:
                        result = DeviceItemType.AudioRender;
                        break;
                    case MediaEngineLib.DVDeviceType.DVDT_RingingDevice:
                        result = DeviceItemType.RingingDevice;
                        break;
                    case MediaEngineLib.DVDeviceType.DVDT_Unknown:
                    default:
                        result = DeviceItemType.Unknown;
                        break;
                }
                return result;
            }
        }

        public void ShowPropertiesWindow(System.IntPtr parentWindow)
        {
            try
            {
                // The parent window handle is passed as an int; any failure is logged and rethrown
                // as a ControllerException carrying InitializationError.
                Device.EditProperties((int)parentWindow);
            }
            catch (System.Exception e)
            {
                logger.error(e);
                throw new ControllerException(ControllerErrorCode.InitializationError);
            }
        }

        /// <summary>
        /// Runs ShowPropertiesWindow on a new foreground thread so the caller does not wait for the
        /// dialog. The ControllerException is swallowed there because ShowPropertiesWindow has
        /// already logged the failure.
        /// </summary>
        public void StartShowPropertiesWindow(IntPtr parentWindow)
        {
            ThreadStart threadStart = new ThreadStart(() =>
            {
                try
                {
                    ShowPropertiesWindow(parentWindow);
                }
                catch (ControllerException)
                {
                    // already logged in ShowPropertiesWindow
                }
            });
            Thread thread = new Thread(threadStart);
            thread.Start();
        }

        /// <summary>
        /// The same reference or both null gives true, and exactly one null gives false. Otherwise
        /// Id and Name must both match, e.g. the same id with names "Cam" and "Camera" gives false.
        /// </summary>
        public static bool IsEqual(DeviceItem left, DeviceItem right)
        {
            if (left == right)
            {
                return true;
            }
            if ((left == null) || (right == null))
            {
                return false;
            }
            return (left.Id == right.Id) &&
                   (left.Name == right.Name);
        }
    }
}
