using System;
using System.Windows.Automation;
using System.Windows;

namespace GARTARELBrand.Controller
{
    /// <summary>
    /// Automation Event base method.
    /// Search a specify automation element and listen the invoke event.
    /// </summary>
    public class AutomationInvokeHandler
    {
        private readonly AutomationElement _automationElement;
        private AutomationEventHandler _eventHandler = null;
        private readonly Action _action;

        /// <summary>
        /// Construct a invoke handler.
        /// </summary>
        /// <param name="root">The root window to locate the specify automation element.</param>
        /// <param name="automationId">The automation element to listen the invoke event.</param>
        /// <param name="action">The action to execute when the UI automation event was triggered.</param>
        public AutomationInvokeHandler(IntPtr root, String automationId, Action action)
        {
            // The target element is looked up only once, here. If it is absent now, subscribing
            // later does nothing, even if the element appears afterwards.
            AutomationElement rootElem = AutomationHelper.GetAutomationElementByHandle(root);
            if (rootElem != null)
            {
                _automationElement = AutomationHelper.GetFirstChildAutomationElement(rootElem, automationId);
            }
            _action = action;
        }

        /// <summary>
        /// Subscribe the invoke handler.
        /// </summary>
        public void SubscribeInvoke()
        {
            // The delegate instance is stored because removing the handler needs the same instance
            // that was added.
            if (_automationElement != null)
                Automation.AddAutomationEventHandler(InvokePattern.InvokedEvent, _automationElement, TreeScope.Element, _eventHandler = new AutomationEventHandler(OnUIAutomationEvent));
        }

        /// <summary>
        /// Unsubscribe the invoke handler.
        /// </summary>
        public void DescribeInvoke()
        {
            // Removal only happens after SubscribeInvoke has run, since that is the only place
            // that sets the delegate.
            if (_eventHandler != null)
            {
                Automation.RemoveAutomationEventHandler(InvokePattern.InvokedEvent, _automationElement, _eventHandler);
            }
        }

        private void OnUIAutomationEvent(object src, AutomationEventArgs e)
        {
            // Only invoke events run the action. A null action turns the handler into a no-op.
            if (e.EventId.Equals(InvokePattern.InvokedEvent) && _action != null)
            {
                _action();
            }
        }
    }
}
