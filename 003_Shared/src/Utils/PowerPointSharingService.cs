/*
 * Tracks the running PowerPoint instance and publishes which window handle should be shared. When
 * a slide show begins, it publishes the slide show window's handle; when the show ends, it
 * publishes the window handle given to Init. Init attaches a PowerPointApplication to the active
 * PowerPoint object and hooks its two events. Shutdown detaches and disposes that object and
 * clears the stored window, after which both handlers ignore events.
 */
using System;
using System.Runtime.InteropServices;
using Shared.Logger;
using Shared.Events;

namespace Shared.Utils
{
    class PowerPointSharingService
    {
        private Logger.Logger logger = new Logger.Logger(typeof(PowerPointSharingService));

        private PowerPointApplication PowerPoint;

        private IntPtr MainWindow;

        public CustomEvent<PowerPointSharingService, IntPtr> OnPresentationUpdate = new CustomEvent<PowerPointSharingService, IntPtr>();
            
        /// <summary>
        /// Recognizes a PowerPoint frame window by its window class name; a null or empty class
        /// name yields false.
        /// </summary>
        public static Boolean IsPowerPointWindow(IntPtr hwnd)
        {
            String className = WinAPI.GetClassName(hwnd);
            return !String.IsNullOrEmpty(className) && (className == "PP97FrameClass"
                || className == "PP9FrameClass" || className == "PP10FrameClass" ||
                 className == "PP11FrameClass" || className == "PP12FrameClass" || className == "PPTFrameClass");
        }

        public void Init(IntPtr hSharedWnd)
        {
            // Dropping any earlier wrapper first means a second Init replaces the subscriptions
            // instead of adding to them.
            Shutdown();

            try
            {
                // Marshal.GetActiveObject throws a COMException when no PowerPoint instance is
                // registered as running; the catch then logs the error and leaves the service shut
                // down.
                Object pptObj = (Object)Marshal.GetActiveObject("PowerPoint.Application");
                if (pptObj != null)
                {
                    this.PowerPoint = new PowerPointApplication(pptObj);
                    this.PowerPoint.OnSlideShowBegin += new EventHandler<PowerPointApplication.SlideShowEventArgs>(this.OnPowerPointSlideShowBegin);
                    this.PowerPoint.OnSlideShowEnd += new EventHandler<PowerPointApplication.SlideShowEventArgs>(this.OnPowerPointSlideShowEnd);
                    // Set last, so until this point MainWindow stays IntPtr.Zero and the handlers
                    // drop any events.
                    this.MainWindow = hSharedWnd;
                    this.logger.info("Initialization of Power Point Sharing Service - done");
                }
            }
            catch (Exception ex)
            {
                this.logger.error(ex);
                this.logger.info("Initialization of Power Point Sharing Service - failed");
                this.Shutdown();
            }
        }

        public void Shutdown()
        {
            this.logger.info("Shutting down of Power Point Sharing Service");
            try
            {
                if (this.PowerPoint != null)
                {
                    // A newly created delegate removes the one added in Init, because delegates
                    // compare equal when their target and method match.
                    this.PowerPoint.OnSlideShowBegin -= new EventHandler<PowerPointApplication.SlideShowEventArgs>(this.OnPowerPointSlideShowBegin);
                    this.PowerPoint.OnSlideShowEnd -= new EventHandler<PowerPointApplication.SlideShowEventArgs>(this.OnPowerPointSlideShowEnd);
                    this.PowerPoint.Dispose();
                    this.PowerPoint = null;
                }
                if (this.MainWindow != IntPtr.Zero)
                {
                    this.MainWindow = IntPtr.Zero;
                }
                this.logger.info("Shutting down of Power Point Sharing Service - done");
            }
            catch (Exception ex)
            {
                this.logger.error(ex);
                this.logger.info("Shutting down of Power Point Sharing Service - failed");
                Console.WriteLine(ex);
            }
        }
        
        private void OnPowerPointSlideShowBegin(Object sender, PowerPointApplication.SlideShowEventArgs e)
        {
            // A zero value means Init has not completed, Shutdown has run, or Init was given a
            // zero handle.
            if (this.MainWindow == IntPtr.Zero) return;

            this.OnPresentationUpdate.fire(this, e.WindowHandle);
        }

        private void OnPowerPointSlideShowEnd(Object sender, PowerPointApplication.SlideShowEventArgs e)
        {
            if (this.MainWindow == IntPtr.Zero) return;

            // After the show ends, the shared window reverts to the one supplied to Init, whatever
            // handle e carries.
            this.OnPresentationUpdate.fire(this, this.MainWindow);
        }
    }
}
