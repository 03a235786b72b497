using System;
using System.ComponentModel;
using Renmevik.Windows.Input;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// The view model of a screen; the screen activates it while shown and binds its commands.
	/// </summary>
	public interface IMainViewModel : INotifyPropertyChanged, IDisposable, ICommandBinding
	{
		bool IsActive { get; }
		void Activate(bool isActive);
	}
}
