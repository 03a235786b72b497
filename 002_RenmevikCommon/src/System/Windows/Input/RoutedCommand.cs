using System.Collections.Generic;
using Renmevik.Common;
using Renmevik.Windows.Input;

namespace System.Windows.Input
{
    /// <summary>
    /// Android Patch
    /// A command that runs in the bindings of the views holding them: from the target view up
    /// through its parents, the first binding of the command that can run it handles it.
    /// </summary>
    public class RoutedCommand : ICommand
    {
        public RoutedCommand()
            : this(string.Empty, null)
        {
        }

        public RoutedCommand(string name, Type ownerType)
        {
            Name = name;
            OwnerType = ownerType;
        }

        public string Name { get; private set; }
        public Type OwnerType { get; private set; }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter, object target)
        {
            ExecutedRoutedEventArgs e = new ExecutedRoutedEventArgs(this, parameter);
            foreach (KeyValuePair<object, CommandBinding> found in FindBindings(target))
            {
                if (found.Value.QueryCanExecute(found.Key, new CanExecuteRoutedEventArgs(this, parameter)))
                {
                    found.Value.OnExecuted(found.Key, e);
                    if (e.Handled) return;
                }
            }
        }

        public bool CanExecute(object parameter, object target)
        {
            foreach (KeyValuePair<object, CommandBinding> found in FindBindings(target))
            {
                CanExecuteRoutedEventArgs e = new CanExecuteRoutedEventArgs(this, parameter);
                if (found.Value.QueryCanExecute(found.Key, e) || e.Handled) return e.CanExecute;
            }
            return false;
        }

        /// <summary>
        /// Tells the listeners to ask CanExecute again.
        /// </summary>
        public void RaiseCanExecuteChanged()
        {
            EventHandler handler = CanExecuteChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        // Without a target view there is nothing to route through.
        void ICommand.Execute(object parameter)
        {
            Execute(parameter, null);
        }

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecute(parameter, null);
        }

        /// <summary>
        /// The bindings of this command, from the nearest holder of bindings up to the root.
        /// </summary>
        IEnumerable<KeyValuePair<object, CommandBinding>> FindBindings(object target)
        {
            IVisualTreeTraveller traveller = null;
            for (object element = target; element != null; element = traveller.GetParent(element))
            {
                ICommandBindingHolder holder = element as ICommandBindingHolder;
                if (holder != null && holder.CommandBindings != null)
                {
                    foreach (CommandBinding binding in new List<CommandBinding>(holder.CommandBindings))
                    {
                        if (binding.Command == this) yield return new KeyValuePair<object, CommandBinding>(element, binding);
                    }
                }
                if (traveller == null) traveller = PlatformCommonFactorySupplier.Factory.CreateVisualTreeTraveler();
            }
        }
    }
}
