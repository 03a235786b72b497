namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// The panel as shown for tagging: its buttons are pressed, not edited.
    /// </summary>
    public class TaggingPanelViewModel : TaggingPanelViewModelBase
    {
    }
}
