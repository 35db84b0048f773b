/*
 * Defines a notification control whose Subject text and NotificationType are WPF dependency
 * properties, so they can be bound and styled. It raises the OnClose event when the user releases
 * the right mouse button over it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Shared.Logger;
using GARTAREL.Controller;
using Shared.Events;

namespace GARTAREL.View.Warning
{
   public partial class Notification : UserControl, IComponentConnector
    {
        /// <summary>
        /// Backing delegate for OnClose. The accessors combine and remove handlers under
        /// MethodImplOptions.Synchronized, which locks on the instance, so concurrent subscriptions
        /// do not overwrite each other.
        /// </summary>
        private EventHandler closeHandler;
        public event EventHandler OnClose
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                closeHandler = (EventHandler)Delegate.Combine(closeHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                closeHandler = (EventHandler)Delegate.Remove(closeHandler, value);
            }
        }
        /// <summary>
        /// Category string passed to the logger for entries from this control.
        /// </summary>
        private readonly string _category = "GARTAREL.View.Warning.Notification";

        public static readonly DependencyProperty SubjectProperty
            = DependencyProperty.Register(
            "Subject",
            typeof(string),
            typeof(Notification),
            new PropertyMetadata(""));

        public String Subject
        {
            get { return (String)GetValue(SubjectProperty); }
            // WPF bindings and styles set the value through SubjectProperty directly and bypass
            // this setter, so the log entry appears only when Subject is assigned from code.
            set
            {
                SetValue(SubjectProperty, value);
                Logger.Info(_category, "Setting Subject to: "+value);
            }
        }

        /// <summary>
        /// Defaults to NotificationType.None until a value is assigned.
        /// </summary>
        public static readonly DependencyProperty TypeProperty
            = DependencyProperty.Register(
            "Type",
            typeof(Shared.Model.NotificationType),
            typeof(Notification),
            new PropertyMetadata((Shared.Model.NotificationType)Shared.Model.NotificationType.None));

        public Shared.Model.NotificationType Type
        {
            get { return (Shared.Model.NotificationType)GetValue(TypeProperty); }
            set
            {
                SetValue(TypeProperty, value);
            }
        }

        public Notification()
        {
            InitializeComponent();
        }
        private void OnMouseRightButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Passes the control itself as the sender to the OnClose subscribers.
            closeHandler.fire(this);
        }        
    }
}
