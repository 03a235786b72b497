/*
 * Declares a bool-returning init step plus two initial-content loads: hosted, or embedded.
 */
namespace Renmevik.Model.Presenter
{
    public interface IInitManager
    {
        bool Init();
        void LoadInitHostedMatch();
        void LoadInitEmbeddedMatchOrPlaylistContext();
    }
}
