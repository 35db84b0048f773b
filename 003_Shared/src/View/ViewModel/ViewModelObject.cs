/*
 * Gives view models a name-keyed property store with change notification. NotifyPropertyChanged
 * holds the PropertyChanged subscribers and raises them, discarding any exception a handler
 * throws. ViewModelObject keeps property and command values in one lock-guarded dictionary and
 * raises PropertyChanged only when a stored value actually changes. It also counts nested
 * InternalUpdate calls so that derived classes can tell their own changes apart.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;

namespace Shared.View.ViewModel
{
    public class NotifyPropertyChanged : INotifyPropertyChanged
    {
        protected void FirePropertyChanged(string propertyName)
        {
            try
            {
                // The empty catch swallows any subscriber exception, and a subscriber that throws
                // also stops the later subscribers for that change.
                if (ch != null)
                    ch(this, new PropertyChangedEventArgs(propertyName));
            }
            catch
            {
            }
        }

        PropertyChangedEventHandler ch;
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { lock (this) ch += value; }
            remove { lock (this) ch -= value; }
        }
    }

    public class ViewModelObject : NotifyPropertyChanged
    {
        Dictionary<string, object> properties = new Dictionary<string, object>();
        int internalUpdateCount = 0;

        protected T GetValue<T>(string propertyName, T defaultValue = default(T))
        {
            lock (properties)
            {
                // A missing name returns defaultValue without storing it; a stored value of
                // another type makes the cast throw InvalidCastException.
                if (properties.ContainsKey(propertyName))
                    return (T)properties[propertyName];
                else
                    return defaultValue;
            }
        }

        protected bool SetValue<T>(string propertyName, T propertyValue)
        {
            lock (properties)
            {
                // object.Equals treats two nulls as equal and otherwise uses the value's own
                // Equals, so setting 5 over a stored 5 returns false and raises nothing.
                // PropertyChanged is raised while the lock is still held.
                if (properties.ContainsKey(propertyName) && object.Equals(properties[propertyName], propertyValue))
                    return false;
                properties[propertyName] = propertyValue;
                FirePropertyChanged(propertyName);
                return true;
            }
        }

        protected ViewModelCommand CreateCommand(string commandName, Action<object> defaultAction = null)
        {
            ViewModelCommand result = null;
            lock (properties)
            {
                // The lock is reentrant for the same thread, so the nested GetValue and SetValue
                // can take it again. Holding it across both steps means concurrent callers get one
                // shared command, and defaultAction is used only when the command is first
                // created.
                result = this.GetValue<ViewModelCommand>(commandName, result);
                if (result == null)
                {
                    result = new ViewModelCommand(defaultAction);
                    this.SetValue<ViewModelCommand>(commandName, result);
                }
            }
            return result;
        }

        protected void DeleteCommand(string commandName)
        {
            lock (properties)
            {
                if (properties.ContainsKey(commandName))
                {
                    // After removal, the next CreateCommand for this name builds a new command.
                    properties.Remove(commandName);
                }
            }
        }

        /// <summary>
        /// Returns true when changing internal properties
        /// It is usefull to know that the changes do not come from the view.
        /// </summary>
        protected bool IsInternalUpdate
        {
            get
            {
                // The counter is shared across threads, so this is also true while another thread
                // is running InternalUpdate.
                return internalUpdateCount != 0;
            }
        }

        protected void InternalUpdate(Action action)
        {
            // Nested calls stack: an inner InternalUpdate raises the count to 2, and it returns to
            // 0 only when both have finished. The finally keeps the count correct even if action
            // throws.
            Interlocked.Increment(ref internalUpdateCount);
            try
            {
                action();
            }
            finally
            {
                Interlocked.Decrement(ref internalUpdateCount);
            }
        }
    }
}
