namespace Renmevik.Application.EasyNote.Adapters
{
    /// <summary>
    /// Side in pixels of the thumbnails of the panel and notebook cards: phones (small and normal
    /// screens) get Normal, larger screens Large.
    /// </summary>
    enum PresenterTemplatesLayout
    {
        Normal = 120,
        Large = 200,
    }
}
