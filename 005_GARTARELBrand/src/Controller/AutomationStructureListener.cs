using System;
using System.Windows.Automation;
using System.Windows;


namespace GARTARELBrand.Controller
{
    /// <summary>
    /// Automation Structure Listener.
    /// Search a specify automation element base on its id and listen whether it was generated.
    /// </summary>
    public class AutomationStructureListener
    {
        private readonly IntPtr _rootWnd;
        private readonly string _checkElementId;
        private readonly AutomationElement _rootElem;
        private AutomationElement _checkElement;

        /// <summary>
        /// Construct a invoke handler.
        /// </summary>
        /// <param name="root">The root window to locate the specify automation element.</param>
        /// <param name="checkElementId">The automation element to listen the invoke event.</param>
        public AutomationStructureListener(IntPtr root, string checkElementId)
        {
            _rootWnd = root;
            _rootElem = AutomationHelper.GetAutomationElementByHandle(_rootWnd);
            _checkElementId = checkElementId;
        }

        /// <summary>
        /// Subscribe the structure event of the specify window
        /// </summary>
        public void Subscribe()
        {
            // Nothing is subscribed when no id was given, or when the element has already been
            // seen.
            if (!string.IsNullOrEmpty(_checkElementId) && _checkElement == null)
            {
                // Subtree scope reports changes to the root window and all of its descendants.
                Automation.AddStructureChangedEventHandler(
                    _rootElem,
                    TreeScope.Subtree,
                    OnStructureChanged);
            }
        }

        /// <summary>
        /// Checked element was added event.
        /// </summary>
        public event EventHandler<AutomationAddedEventArgs> ElementAdded;

        /// <summary>
        /// Event handler of structure changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnStructureChanged(object sender, StructureChangedEventArgs e)
        {
            AutomationElement element;
            string elementId;
            try
            {
                // Reading Current can throw once the element has already gone away. Such events
                // are dropped.
                element = sender as AutomationElement;
                elementId = element != null ? element.Current.AutomationId : null;
            }
            catch (ElementNotAvailableException)
            {
                return;
            }
            if (element == null) return;
            // The sender's id is compared case-sensitively here, unlike the case-insensitive
            // search used for reorders.
            if (e.StructureChangeType == StructureChangeType.ChildAdded)
            {
                // search target element
                if (_checkElementId.Equals(elementId))
                {
                    // Remembering the element lets a later ChildrenReordered event tell a new
                    // appearance from one that was already reported.
                    _checkElement = element;
                    //Trigger ElementAdded Event if exist
                    if (ElementAdded != null)
                        ElementAdded(this, new AutomationAddedEventArgs(_rootWnd, _checkElementId));

                }
            }
            else if (e.StructureChangeType == StructureChangeType.ChildRemoved)
            {
                if (_checkElementId.Equals(elementId))
                {
                    _checkElement = null;
                }
            }
            else if (e.StructureChangeType == StructureChangeType.ChildrenReordered)
            {
                // This records whether the element was known before the rescan. ElementAdded fires
                // only when it goes from absent to present, so a reorder never reports it twice.
                bool originExit = (_checkElement != null);
                // re-get to check the element still exist.
                _checkElement = AutomationHelper.GetFirstChildAutomationElement(_rootElem, _checkElementId);

                if (_checkElement != null && !originExit)
                {
                    if (ElementAdded != null)
                        ElementAdded(this, new AutomationAddedEventArgs(_rootWnd, _checkElementId));
                }
            }
        }
    }
}
