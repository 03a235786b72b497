/*
 * Declares a module's view model lifecycle: creating it, binding it to the view, handling its
 * property changes and disposing it.
 */
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base
{
  public interface IModule
  {
    IMainViewModel CreateViewModel();
    void ViewModelToView();
    void OnViewModelPropertyChanged( object sender, System.ComponentModel.PropertyChangedEventArgs e );
    void DisposeViewModel();
    bool AutoDisposeViewModel { get; }
  }
}
