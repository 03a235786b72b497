namespace System.Windows.Input
{
    /// <summary>
    /// Android Patch
    /// The command being run and its parameter; a handler sets Handled to stop the routing.
    /// </summary>
    public sealed class ExecutedRoutedEventArgs : EventArgs
    {
        public ExecutedRoutedEventArgs(ICommand command, object parameter)
        {
            Command = command;
            Parameter = parameter;
        }

        public ICommand Command { get; private set; }
        public object Parameter { get; private set; }
        public bool Handled { get; set; }
    }
}
