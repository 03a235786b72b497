using System.Windows.Input;
using Renmevik.Common;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using System;
using System.ComponentModel;


namespace Renmevik.ViewModel.Presenter
{
	public abstract partial class PIMatchViewModel : PresenterItemViewModelBase, IPresenterItemMatchViewModel

	{
		private IPresenterItemMatch m_match;
		private IPresenterItemCollection m_registeredCollection;

		#region IAggregatedObject interface impl.

		public abstract IAggregatedObject Clone();

		/// <summary>
		/// Base class InitAggregate, must be called at end in inherited class Init Overrides
		/// </summary>
		/// <param name="aggregatingObject"></param>
		public virtual void InitAggregate(Object aggregatingObject)
		{
            // Handlers are detached from the old match and its collection before m_match is
            // replaced; otherwise the old objects would keep raising events into this view model.
            UnRegisterMatchPropertyChange();
            UnRegisterCollectionPropertyChange();
			// A non-match aggregating object leaves m_match null, and the register calls below
			// then attach nothing.
			m_match = aggregatingObject as IPresenterItemMatch;
			RaisePropertyChanged("PresenterItem");
			RaisePropertyChanged("Match");
			RaisePropertyChanged("ShowIsPromoted");
			RaisePropertyChanged("IsNameRetrieved");

            // Registration must follow the assignment so that the handlers go onto the new match
            // and its current parent collection.
            RegisterMatchPropertyChange();
            RegisterCollectionPropertyChange();
		}

        public IPresenterItem PresenterItem
        {
            get { return m_match; }
        }

        #endregion

		#region IPresenterItemViewModel


		public DCPReference PresentContentReference
		{
			get
			{
				if(m_match == null)
					return null;
				return m_match.ContentReference;
			}
		}


 		public override bool HasAudioComment
		{
			get
			{
				// False when the match is not annotatable or has a null or empty audio comment
				// list.
				IAnnotatableItem annotableItem = m_match as IAnnotatableItem;
				if (annotableItem != null)
					if ((annotableItem.AudioCommentList != null) && (annotableItem.AudioCommentList.Count > 0))
						return true;
					else
						return false;
				return false;
			}
		}


		public override bool HasDescription
		{
			get
			{
				// Unlike the other members, this reads m_match without a null check, so it throws
				// before InitAggregate has given a match.
				if (String.IsNullOrEmpty(m_match.Description) == false)
					return true;
				return false;
			}
		}


		#endregion

		#region AddMatchFavorite

		public System.Windows.Input.ICommand AddMatchFavoriteCommand
		{
			get { return PresenterCommands.AddMatchFavoriteCommand; }
		}

		private void AddMatchFavorite_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			AddMatchFavorite();
			e.Handled = true;
		}

		private void AddMatchFavorite_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{ e.CanExecute = CanAddMatchFavorite; }

		public void AddMatchFavorite()
		{
			// The guard repeats the CanExecute test, so a direct call offline or on an existing
			// favourite changes nothing.
			if (CanAddMatchFavorite)
			{
				// Update IsFavorite bit locally
				Match.IsFavorite = true;
				// The flag is set locally first and then persisted; the IsFavorite change
				// notification refreshes the favourite state and commands.
				Match.UpdateDB(PresenterItemPropertyEnum.IsFavorite);
			}
		}

		public bool CanAddMatchFavorite
		{
			get
			{
				// Favourites exist only in a web context; the local variant never allows adding
				// one.
				return	Match != null &&
						Match.PresenterContext != null &&
						Match.PresenterContext.IsWeb &&
						!IsMatchFavorite;
			}
		}

		#endregion


		#region RemoveMatchFavorite

		public System.Windows.Input.ICommand RemoveMatchFavoriteCommand
		{
			get { return PresenterCommands.RemoveMatchFavoriteCommand; }
		}

