using System;


namespace GARTARELBrand.Controller
{
    /// <summary>
    /// Event data for the moment the watched automation element appears. Both values are set once
    /// by the constructor and never change.
    /// </summary>
    public class AutomationAddedEventArgs : EventArgs
    {
        /// <summary>
        /// The window handle that Added the specify automation element.
        /// </summary>
        public IntPtr RootWindowHandle { get; private set; }

        /// <summary>
        /// The automation element that was added.
        /// </summary>
        public String AutomationElementId { get; private set; }

        public AutomationAddedEventArgs(IntPtr hwnd, String automationId)
        {
            RootWindowHandle = hwnd;
            AutomationElementId = automationId;
        }
    }
}
