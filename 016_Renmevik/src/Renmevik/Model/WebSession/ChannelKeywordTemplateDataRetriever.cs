/*
 * Fetches the keyword template uploader info for a pool from the web service and adapts the
 * event-based call into a Task that faults with the service's error.
 */
using System;
using System.Threading.Tasks;
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;
namespace Renmevik.Model.WebSession
{
  public class ChannelKeywordTemplateDataRetriever : IChannelKeywordTemplateDataRetriever
  {
    public Task<KeywordTemplatesUploaderInfo> RetrieveKeywordTemplateAsync(long poolId, ISessionManager sessionManager)
    {
      TaskCompletionSource<KeywordTemplatesUploaderInfo> tcs = new TaskCompletionSource<KeywordTemplatesUploaderInfo>();
      WebServiceClient service = WebServiceClient.Create();
      EventHandler<AsyncCompletedEventArgs<KeywordTemplatesUploaderInfo>> localHandler = null;
      // Assigned after a null declaration so the handler can remove itself from the client's
      // completion event before it completes the task.
      localHandler = (sender, e) =>
      {
        service.GetKeywordTemplateForPoolCompleted -= localHandler;
        if (e.Error == null)
          tcs.TrySetResult(e.Result);
        else
          tcs.TrySetException(e.Error);
      };
      service.GetKeywordTemplateForPoolCompleted += localHandler;
      service.GetKeywordTemplateForPoolAsync(poolId, sessionManager.SecurityToken);
      return tcs.Task;
    }
  }
}
