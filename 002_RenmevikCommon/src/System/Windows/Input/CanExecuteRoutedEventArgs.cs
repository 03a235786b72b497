namespace System.Windows.Input
{
    /// <summary>
    /// Android Patch
    /// The command being queried and its parameter; a handler sets CanExecute.
    /// </summary>
    public sealed class CanExecuteRoutedEventArgs : EventArgs
    {
        public CanExecuteRoutedEventArgs(ICommand command, object parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        public ICommand Command { get; private set; }
        public object Parameter { get; private set; }
        public bool CanExecute { get; set; }
        public bool Handled { get; set; }
    }
}