		private void RemoveMatchFavorite_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			RemoveMatchFavorite();
			e.Handled = true;
		}

		private void RemoveMatchFavorite_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{ e.CanExecute = CanRemoveMatchFavorite; }

		public void RemoveMatchFavorite()
		{
			if (CanRemoveMatchFavorite)
			{
				// Update IsFavorite bit locally
				Match.IsFavorite = false;
				Match.UpdateDB(PresenterItemPropertyEnum.IsFavorite);
			}
		}

		public bool CanRemoveMatchFavorite
		{
			//
			// The item is favorite and the user is online
			//
			get
			{
				return	Match != null && 
						Match.PresenterContext != null && 
						Match.PresenterContext.IsWeb &&
						IsMatchFavorite;
			}
		}

		#endregion


		#region ToggleMatchFavorite

		public System.Windows.Input.ICommand ToggleMatchFavoriteCommand
		{
			get { return PresenterCommands.ToggleMatchFavoriteCommand; }
		}

		private void ToggleMatchFavorite_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			ToggleMatchFavorite();
			e.Handled = true;
		}

		private void ToggleMatchFavorite_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{ e.CanExecute = CanToggleMatchFavorite; }

		public void ToggleMatchFavorite()
		{
			// Toggling has no favourite precondition, only a match in a web context.
			if (CanToggleMatchFavorite)
			{
				// Update IsFavorite bit locally
				Match.IsFavorite = !Match.IsFavorite;
				Match.UpdateDB(PresenterItemPropertyEnum.IsFavorite);
			}
		}

		public bool CanToggleMatchFavorite
		{
			get
			{
				return	Match != null &&
						Match.PresenterContext != null &&
						Match.PresenterContext.IsWeb;
			}
		}

		#endregion


		#region DownloadMatch


		public System.Windows.Input.ICommand DownloadMatchCommand
		{
			get { return PresenterCommands.DownloadMatchCommand; }
		}

		private void DownloadMatch_Execute(object sender, ExecutedRoutedEventArgs e)
		{
			DownloadMatch();
			e.Handled = true;
		}

		private void DownloadMatch_CanExecute(object sender, CanExecuteRoutedEventArgs e)
		{ e.CanExecute = CanDownloadMatch; }

		/// <summary>
		/// Loads the whole match (its document and scenes) from where the model keeps it.
		/// </summary>
		public void DownloadMatch()
		{
			if (CanDownloadMatch)
				m_match.LoadMatch();
		}

		public bool CanDownloadMatch
		{
			get
			{
				bool downloadMatch = false;
				// With no match aggregated there is no parent collection, so the answer is false.
				IPresenterItemCollection parentCollection = m_match != null ? m_match.ParentCollection : null;
				
                if (parentCollection != null)
				{
					// Download rights come only from the parent collection's user bond; with no
					// collection or no bond the answer is false.
					UserCollectionRights collectionBond = m_match.ParentCollection.UserCollectionBond;
					if (collectionBond != null)
						downloadMatch = collectionBond.CanDownload;
				}

				return downloadMatch;
			}
		}

		#endregion


		#region Properties

		public abstract bool CanEditMatch
		{
			get;
		}

		public abstract bool CanDeleteMatch
		{
			get;
		}

		public IPresenterItemMatch Match
		{
			get { return m_match; }
		}

		public bool ShowIsPromoted
		{
			get
			{
				if (Match == null)
					return false;
				// Promotion is hidden in embedded contexts; PresenterContext is not null-checked
				// here, unlike the favourite checks.
				if (Match.PresenterContext.IsEmbedded)
					return false;
				return Match.IsPromoted;
			}
		}

		/// <summary>
		/// Boolean that tells wether the name of the match was retrieved
		/// </summary>
		public bool IsNameRetrieved
		{
			get { return Match != null && Match.Name != null; }
		}

		/// <summary>
		/// Boolean that tells wether this is a favorite match
		/// </summary>
		public bool IsMatchFavorite
		{
			get
			{
				// Outside a web context this is false even when the match itself is flagged as
				// favourite.
				return	Match != null &&
						Match.PresenterContext != null &&
						Match.PresenterContext.IsWeb &&
						Match.IsFavorite;
			}
		}

		/// <summary>
		/// Tell wether the Match is locked
		/// </summary>
		public bool IsLocked
		{
			get { return Match != null && Match.IsLocked; }
		}

		#endregion


		#region Change objects registration

		protected void UnRegisterMatchPropertyChange()
		{
			// Get notified when the aggregating object's values change
			if (m_match != null)
				m_match.PropertyChanged -= Match_PropertyChanged;
		}

		protected void RegisterMatchPropertyChange()
		{
			// Get notified when the aggregating object's values change
			if (m_match != null)
				m_match.PropertyChanged += Match_PropertyChanged;
		}

		private void Match_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// Each model property is mapped to the derived view model properties that depend on
			// it, so bindings refresh without rereading everything.
			if (BindableObject.IsProperty(sender, e, "IsPromoted"))
				RaisePropertyChanged("ShowIsPromoted");
			else if (BindableObject.IsProperty(sender, e, "Name"))
				RaisePropertyChanged("IsNameRetrieved");
            else if (BindableObject.IsProperty(sender, e, "Description"))
                RaisePropertyChanged("HasDescription");
            else if (BindableObject.IsProperty(sender, e, "IsFavorite"))
			{
				// The Toggle command is not refreshed here because its CanExecute does not depend
				// on IsFavorite.
				RaisePropertyChanged("IsMatchFavorite");
				RaisePropertyChanged("CanAddMatchFavorite");
				RaisePropertyChanged("CanRemoveMatchFavorite");

				RaiseCanExecuteChanged(AddMatchFavoriteCommand);
				RaiseCanExecuteChanged(RemoveMatchFavoriteCommand);
			}
            else if (BindableObject.IsProperty(sender, e, "Parent"))
			{
                //When the session is local, a new collection is created each time the match is aggregated.
                //The offline collection is not created in the aggregating object, but rather in a private part.
                //Nothing changes in the shared part.
                //For this reason, we need to keep track of those property changes
				UnRegisterCollectionPropertyChange();
				RegisterCollectionPropertyChange();
				// A new parent can change the collection rights behind download, edit and delete.
				RaisePropertyChanged("CanDownloadMatch");
                RaisePropertyChanged("CanEditMatch");
                RaisePropertyChanged("CanDeleteMatch");
				RaiseCanExecuteChanged(DownloadMatchCommand);
			}
            else if (BindableObject.IsProperty(sender, e, "IsLocked"))
            {
                RaisePropertyChanged("IsLocked");
            }
		}

        /// <summary>
        /// Unhooks from the collection that was registered, even if the match's parent
        /// changed since registration.
        /// </summary>
        protected void UnRegisterCollectionPropertyChange()
        {
            // Get notified when the aggregating object's values change
            if (m_registeredCollection != null)
                m_registeredCollection.PropertyChanged -= ParentCollection_PropertyChanged;
            m_registeredCollection = null;
        }

        protected void RegisterCollectionPropertyChange()
        {
            // Get notified when the aggregating object's values change
            if (m_match != null) if(m_match.ParentCollection != null)
            {
                m_registeredCollection = m_match.ParentCollection;
                m_registeredCollection.PropertyChanged += ParentCollection_PropertyChanged;
            }
        }

        private void ParentCollection_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The user bond holds the rights, so its replacement re-evaluates download, edit and
            // delete.
            if (BindableObject.IsProperty(sender, e, "UserCollectionBond"))
            {
                RaisePropertyChanged("CanDownloadMatch");
                RaisePropertyChanged("CanEditMatch");
                RaisePropertyChanged("CanDeleteMatch");
                RaiseCanExecuteChanged(DownloadMatchCommand);
            }
        }
        #endregion


        #region Local commands binding

        /// <summary>
        /// Binds each command to this instance's handlers; it runs once from the constructor.
        /// </summary>
        private void InitCommandBindings()
		{
			//
			// Add favorite
			//
			AddLocalCommandBinding(
				AddMatchFavoriteCommand,
				AddMatchFavorite_Execute,
				AddMatchFavorite_CanExecute);

			//
			// Remove favorite
			//
			AddLocalCommandBinding(
				RemoveMatchFavoriteCommand,
				RemoveMatchFavorite_Execute,
				RemoveMatchFavorite_CanExecute);

			//
			// Toggle favorite
			//
			AddLocalCommandBinding(
				ToggleMatchFavoriteCommand,
				ToggleMatchFavorite_Execute,
				ToggleMatchFavorite_CanExecute);

			//
			// Download match
			//
			AddLocalCommandBinding(
				DownloadMatchCommand,
				DownloadMatch_Execute,
				DownloadMatch_CanExecute);
		}

        #endregion
        public PIMatchViewModel():base()
        {
            InitCommandBindings();
        }
    }
}
