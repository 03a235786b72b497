using System.Collections.Generic;
using System.Windows.Input;
using Renmevik.Common;
using Renmevik.Windows.Input;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// Base of the view models: property notifications, the command bindings the view model offers
	/// (global ones, kept while the module lives, and local ones, kept while it is active) and the
	/// system user-interface handler the application installs for all of them.
	/// </summary>
	public abstract class ViewModelBase : BindableObject, IViewModelBase, ICommandBinding
	{
		static ISystemUIHandler g_systemUIHandler;

		private readonly List<CommandBinding> m_globalCommandBindings = new List<CommandBinding>();
		private readonly List<CommandBinding> m_localCommandBindings = new List<CommandBinding>();
		private bool m_isFrozen;

		public static ISystemUIHandler SystemUIHandlerStatic
		{
			get { return g_systemUIHandler; }
			set { g_systemUIHandler = value; }
		}

		protected ISystemUIHandler SystemUIHandler
		{
			get { return g_systemUIHandler; }
		}

		/// <summary>
		/// True while a freeze context keeps the user interface from acting.
		/// </summary>
		public bool IsFrozen
		{
			get { return m_isFrozen; }
			protected set
			{
				m_isFrozen = value;
				RaisePropertyChanged("IsFrozen");
			}
		}

		protected void AddGlobalCommandBinding(ICommand command, ExecutedRoutedEventHandler execute, CanExecuteRoutedEventHandler canExecute)
		{
			m_globalCommandBindings.Add(new CommandBinding(command, execute, canExecute));
		}

		protected void AddLocalCommandBinding(ICommand command, ExecutedRoutedEventHandler execute, CanExecuteRoutedEventHandler canExecute)
		{
			m_localCommandBindings.Add(new CommandBinding(command, execute, canExecute));
		}

		/// <summary>
		/// Asks the command's listeners to query CanExecute again.
		/// </summary>
		protected void RaiseCanExecuteChanged(ICommand command)
		{
			RoutedCommand routedCommand = command as RoutedCommand;
			if (routedCommand != null) routedCommand.RaiseCanExecuteChanged();
		}

		#region ICommandBinding

		public void AddGlobalCommandsTo(CommandBindingCollection commandBindings)
		{
			AddTo(m_globalCommandBindings, commandBindings);
		}

		public void AddLocalCommandsTo(CommandBindingCollection commandBindings)
		{
			AddTo(m_localCommandBindings, commandBindings);
		}

		public void RemoveGlobalCommandsFrom(CommandBindingCollection commandBindings)
		{
			RemoveFrom(m_globalCommandBindings, commandBindings);
		}

		public void RemoveLocalCommandsFrom(CommandBindingCollection commandBindings)
		{
			RemoveFrom(m_localCommandBindings, commandBindings);
		}

		static void AddTo(List<CommandBinding> bindings, CommandBindingCollection commandBindings)
		{
			if (commandBindings == null) return;
			foreach (CommandBinding binding in bindings)
			{
				if (!commandBindings.Contains(binding)) commandBindings.Add(binding);
			}
		}

		static void RemoveFrom(List<CommandBinding> bindings, CommandBindingCollection commandBindings)
		{
			if (commandBindings == null) return;
			foreach (CommandBinding binding in bindings)
			{
				commandBindings.Remove(binding);
			}
		}

		#endregion
	}
}
