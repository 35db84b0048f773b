/*
 * Runs UI setter delegates and turns their failures into feedback: validation failures mark the
 * input controls involved, controller failures show a coded warning, and anything else is logged.
 * The caller passes an ErrorsContainer and a ControlsHighlighter that maps parameter names to
 * registered controls. SafeControllerSetter clears old highlights, runs the setter, and on an
 * ArgumentException reads the container's entries to highlight the matching controls. The other
 * ProcessErrors overload instead builds one localized message from the same container and shows it
 * in a modal warning.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GARTAREL.Properties;
using Shared.Logger;
using Shared.Model.Common;

namespace GARTAREL.Controller.Manager
{
    class ErrorManager
    {
        public delegate void SetterDelegat();

        /// <summary>
        /// Returns true only when the setter finishes without throwing. Highlights from the
        /// previous attempt are cleared first, so after a failed call only the parameters named in
        /// errorsContainer stay marked; a null or empty container leaves everything unmarked.
        /// </summary>
        public static bool SafeControllerSetter(SetterDelegat setter, ErrorsContainer errorsContainer, ControlsHighlighter controlsHighlighter)
        {
            controlsHighlighter.CancelHighlight();
            try
            {
                setter();
            }
            catch (System.ArgumentException)
            {
                ProcessErrors(errorsContainer, controlsHighlighter);
                return false;
            }
            catch (ControllerException ex)
            {
                WarningManager.ShowWarning(ex.ErrorCode);
                Shared.Logger.Logger.Error(setter.Target, ex);
                return false;
            }
            catch(Exception ex)
            {
                // A wrapped ArgumentException gets the same highlighting as a direct one. Other
                // exceptions are only logged against the delegate's target object, and no message
                // is shown.
                if (ex.InnerException is System.ArgumentException)
                {
                    ProcessErrors(errorsContainer, controlsHighlighter);
                }
                else
                {
                    Shared.Logger.Logger.Error(setter.Target, ex);
                }
                return false;
            }
            return true;
        }
        
        internal static bool ProcessErrors(Shared.Model.Common.ErrorsContainer errorsContainer, ControlsHighlighter controlsHighlighter)
        {
            if (null != errorsContainer && !errorsContainer.IsEmpty)
            {
                foreach (var item in errorsContainer.Errors)
                {
                    controlsHighlighter.Highlight(item.ParameterName);
                }
                return true;
            }
            return false;
        }

        internal static bool ProcessErrors(ErrorsContainer errorsContainer, Window parent)
        {
            if (null != errorsContainer && !errorsContainer.IsEmpty)
            {
                StringBuilder errorDescription = new StringBuilder();
                string method = errorsContainer.Method;
                foreach (var entity in errorsContainer.Errors)
                {
                    string errorFormat = Resources.ResourceManager.GetString("ErrorFormat_" + entity.ErrorCode) ?? (entity.ErrorCode + " {0}");
                    string paramName = Resources.ResourceManager.GetString("ErrorParam_" + method + "_" + entity.ParameterName) ?? entity.ParameterName;
                    errorDescription.AppendFormat(errorFormat, paramName);
                    errorDescription.AppendLine();
                }

                WarningManager.ShowModalWarning(errorDescription.ToString(), parent);
                return true;
            }
            return false;
        }

        public class ControlsHighlighter
        {
            internal readonly Window ParentWindow;
            /// <summary>
            /// Keyed by parameter name; SortedList.Add throws ArgumentException when the same name
            /// is registered twice.
            /// </summary>
            private readonly System.Collections.Generic.SortedList<string, HLControl> Controls = new System.Collections.Generic.SortedList<string, HLControl>();

            public ControlsHighlighter(Window parent)
            {
                if (null == parent)
                {
                    Shared.Logger.Logger.Error(this, "Parent is not defined");
                }
                ParentWindow = parent;
            }

            public void Add(string paramName, Control control)
            {
                Controls.Add(paramName, new HLControl(control));
            }

            public void Reset()
            {
                CancelHighlight();
                Controls.Clear();
            }

            public bool Highlight(string paramName)
            {
                HLControl control;
                // HLControl is a struct, so TryGetValue yields a copy. The PrevBrush saved inside
                // Highlight stays on that copy, and the stored entry keeps the background captured
                // in Add, which is what Restore puts back.
                if (Controls.TryGetValue(paramName, out control))
                {
                    control.Highlight(Brushes.PaleVioletRed);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Restores every registered control to its stored background, whether it was
            /// highlighted or not.
            /// </summary>
            public void CancelHighlight()
            {
                foreach (var pair in Controls)
                {
                    pair.Value.Restore();
                }
            }

            private struct HLControl
            {
                internal Brush PrevBrush;
                internal readonly Control Control;
                internal HLControl(Control control)
                {
                    Control = control;
                    PrevBrush = control.Background;
                }

                internal void Highlight(Brush newBrush)
                {
                    if (null != Control && null != newBrush)
                    {
                        PrevBrush = Control.Background;
                        Control.Background = newBrush;
                    }
                }

                internal void Restore()
                {
                    if (null != Control)
                    {
                        Control.Background = PrevBrush;
                    }
                }
            }
        }
    }
}
