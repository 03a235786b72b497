namespace System.Windows.Input
{
    /// <summary>
    /// Android Patch
    /// Ties a command to the handlers that run it and tell whether it can run.
    /// </summary>
    public class CommandBinding
    {
        public CommandBinding(ICommand command, ExecutedRoutedEventHandler executed, CanExecuteRoutedEventHandler canExecute)
        {
            Command = command;
            if (executed != null) Executed += executed;
            if (canExecute != null) CanExecute += canExecute;
        }

        public ICommand Command { get; private set; }

        public event ExecutedRoutedEventHandler Executed;
        public event CanExecuteRoutedEventHandler CanExecute;

        /// <summary>
        /// Without a CanExecute handler, a binding that can run its command always can.
        /// </summary>
        internal bool QueryCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            if (CanExecute != null) CanExecute(sender, e);
            else e.CanExecute = Executed != null;
            return e.CanExecute;
        }

        internal void OnExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            if (Executed != null)
            {
                Executed(sender, e);
                e.Handled = true;
            }
        }
    }
}
