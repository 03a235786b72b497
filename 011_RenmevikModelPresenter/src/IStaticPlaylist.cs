namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// A playlist the user builds and stores; its sectors are IStaticPlaylistSectors.
    /// </summary>
    public interface IStaticPlaylist : IPlaylistBase, IPresenterItemPersist, IPresenterItemRemotePersist
    {
        event EditModeChangedHandler EditModeChanged;
    }
}
