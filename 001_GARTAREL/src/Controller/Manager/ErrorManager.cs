/*
 * Runs controller setters with uniform error handling and marks invalid input on screen.
 * SafeControllerSetter first restores every highlighted control, then invokes the delegate. An
 * ArgumentException, thrown directly or carried as the inner exception, makes ProcessErrors
 * highlight the controls registered under each failing parameter name. A ControllerException shows
 * a warning for its code and is logged, and any other exception is only logged.
 * ControlsHighlighter must be filled with Add before errors arrive, because highlighting finds
 * controls by parameter name. The second ProcessErrors overload instead builds a localized
 * multi-line message from the container and shows it modally over a window.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Shared.Model.Common;
using Shared.Logger;
using GARTAREL.Extension;

namespace GARTAREL.Controller.Manager
{
    class ErrorManager
    {
        /// <summary>
        /// Parameterless action whose exceptions SafeControllerSetter turns into a false result.
        /// </summary>
        public delegate void SetterDelegat();

        /// <summary>
        /// Обработка ошибок при установке значений в контроллере
        /// Удобна тем, что дает не писать везде try/catch, а лишь обернуть функцию в данный метод и передать в него делегат
        /// </summary>
        public static bool SafeControllerSetter(SetterDelegat setter, ErrorsContainer errorsContainer, ControlsHighlighter controlsHighlighter)
        {
            // Clears marks left by an earlier attempt, so only parameters failing in this call
            // stay highlighted.
            controlsHighlighter.CancelHighlight();
            try
            {
                setter();
            }
            catch (System.ArgumentException)
            {
                // Relies on errorsContainer already holding the failures; if it is null or empty,
                // nothing is highlighted and the user sees no message.
                ProcessErrors(errorsContainer, controlsHighlighter);
                return false;
            }
            catch (ControllerException ex)
            {
                WarningManager.ShowWarning(ex.ErrorCode);
                Logger.Error(setter.Target, ex);
                return false;
            }
            catch(Exception ex)
            {
                // An exception wrapping an ArgumentException is treated like a direct one; any
                // other unexpected exception is logged without a warning.
                if((ex as Exception).InnerException is ArgumentException)
                {
                    ProcessErrors(errorsContainer, controlsHighlighter);
                }
                else
                {
                    Logger.Error(setter.Target, ex);
                } 
                return false;
            }
            // True only when the setter returned without throwing.
            return true;
        }
        
        public class ControlsHighlighter
        {
            /// <summary>
            /// Pairs a control with the background to put back; PrevBrush is taken from the control
            /// when it is added.
            /// </summary>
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
                    if (Control != null && newBrush != null)
                    {
                        PrevBrush = Control.Background;
                        Control.Background = newBrush;
                    }
                }
                internal void Restore()
                {
                    if (Control != null)
                    {
                        Control.Background = PrevBrush;
                    }
                }
            }
            /// <summary>
            /// Keyed by parameter name; SortedList.Add throws on a duplicate or null name, so each
            /// name can be registered once until Reset.
            /// </summary>
            private readonly SortedList<string, HLControl> Controls = new SortedList<string, HLControl>();
            internal readonly Window ParentWindow;
            public ControlsHighlighter(Window parent)
            {
                // A null parent is only logged and construction continues.
                if (parent == null)
                {
                    Logger.Error(this, "Parent is not defined");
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
                // Backgrounds are restored before the entries are dropped; otherwise the controls
                // would keep the highlight colour.
                Controls.Clear();
            }

            /// <summary>
            /// Выделить контрол по тегу
            /// </summary>
            public bool Highlight(string paramName)
            {
                HLControl hlControl;
                // Names that were never added return false and change nothing.
                if (Controls.TryGetValue(paramName, out hlControl))
                {
                    hlControl.Highlight(Brushes.PaleVioletRed);
                    return true;
                }
                return false;
            }

            /// <summary>
            /// Вернуть исходный цвет для всех выделенных контролов
            /// </summary>
            public void CancelHighlight()
            {
                foreach (var kv in Controls)
                {
                    kv.Value.Restore();
                }
            }
        }

        /// <summary>
        /// Обработка и отображение контроллером ошибок показа контрола
        /// </summary>
        internal static bool ProcessErrors(ErrorsContainer errorsContainer, ControlsHighlighter controlsHighlighter)
        {
            if (errorsContainer == null || errorsContainer.IsEmpty)
            {
                return false;
            }
            foreach (var error in errorsContainer.Errors)
            {

                // Each error's ParameterName is looked up in the highlighter; errors without a
                // registered control are skipped silently.
                controlsHighlighter.Highlight(error.ParameterName);
            }
            return true;
        }

        internal static bool ProcessErrors(ErrorsContainer errorsContainer, Window parent)
        {
            if (errorsContainer == null || errorsContainer.IsEmpty)
            {
                return false;
            }
            StringBuilder builder = new StringBuilder();
            string method = errorsContainer.Method;
            foreach (var error in errorsContainer.Errors)
            {
                // Format key is "ErrorFormat_" plus the code; with no resource, the fallback turns
                // each line into the code, a space and the parameter text.
                string format = Properties.Resources.ResourceManager.GetString("ErrorFormat_" + error.ErrorCode) ?? (error.ErrorCode + " {0}");
                // Parameter text is looked up per method, as "ErrorParam_" + method + "_" + name,
                // so the same parameter can read differently in different calls.
                string param = Properties.Resources.ResourceManager.GetString("ErrorParam_" + method + "_" + error.ParameterName) ?? error.ParameterName;
                builder.AppendFormat(format, param);
                builder.AppendLine();
            }
            WarningManager.ShowModalWarning(builder.ToString(), parent);
            return true;
        }

    }
}
