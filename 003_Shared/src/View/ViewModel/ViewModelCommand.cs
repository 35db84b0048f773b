/*
 * Command for view-model bindings that runs one action, with optional hooks before and after it.
 * Whether it can execute depends only on IsEnabled. IsEnabled starts false and raises both
 * PropertyChanged and CanExecuteChanged when it changes.
 */
using System;
using System.Windows.Input;

namespace Shared.View.ViewModel
{

    public class ViewModelCommand : NotifyPropertyChanged, ICommand
    {
        private bool isEnabled;
        private Action<object> action;

        public ViewModelCommand(Action<object> action)
        {
            this.action = action;
        }

        /// <summary>
        /// 设置为true则标记command为可执行。
        /// 当该值改变时，事件CanExecuteChanged将会触发。
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                // Setting the same value raises nothing; on a change, PropertyChanged fires before
                // CanExecuteChanged.
                if (isEnabled != value)
                {
                    isEnabled = value;
                    FirePropertyChanged("IsEnabled");
                    if (CanExecuteChanged != null)
                    {
                        CanExecuteChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// 在处理函数执行前执行的action
        /// </summary>
        public event Action PreExecute;

        /// <summary>
        /// 在处理函数执行完成后执行的action
        /// </summary>
        public event Action PostExecute;

        public bool CanExecute(object parameter)
        {
            return IsEnabled;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Does not check CanExecute itself. Runs PreExecute, then the action, then PostExecute; if
        /// the action throws, PostExecute does not run.
        /// </summary>
        public void Execute(object parameter)
        {
            if (PreExecute != null)
            {
                PreExecute();
            }

            if (action != null)
            {
                action(parameter);
            }

            if (PostExecute != null)
            {
                PostExecute();
            }
        }
    }
}
