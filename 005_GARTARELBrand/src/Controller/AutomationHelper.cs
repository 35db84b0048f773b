using System;
using System.Windows.Automation;
using Shared.Utils;

namespace GARTARELBrand.Controller
{
    /// <summary>
    /// Lync Automation helper methods.
    /// </summary>
    public class AutomationHelper
    {
        #region public methods
        /// <summary>
        /// Get UI element from a window handle
        /// </summary>
        /// <param name="hWnd">window handle.</param>
        /// <returns>The Automation Element instance of the specify window.</returns>
        public static AutomationElement GetAutomationElementByHandle(IntPtr hWnd)
        {
            return AutomationElement.FromHandle(hWnd);
        }

        /// <summary>
        /// Seach the first finded automation element via its root and depth seach strategy.
        /// </summary>
        /// <param name="rootElement">root element to begin search.</param>
        /// <param name="automationId">Automation Id.</param>
        /// <returns>If it is not founded, it will return null.</returns>
        public static AutomationElement GetFirstChildAutomationElement(AutomationElement rootElement, string automationId)
        {
            // An empty id or a missing root returns null without searching, so callers must handle
            // null as well as no match.
            if (string.IsNullOrEmpty(automationId) || rootElement == null) return null;
            // The id is matched without regard to letter case, so ids that differ only in case
            // count as the same element.
            Condition cond = new PropertyCondition(AutomationElement.AutomationIdProperty, automationId, PropertyConditionFlags.IgnoreCase);
            // The Descendants scope leaves out the root itself. FindFirst returns null when no
            // descendant matches.
            return rootElement.FindFirst(TreeScope.Descendants, cond);
        }

        /// <summary>
        /// Seach automation elements via its root and depth seach strategy.
        /// </summary>
        /// <param name="rootElement">root element to begin search.</param>
        /// <param name="automationId">Automation Id.</param>
        /// <returns>If it is not founded, it will return null.</returns>
        public static AutomationElementCollection GetChildAutomationElements(AutomationElement rootElement, string automationId)
        {
            // Null here only means the inputs were unusable. A search that finds nothing returns
            // an empty collection instead.
            if (string.IsNullOrEmpty(automationId) || rootElement == null) return null;
            Condition cond = new PropertyCondition(AutomationElement.AutomationIdProperty, automationId, PropertyConditionFlags.IgnoreCase);
            return rootElement.FindAll(TreeScope.Descendants, cond);
        }

        /// <summary>
        /// Invoke the automation element pattern
        /// </summary>
        /// <param name="elements">element collections to invoke.</param>
        public static void AutomationElementInvoke(AutomationElementCollection elements)
        {
            // Elements are invoked one by one in collection order. Elements that cannot be invoked
            // are skipped, not reported.
            foreach (AutomationElement ae in elements)
            {
                AutomationElementInvoke(ae);
            }
        }

        /// <summary>
        /// Invoke the automation element pattern
        /// </summary>
        /// <param name="element">element to invoke.</param>
        public static void AutomationElementInvoke(AutomationElement element)
        {
            if (element == null) return;
            // check for invoke pattern
            object pattern;

            // Elements without the invoke pattern are ignored silently rather than throwing.
            if (element.TryGetCurrentPattern(InvokePattern.Pattern, out pattern))
            {
                ((InvokePattern)pattern).Invoke();
            }
        }

        /// <summary>
        /// Invoke the automation element pattern
        /// </summary>
        /// <param name="parentHandle">The root window handle</param>
        /// <param name="automationId">Automation Id.</param>
        public static void AutomationElementInvoke(IntPtr parentHandle, string automationId)
        {
            // Every matching descendant is invoked, not just the first one found.
            AutomationElement rootWnd = GetAutomationElementByHandle(parentHandle);
            AutomationElementCollection firstTimeoutBtns = GetChildAutomationElements(rootWnd, automationId);
            AutomationElementInvoke(firstTimeoutBtns);
        }
        #endregion public methods
    }
}
