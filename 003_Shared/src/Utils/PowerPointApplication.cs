/*
 * Bridges a running PowerPoint automation object to .NET events. On construction it subscribes two
 * of its own private methods, found by name through reflection, to the COM object's SlideShowBegin
 * and SlideShowEnd events via the ObjDriver base. Those methods read a presentation and a native
 * window handle from PowerPoint's arguments and re-raise them as OnSlideShowBegin and
 * OnSlideShowEnd. IsInitialized links Init to Dispose, which removes the subscriptions.
 */
using System;
using System.Linq;
using System.Reflection;
using Shared.Logger;
using Shared.Events;

namespace Shared.Utils
{
    public class PowerPointApplication : ObjDriver
    {
        public class SlideShowEventArgs : EventArgs
        {
            public Object Presentation { get; set; }
            public IntPtr WindowHandle { get; set; }
            /// <summary>
            /// Returns a new instance on every access, with Presentation null and WindowHandle
            /// IntPtr.Zero.
            /// </summary>
            public static SlideShowEventArgs Empty { get { return new SlideShowEventArgs(); } }
        }

        private const String SlideShowBeginEventName = "SlideShowBegin";
        private const String SlideShowEndEventName = "SlideShowEnd";

        private Logger.Logger logger = new Logger.Logger(typeof(PowerPointApplication));

        /// <summary>
        /// True only after both subscriptions in Init succeeded; Dispose checks it before
        /// unsubscribing and clears it, so a second Dispose skips the unsubscribe step.
        /// </summary>
        private Boolean IsInitialized;

        public PowerPointApplication(Object o) : base(o) { Init(); }

        public event EventHandler<SlideShowEventArgs> OnSlideShowBegin;
        public event EventHandler<SlideShowEventArgs> OnSlideShowEnd;

        public override void Dispose()
        {
            try
            {
                if (this.IsInitialized)
                {
                    this.Unsubscribe(PowerPointApplication.SlideShowBeginEventName,
                            this.GetHandler("OnAppSlideShowBegin"));

                    this.Unsubscribe(PowerPointApplication.SlideShowEndEventName,
                            this.GetHandler("OnAppSlideShowEnd"));

                    this.logger.info("unsubscribign from power point events - done");
                    this.IsInitialized = false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                this.logger.error(ex);
                this.logger.info("unsubscribign from power point events - failed");
            }

            // Runs even when unsubscribing throws, because the catch above only logs.
            base.Dispose();
        }

        private void Init()
        {
            // Prevents attaching the handlers twice.
            if (this.IsInitialized) return;

            try
            {
                this.Subscribe(PowerPointApplication.SlideShowBeginEventName,
                        this.GetHandler("OnAppSlideShowBegin"));

                this.Subscribe(PowerPointApplication.SlideShowEndEventName,
                        this.GetHandler("OnAppSlideShowEnd"));

                this.IsInitialized = true;
                this.logger.info("Subscribign to power point events - done");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                this.logger.error(ex);
                this.logger.info("Subscribign to power point events - failed");
            }
        }

        /// <summary>
        /// Looks up a non-public instance method of the runtime type by name; Subscribe and
        /// Unsubscribe receive this MethodInfo, so the strings passed here must match the handler
        /// method names exactly.
        /// </summary>
        private MethodInfo GetHandler(String handlerName)
        {
            return GetType().GetMethod(handlerName,
                        BindingFlags.Instance | BindingFlags.NonPublic);
        }

        /// <summary>
        /// Receives the slide show window object from PowerPoint, reads its handle and its
        /// presentation, and raises OnSlideShowBegin; errors inside the try are logged and not
        /// rethrown.
        /// </summary>
        private void OnAppSlideShowBegin(Object slideShowWindow)
        {
            this.logger.info("PowerPoint: OnAppSlideShowBegin occure.");
            // With no subscribers, nothing is read from the COM object.
            if (this.OnSlideShowBegin == null) return;

            try
            {
                ObjDriver driver = new ObjDriver(slideShowWindow);
                IntPtr windowHandle = (IntPtr)ObjDriverExtension.GetHWND(driver, "SlideShowWindow");
                Object o = driver.GetProperty("Presentation");
                this.OnSlideShowBegin(this, new SlideShowEventArgs
                {
                    Presentation = o,
                    WindowHandle = windowHandle
                });
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                this.logger.error(ex);
            }
        }

        /// <summary>
        /// PowerPoint passes the presentation here rather than a window, so the handle is found by
        /// walking that presentation's Windows collection.
        /// </summary>
        private void OnAppSlideShowEnd(Object presentationObj)
        {
            this.logger.info("PowerPoint: OnAppSlideShowEnd occure.");
            if (this.OnSlideShowEnd == null) return;

            try
            {
                ObjDriver driver = new ObjDriver(presentationObj);
                CollectionObjDriver windows = new CollectionObjDriver(driver.GetProperty("Windows"));
                for (Int32 i = 0; i < windows.Count; i++)
                {
                    ObjDriver window = windows.GetItem(i);
                    Object o = window.GetProperty("Presentation");

                    // Compares the window's Presentation with the argument by reference; the first
                    // match supplies its document window handle and stops the loop, and if no
                    // window matches, no event is raised.
                    if (o == presentationObj)
                    {
                        IntPtr windowHandle = (IntPtr)ObjDriverExtension.GetHWND(window, "DocumentWindow");
                        this.OnSlideShowEnd(this, new SlideShowEventArgs
                        {
                            Presentation = presentationObj,
                            WindowHandle = windowHandle
                        });
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                this.logger.error(ex);
            }
        }
    }
}
