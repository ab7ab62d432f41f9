using System;
using System.Linq;
using System.Windows.Input;

namespace RLProject1
{
    /// <summary>
    /// This is an implementation of the ICommand-Interface as explained in
    /// "http://stackoverflow.com/questions/1468791/what-is-a-boolean-field-data-binding-to-a-command-property-in-wpf/1468930#1468930".
    /// </summary>
    class RelayCommand : ICommand
    {
        #region Members for Implementation

        private Action<object> _execute; // Stores the executable, which will be called when Execute() is called. Will be set in constructor.
        private Predicate<object> _canExecute; // Stores the boolean predicate, which defines whether the executable can be executed or not. Will be set in constructor.

        #endregion

        #region Construction

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="execute">The action, which will be executed, when Execute() is called</param>
        public RelayCommand(Action<object> execute) : this(execute, null) {}

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="execute">The action, which will be executed, when Execute() is called.</param>
        /// <param name="canExecute">The predicate which defines the executability of the executable. If it is null,
        /// the executable will be able to be executed at any time.</param>
        public RelayCommand(Action<object> execute, Predicate<object> canExecute)
        {
            // A command without an action has nothing to run, so this is rejected here and Execute
            // needs no null check of its own.
            if (execute == null)
            {
                throw new ArgumentNullException("execute");
            }
            _execute = execute;
            // A null predicate is stored as is; CanExecute then always reports true.
            _canExecute = canExecute;
        }

        #endregion

        #region ICommand Members

        /// <summary>
        /// Test whether the executable can be executed at the moment by calling the predicate (if any was set).
        /// Calls to this method usually happens independently from calls to Execute().
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public bool CanExecute(object parameter)
        {
            return _canExecute == null ? true : _canExecute(parameter);
        }
        /// <summary>
        /// Occurres, when the executability has changed. Would usually be triggered by the ICommandSource to
        /// make the UI-binding react on executability state changes.
        /// CommandManager.RequerySuggested is the global notification that this issue has occured.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Handlers are forwarded to CommandManager.RequerySuggested, so WPF re-queries
            // CanExecute on its own triggers such as input or focus changes. This class never
            // raises the event itself. The CommandManager keeps only weak references to these
            // handlers, so a subscriber must hold its own reference to the delegate.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }
        /// <summary>
        /// Executes the action which was set as the "executable" in the constructor.
        /// </summary>
        public void Execute(object parameter)
        {
            // The action runs without consulting the predicate; checking CanExecute first is left
            // to the caller.
            _execute(parameter);
        }

        #endregion
    }
}
