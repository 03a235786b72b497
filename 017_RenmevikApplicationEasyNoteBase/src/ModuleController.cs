/*
 * Ties a module to its main view model and to a command binding collection for the lifetime of a
 * view. The expected order of calls starts with CreateViewModelBinding, which asks the module for
 * a view model and binds the commands of the application and main view models into the collection.
 * ActivateViewModelBinding then hooks the module to the view model's PropertyChanged and pushes
 * data to the view. DestroyViewModelBinding unbinds the commands and, when the module asks for it,
 * deactivates and disposes the view model. The module and the collection are held only through
 * weak references.
 */
using Renmevik.ViewModel;
using Renmevik.Windows.Input;
using System;
using System.Windows.Input;

namespace Renmevik.Application.EasyNote.Base
{
    public class ModuleController
    {
        #region Constructor

        /// ------------------------------------------------------
        public ModuleController(IModule module, CommandBindingCollection commandBindingCollection)
        {
            // Weak references let the module and the collection be garbage collected even while
            // this controller is still reachable; the getters below then return null.
            m_moduleWeakRef               = new WeakReference<IModule>(module);
            m_commandBindingCollectionWeakRef = new WeakReference<CommandBindingCollection>(commandBindingCollection);
        }

        #endregion
        #region Properties

        /// ------------------------------------------------------
        public IMainViewModel MainViewModel { get; set; }

        /// ------------------------------------------------------
        public IApplicationViewModel ApplicationViewModel { get; set; }

        /// ------------------------------------------------------
        public CommandBindingCollection CommandBindingCollection
        {
            get
            {
                CommandBindingCollection commandBindingCollection = null;
                // Returns null both when no reference was stored and when the target has already
                // been collected.
                if (m_commandBindingCollectionWeakRef != null && m_commandBindingCollectionWeakRef.TryGetTarget(out commandBindingCollection))
                {
                    return commandBindingCollection;
                }
                return null;
            }
        }

        /// ------------------------------------------------------
        public IModule Module
        {
            get
            {
                IModule module = null;
                if (m_moduleWeakRef != null && m_moduleWeakRef.TryGetTarget(out module))
                {
                    return module;
                }
                return null;
            }
        }

        #endregion
        #region Command binding

        /// ------------------------------------------------------
        public void BindCommands()
        {
            // Application commands are bound before the main view model's. Either provider is
            // skipped when null, so this can run before a view model exists.
            ICommandBinding commandBindingListProvider = this.ApplicationViewModel;
            if (commandBindingListProvider != null) BindCommands(commandBindingListProvider);
            if (MainViewModel != null) BindCommands(MainViewModel);
        }

        /// ------------------------------------------------------
        public void UnBindCommands()
        {
            // Mirrors BindCommands, so each provider removes from the collection what it added.
            ICommandBinding commandBindingListProvider = this.ApplicationViewModel;
            if (commandBindingListProvider != null) UnBindCommands(commandBindingListProvider);
            if (MainViewModel != null) UnBindCommands(MainViewModel);
        }

        /// ------------------------------------------------------
        public void BindCommands(ICommandBinding commandBindingListProvider)
        {
            if (commandBindingListProvider != null)
            {
                // The provider's global and local command lists both go into the same collection.
                commandBindingListProvider.AddGlobalCommandsTo(CommandBindingCollection);
                commandBindingListProvider.AddLocalCommandsTo(CommandBindingCollection);
            }
        }

        /// ------------------------------------------------------
        private void UnBindCommands(ICommandBinding commandBindingListProvider)
        {
            if (commandBindingListProvider != null)
            {
                commandBindingListProvider.RemoveGlobalCommandsFrom(CommandBindingCollection);
                commandBindingListProvider.RemoveLocalCommandsFrom(CommandBindingCollection);
            }
        }

        #endregion
        #region View Model Binding

        /// ------------------------------------------------------
        private void ActivateMainViewModel()
        {
            // Add binding.
            if (MainViewModel != null && !MainViewModel.IsActive)
            {
                // The IsActive guard keeps this handler from being subscribed twice. The view is
                // filled from the view model before the view model is marked active.
                MainViewModel.PropertyChanged += Module.OnViewModelPropertyChanged;
                Module.ViewModelToView();
                MainViewModel.Activate(true);
            }
        }

        /// ------------------------------------------------------
        public void CreateViewModelBinding()
        {
            // Replaces any earlier view model reference, and the commands are bound right after so
            // the new view model's bindings land in the collection.
            MainViewModel = Module.CreateViewModel();
            BindCommands();
        }

        /// ------------------------------------------------------
        public void ActivateViewModelBinding()
        {
            if (MainViewModel != null && !MainViewModel.IsActive)
            {
                ActivateMainViewModel();
            }
        }

        /// ------------------------------------------------------
        public void DestroyViewModelBinding()
        {
            UnBindCommands();
            // When the module keeps its view model, the commands are still unbound, but the view
            // model stays active and subscribed.
            if (Module.AutoDisposeViewModel)
            {
                DeactivateMainViewModel();
                Module.DisposeViewModel();
            }
        }

        /// ------------------------------------------------------
        private void DeactivateMainViewModel()
        {
            // Deactivate main view model.
            if (MainViewModel != null && MainViewModel.IsActive)
            {
                // Marks the view model inactive first and then removes the handler, reversing the
                // activation order.
                MainViewModel.Activate(false);

                // Remove binding.
                MainViewModel.PropertyChanged -= Module.OnViewModelPropertyChanged;
            }
        }

        #endregion
        #region Members

        public WeakReference<IModule> m_moduleWeakRef = null;

        public WeakReference<CommandBindingCollection> m_commandBindingCollectionWeakRef = null;

        #endregion
    }
}
