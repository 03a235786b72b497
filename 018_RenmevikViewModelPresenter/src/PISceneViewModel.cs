using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using System;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// Scene wrapper with no commands; scenes start expanded.
	/// </summary>
	public class PISceneViewModel : PresenterItemViewModelBase, IPresenterItemSceneViewModel
	{
		private IPresenterItemScene m_scene;

		public PISceneViewModel() : base()
		{
			IsExpanded = true;

			InitCommandBindings();
		}

		#region IAggregatedObject interface impl.

		/// <summary>
		/// When overridden and implemented by a subclass, it creates an object
		/// of the corresponding type.
		/// </summary>
		/// <returns>A new instance of an object where there is no sharing of
		/// state with another object.</returns>
		public virtual IAggregatedObject Clone()
		{
			IPresenterItemSceneViewModel newViewModel = new
				PISceneViewModel();

			return newViewModel;
		}

		/// <summary>
		/// Overridden and finally implemented by a subclass that have
		/// properties/events etc.(i.e. non "pure value" object) to hook up with
		/// an actual aggregating object.
		/// </summary>
		/// <param name="aggregatingObject">aggregating object which is the
		/// actual one that captures the "dynamic" state</param>
		public virtual void InitAggregate(Object aggregatingObject)
		{
			// Unlike the match and segment models, no change notification is subscribed, so later
			// scene changes are not relayed.
			m_scene = aggregatingObject as IPresenterItemScene;
			RaisePropertyChanged("PresenterItem");
			RaisePropertyChanged("Scene");
		}

        public IPresenterItem PresenterItem
        {
            get { return m_scene; }
        }
        #endregion

        public DCPReference PresentContentReference
        {
            get
            {
                if (m_scene == null)
                    return null;
                return m_scene.ContentReference;
            }
        }

        public IPresenterItemScene Scene
        {
            get { return m_scene; }
        }
		#region Local commands binding

		private void InitCommandBindings()
		{
		}

		#endregion



	}
}
