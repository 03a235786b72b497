/*
 * Wraps a presenter collection as an aggregated view model. Clone returns an empty instance, and
 * InitAggregate then attaches the collection. Every getter reads that one field, so each returns
 * null until a collection is attached.
 */
using System;
using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// Collection wrapper with no commands.
	/// </summary>
	public class PICollectionViewModel : PresenterItemViewModelBase, IPresenterItemCollectionViewModel
	{
		private IPresenterItemCollection m_collection;

		public IAggregatedObject Clone()
		{
			return new PICollectionViewModel();
		}

		public void InitAggregate(Object aggregatingObject)
		{
			// The cast gives null for anything that is not a collection, which leaves every
			// property null. Only PresenterItem and Collection are notified.
			m_collection = aggregatingObject as IPresenterItemCollection;
			RaisePropertyChanged("PresenterItem");
			RaisePropertyChanged("Collection");
		}

		public IPresenterItem PresenterItem
		{
			get { return m_collection; }
		}

		public DCPReference PresentContentReference
		{
			get { return m_collection == null ? null : m_collection.ContentReference; }
		}

		public IPresenterItemCollection Collection
		{
			get { return m_collection; }
		}
	}
}
