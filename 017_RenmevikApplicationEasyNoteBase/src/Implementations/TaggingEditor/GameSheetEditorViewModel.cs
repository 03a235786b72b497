/*
 * Wraps a GameSheet for the sheet editor grid as a disposable main view model. Apart from the
 * sheet, its only state is an activation flag.
 */
using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Renmevik.ViewModel.Presenter;
using Renmevik.Windows.Input;
using Renmevik.ViewModel;

namespace Renmevik.Application.EasyNote.Base.Implementations.TaggingEditor
{
  /// <summary>
  /// View model for the sheet editor grid
  /// </summary>
  internal class GameSheetEditorViewModel : DisposableViewModelBase, IMainViewModel
  {
    /// <summary>
    /// The given sheet is stored without any null check.
    /// </summary>
    public GameSheetEditorViewModel(GameSheet gameSheet)
    {
      GameSheet = gameSheet;      
    }

    /// <summary>
    /// Adds no cleanup of its own and leaves disposal to the base class.
    /// </summary>
    protected override void DisposeDerived()
    {
      base.DisposeDerived();
    }

    public GameSheet GameSheet { get; private set; }
    
    #region Activation

    /// <summary>
    /// Stores the flag as given and raises no change notification. IsActive reads it back and
    /// starts out false.
    /// </summary>
    public void Activate( bool isActive )
    {      
      m_isActive = isActive;
    }

    public bool IsActive
    {
      get
      {
        return m_isActive;
      }
    }

    bool m_isActive = false;

    #endregion Activation
  }
}
