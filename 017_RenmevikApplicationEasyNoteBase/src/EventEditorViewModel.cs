/*
 * Keeps editable copies of a segment's name and description, and writes them back only when they
 * have changed. Assigning Segment loads its current values and clears the dirty flag. The Name and
 * Description setters raise the flag only when the value really changes. Commit then copies both
 * values onto the segment and asks it to update the database.
 */
using Renmevik.Model.Presenter;
using Renmevik.ViewModel;
using Renmevik.Windows.Input;
using System.ComponentModel;
using System.Windows;
using System.Runtime.CompilerServices;
using Renmevik.Model.Tagging;

namespace Renmevik.Application.EasyNote.Base
{
    public class EventEditorViewModel : DisposableViewModelBase, IMainViewModel
    {
        #region Members

        private bool m_isActive;
        private IPresenterItemSegment m_segment;
        private string m_name;
        private string m_description;
        private bool m_dirty;

        #endregion
        #region IMainViewModel

        public void Activate(bool isActive)
        {
            m_isActive = isActive;
        }

        public bool IsActive { get { return m_isActive; } }

        #endregion

        #region Constructor

        public EventEditorViewModel()
        {
            InitCommandBindings();
        }

        protected override void DisposeDerived()
        {
            base.DisposeDerived();
        }

        #endregion

        #region Command Bindings

        protected void InitCommandBindings()
        {
        }

        #endregion

        public IPresenterItemSegment Segment
        {
            get { return m_segment; }
            set
            {
                // Assigning null keeps the old name, description and dirty flag, but Commit then
                // does nothing because the segment is null.
                m_segment = value;
                if (m_segment != null)
                {
                    m_name = m_segment.Name;
                    m_description = m_segment.Description;
                    m_dirty = false;
                }
            }
        }
        public string Name
        {
            get { return m_name; }
            set
            {
                // Editing "A" to "B" and then back to "A" still leaves the flag set, so Commit
                // writes the unchanged text.
                if (m_name != value)
                {
                    m_name = value;
                    m_dirty = true;
                }
            }
        }
        public string Description
        {
            get { return m_description; }
            set
            {
                if (m_description != value)
                {
                    m_description = value;
                    m_dirty = true;
                }
            }
        }

        public void Commit()
        {
            // The dirty flag is not cleared here, so calling Commit again repeats the database
            // update.
            if (m_segment != null && m_dirty)
            {
                m_segment.Name = this.Name;
                m_segment.Description = this.Description;
                m_segment.UpdateDB(PresenterItemPropertyEnum.Name | PresenterItemPropertyEnum.Description);
            }
        }
    }
}
