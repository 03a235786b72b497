/*
 * Starts retrieval of a match's data and reports through the Finished or Error event.
 */
using Renmevik.Library.Web;

namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemMatchDataRetriever
    {
        void RetrieveData();

        event MatchDataRetrieverFinishedHandler Finished;
        event MatchDataRetrieverErrorHandler Error;
    }
}
