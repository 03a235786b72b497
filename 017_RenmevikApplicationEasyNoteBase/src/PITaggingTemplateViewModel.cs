/*
 * Supplies the view models attached to presenter items. A factory picks one view model per item
 * kind. The tagging-template view model wraps its template and exposes it, along with a copy of
 * its content reference moved to position 0. InitAggregate must run before the properties return
 * anything but null. It swaps the wrapped template, moves the Description listener to the new
 * template and clears the cached reference.
 */
using System.ComponentModel;
using Renmevik.Common;
using Renmevik.Library;
using Renmevik.Library.Base;

using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.ViewModel.Presenter;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base
{
	#region ViewModels
	public class PITaggingTemplateViewModel : PresenterItemViewModelBase, IPresenterItemTaggingTemplateViewModel 
	{
		#region Variables
		IPresenterItemTaggingTemplate m_template;
		DCPReference m_presentContentReference;
		#endregion
		
		/// <summary>
		/// Don't call this constructors directly. Use presenter factory APIs in object model
		/// </summary>
		public PITaggingTemplateViewModel() {}
		public void InitAggregate(object aggregatingObject)
		{
			// Detaches from the old template first, so its later Description changes no longer
			// reach this view model. Removal works with a new delegate because delegates for the
			// same target and method compare equal.
			if (m_template != null)
				m_template.PropertyChanged -= new PropertyChangedEventHandler(m_template_PropertyChanged);

			// An object that isn't a tagging template gives null, which leaves every property
			// empty.
			m_template = aggregatingObject as IPresenterItemTaggingTemplate;
			m_presentContentReference = null;
			RaisePropertyChanged("PresenterItem");
			RaisePropertyChanged("TaggingTemplate");
			RaisePropertyChanged("PresentContentReference");
			RaisePropertyChanged("HasDescription");

			if (m_template != null)
				m_template.PropertyChanged += new PropertyChangedEventHandler(m_template_PropertyChanged);
		}
		void m_template_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			if (Renmevik.Common.BindableObject.IsProperty(sender, e, "Description"))
				RaisePropertyChanged("HasDescription");
		}
		public IAggregatedObject Clone()
		{
			PITaggingTemplateViewModel clone = new PITaggingTemplateViewModel();
			return clone;
		}
		public IPresenterItemTaggingTemplate TaggingTemplate
		{
			get
			{return m_template;}
		}
		public IPresenterItem PresenterItem
		{
			get
			{return m_template;}
		}
		public DCPReference PresentContentReference
		{
			get
			{
				if (m_template == null) return null;
				// The copy is built lazily and cached until the next InitAggregate. The template's
				// own reference keeps its position.
				if (m_presentContentReference == null)
				{
					// copy reference but modify position so  show the cover image
					m_presentContentReference = new DCPReference(m_template.ContentReference);
					m_presentContentReference.Position = 0;
				}
				return m_presentContentReference;
			}
		}
	}
	#endregion

	#region PresenterItemFactory
	public class PresenterItemViewModelFactory : Renmevik.Model.Presenter.IPresenterItemExtensionFactory 
	{
		#region IPresenterItemExtensionFactory Members

		public IAggregatedObject CreateExtension(IPresenterItem presenterItem)
		{
			// Types are tested in this order, so an item that implements more than one of these
			// interfaces gets the first match. Unknown kinds get null.
			if (presenterItem is IPresenterItemMatch)
			{
				IPresenterItemViewModel vm;
				if (presenterItem.PresenterContext.IsWeb)
					vm = new ViewModel.Presenter.WebPIMatchViewModel();
				else
					vm = new ViewModel.Presenter.LocalPIMatchViewModel();
				return vm;
			}
			if (presenterItem is IPresenterItemScene)
			{
				IPresenterItemSceneViewModel vm = new ViewModel.Presenter.PISceneViewModel();
				return vm;
			}

			if (presenterItem is IPresenterItemSegment)
			{
				IPresenterItemSegmentViewModel vm = new PISegmentViewModel();
				return vm;
			}
			if (presenterItem is IPresenterItemTaggingTemplate)
			{
				IPresenterItemTaggingTemplateViewModel vm = new PITaggingTemplateViewModel();
				return vm;
			}
			
			return null;

		}

		#endregion
	}
	#endregion
}
