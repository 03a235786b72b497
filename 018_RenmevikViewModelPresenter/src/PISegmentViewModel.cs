using Renmevik.Common;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using System;
using System.ComponentModel;

namespace Renmevik.ViewModel.Presenter
{
	/// <summary>
	/// Segment base; the web and local subclasses differ only in which static current segment they
	/// track.
	/// </summary>
	public abstract class PISegmentViewModel : PresenterItemViewModelBase, IPresenterItemSegmentViewModel
	{
		private IPresenterItemSegment m_segment;
		private DCPReference m_presentContentReference;

		public PISegmentViewModel() : base()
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
		public abstract IAggregatedObject Clone();

		/// <summary>
		/// Overridden and finally implemented by a subclass that have
		/// properties/events etc.(i.e. non "pure value" object) to hook up with
		/// an actual aggregating object.
		/// </summary>
		/// <param name="aggregatingObject">aggregating object which is the
		/// actual one that captures the "dynamic" state</param>
		public void InitAggregate(Object aggregatingObject)
		{
			// Get notified when the aggregating object's values change
			if( m_segment != null )
				m_segment.PropertyChanged -= m_segment_PropertyChanged;

			//
			// Sector
			//
			m_segment = aggregatingObject as IPresenterItemSegment;
			m_presentContentReference = null;

			// Every derived property is raised because the whole underlying segment may have
			// changed.
			RaisePropertyChanged("PresenterItem");
			RaisePropertyChanged("Segment");
			RaisePropertyChanged("PresentContentReference");
			RaisePropertyChanged("IsDurationNotZero");
			RaisePropertyChanged("HasDescription");
			RaisePropertyChanged("HasAudioComment");

			// Get notified when the aggregating object's values change
			if (m_segment != null)
				m_segment.PropertyChanged += m_segment_PropertyChanged;
		}

        public IPresenterItem PresenterItem
        {
            get { return m_segment; }
        }
        #endregion

		#region IPresenterItemViewModel


		public DCPReference PresentContentReference
		{
			get
			{
				if(m_segment == null)
					return null;
				// The segment's reference is copied once with Position 0, so presenting starts at
				// the segment's beginning. The cache is cleared by InitAggregate, so a reused
				// view model follows the current segment's reference.
				if (m_presentContentReference == null)
				{
					m_presentContentReference = new 
						DCPReference(m_segment.ContentReference);
					m_presentContentReference.Position = 0;
				}

				return m_presentContentReference;
			}
		}

 		public override bool HasAudioComment
		{
			get
			{
				IAnnotatableItem annotableItem = m_segment as IAnnotatableItem;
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
				// Reads m_segment without a null check.
				if (String.IsNullOrEmpty(m_segment.Description) == false)
					return true;
				return false;
			}
		}


		#endregion

		#region IPresenterItemSectorViewModel

		/// <summary>
		/// Return the segment represented by the viewmodel, if a segment.
		/// </summary>
		public IPresenterItemSector Sector
		{
			get
			{
				return m_segment;
			}
		}

		/// <summary>
		/// Tell wether the duration is not zero.
		/// </summary>
		public bool IsDurationNotZero
		{
			get
			{
				// Sector is m_segment, so this throws when no segment is aggregated.
				return Sector.IsDurationNotZero;
			}
		}

		/// <summary>
		/// Tell wether the Segment is annotatable.
		/// </summary>
		public bool IsAnnotatable
		{
			get
			{
				return true;
			}
		}


		#endregion

		#region Properties

		public IPresenterItemSegment Segment
		{
			get { return m_segment; }
		}



		#endregion

		#region local property & method

		#region Parental browsing

		public IPresenterItemMatch GetParentMatch()
		{
			// Walks segment to scene to match and returns null when either link is missing. It
			// throws if no segment is aggregated.
			IPresenterItemScene parentScene = Segment.ParentScene;
			if (parentScene != null)
			{
				IPresenterItemMatch parentMatch = parentScene.ParentMatch;
				if (parentMatch != null)
					return parentMatch;			
			}
			return null;
		}

		#endregion


		#endregion

		#region Local commands binding

		private void InitCommandBindings()
		{
		}

		#endregion


        #region Internal Event Handlers

        private void m_segment_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (BindableObject.IsProperty(sender, e, "Duration"))
            {
                RaisePropertyChanged("IsDurationNotZero");
            }
            else if (BindableObject.IsProperty(sender, e, "Description"))
            {
                RaisePropertyChanged("HasDescription");
            }
            else if (BindableObject.IsProperty(sender, e, "AudioCommentList"))
            {
                RaisePropertyChanged("HasAudioComment");
            }
        }
        #endregion


	}
}
