/*
 * Resolves a possibly shortened link to its full URL and, from that full URL, derives an
 * application context, a limited-access request, whether apps must handle it, and the caller's
 * access rights to the referenced content. Getters that need the full URL start a background
 * lookup and return null or None until it completes. The private LongUrl setter then raises change
 * notifications, so bound views re-read the dependent properties. Remote calls go through
 * event-based WebServiceClient methods or session manager events, each wrapped into a Task by a
 * TaskCompletionSource whose handler unsubscribes itself. Access rights can only be requested once
 * the full URL is known and parses to a context.
 */
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Library.Common;
using Renmevik.Library.Web;
using Renmevik.Model.Session;
namespace Renmevik.Model.WebSession
{
  public class ApplicationContextRetriever : BindableObject
  {
    /// <summary>
    /// A URL that is not short is already the full URL, so it is copied to m_longUrl at once and
    /// needs no lookup; a short URL leaves m_longUrl null until RetrieveLongUrlAsync fills it.
    /// </summary>
    public ApplicationContextRetriever(ISessionManager sessionManager, string url)
    {
      m_sessionManager = Guard.ArgumentNull("ISessionManager", sessionManager);
      m_originalUrl = Guard.ArgumentNull<string>("URL", url);
      if (!IsShortUrl)
        m_longUrl = m_originalUrl;
    }

    /// <summary>
    /// Re-parses m_originalUrl on each read; the answer is not cached.
    /// </summary>
    public bool IsShortUrl
    {
      get
      {
        return new WebLinkParser(m_originalUrl).IsRenmevikShortUrl;
      }
    }

    public bool IsLongUrlAvailable
    {
      get
      {
        return !string.IsNullOrEmpty(m_longUrl);
      }
    }

    /// <summary>
    /// Reading this while the full URL is unknown starts a lookup without awaiting it and returns
    /// null; the value arrives later through the setter's PropertyChanged notification.
    /// </summary>
    public string LongUrl
    {
      get
      {
        if (!IsLongUrlAvailable)
        {
          this.RetrieveLongUrlAsync();
          return null;
        }
        return this.m_longUrl;
      }
      // IsLongUrlAvailable and ApplicationContext are computed from m_longUrl, so they are
      // announced together with it; assigning an equal value raises nothing.
      private set
      {
        if (this.m_longUrl == value)
          return;
        this.m_longUrl = value;
        this.RaisePropertyChanged("LongUrl");
        this.RaisePropertyChanged("IsLongUrlAvailable");
        this.RaisePropertyChanged("ApplicationContext");
      }
    }

    /// <summary>
    /// Null means the full URL is not known yet; false means the full URL is known but parses to no
    /// context.
    /// </summary>
    public bool? IsUrlAContext
    {
      get
      {
        if (!this.IsLongUrlAvailable)
          return new bool?();
        return new bool?(this.ApplicationContext != null);
      }
    }

    /// <summary>
    /// Unlike LongUrl and ApplicationContext, this getter throws instead of starting a lookup.
    /// </summary>
    public bool IsSupportedByApps
    {
      get
      {
        if (!this.IsLongUrlAvailable)
          throw new InvalidOperationException("Please retrieve long URL before trying to retrieve this property");
        return new WebLinkParser(this.m_longUrl).MustBeHandledByApps;
      }
    }

    public bool AreAccessRightsRetrieved
    {
      get
      {
        return this.m_accessRights != -1;
      }
    }

    /// <summary>
    /// Throws unless the full URL is known and IsUrlAContext is true. Before the rights are fetched
    /// it starts a fetch and returns None, so None can mean either no rights or not yet known;
    /// AreAccessRightsRetrieved tells them apart.
    /// </summary>
    public ContentAccessFlags ContextAccessRights
    {
      get
      {
        if (!this.IsLongUrlAvailable)
          throw new InvalidOperationException("Please retrieve context before trying to retrieve context access rights");
        bool? isUrlAContext = this.IsUrlAContext;
        if (!isUrlAContext.HasValue || !isUrlAContext.Value)
          throw new InvalidOperationException("The provided URL does not represent an application context");
        if (!this.AreAccessRightsRetrieved)
        {
          this.RetrieveContextAccesRightsAsync();
          return ContentAccessFlags.None;
        }
        return (ContentAccessFlags) this.m_accessRights;
      }
      private set
      {
        if (this.m_accessRights == (int) value)
          return;
        this.m_accessRights = (int) value;
        this.RaisePropertyChanged("ContextAccessRights");
        this.RaisePropertyChanged("AreAccessRightsRetrieved");
      }
    }

    /// <summary>
    /// A new context object is parsed from the full URL on every read.
    /// </summary>
    public IApplicationContext ApplicationContext
    {
      get
      {
        if (!this.IsLongUrlAvailable)
        {
          this.RetrieveLongUrlAsync();
          return null;
        }
        return new WebLinkParser(this.LongUrl).GetApplicationContext();
      }
    }

    public LimitedAccessRequest LimitedAccessRequest
    {
      get
      {
        if (!this.IsLongUrlAvailable)
        {
          this.RetrieveLongUrlAsync();
          return null;
        }
        return new WebLinkParser(this.LongUrl).GetLimitedAccessRequest();
      }
    }

    /// <summary>
    /// Reading this can start the full-URL lookup, and it returns false until that lookup
    /// completes.
    /// </summary>
    public bool HasLimitedAccess
    {
      get
      {
        return this.LimitedAccessRequest != null;
      }
    }

    /// <summary>
    /// Awaits the lookup, which finishes at once if the full URL is already known, and returns null
    /// when the service reports an error or no result.
    /// </summary>
    public async Task<IApplicationContext> TryRetrieveApplicationContextAsync()
    {
        bool isLongUrlRetrieved = await this.RetrieveLongUrlAsync();
        if (!isLongUrlRetrieved)
           return null;
        return this.ApplicationContext;
    }

    /// <summary>
    /// Returns None without calling the service when the full URL is unknown. Otherwise the fetched
    /// flags go through the ContextAccessRights setter so bound views see them, and a service error
    /// propagates as an exception from the await.
    /// </summary>
    public async Task<ContentAccessFlags> RetrieveContextAccesRightsAsync()
    {
      TaskCompletionSource<ContentAccessFlags> tcs = new TaskCompletionSource<ContentAccessFlags>();
      if (!this.IsLongUrlAvailable)
      {
        tcs.SetException(new Exception("Unable to retrieve access rights. Please retrieve content context first."));
        return ContentAccessFlags.None;
      }
      ContentAccessFlags result = await ApplicationContextRetriever.RetrieveAccessRightsAsync(this.m_sessionManager, this.DCPReference);
        this.ContextAccessRights = result;
        tcs.TrySetResult(result);
        return result;
    }

    /// <summary>
    /// Returns false without contacting the session manager when the full URL is unknown or the
    /// link carries no limited-access request. Otherwise true comes from the session manager's
    /// success event, and a failure event surfaces as an exception.
    /// </summary>
    public async Task<bool> UpgradeSecurityTokenForLimitedAccess()
    {
      TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
      if (!IsLongUrlAvailable)
      {
        tcs.SetException(new Exception("Unable to upgrade token. Please retrieve full URL first."));
        return false;
      }
      if (LimitedAccessRequest == null)
      {
        tcs.SetException(new Exception("Unnecessary to upgrade token. Link is not of limited access"));
        return false;
      }
      bool isUpgraded = await ApplicationContextRetriever.UpgradeSecurityTokenFor(this.m_sessionManager, LimitedAccessRequest);
      tcs.TrySetResult(isUpgraded);
      return isUpgraded;
    }

    public static Task<ContentAccessFlags> RetrieveContextAccesRightsAsync(ISessionManager sessionManager, DCPReference dcpReference)
    {
      return ApplicationContextRetriever.RetrieveAccessRightsAsync(sessionManager, dcpReference);
    }

    /// <summary>
    /// Uses the channel id alone unless the context has a nonzero content collection id: ChannelId
    /// 5 with ContentCollectionId absent or 0 gives DCPReference(5), while ContentCollectionId 12
    /// gives DCPReference(5, 12).
    /// </summary>
    public static Task<ContentAccessFlags> RetrieveContextAccesRightsAsync(ISessionManager sessionManager, IApplicationContext context)
    {
      long channelId = context.ChannelId;
      long contentCollectionId = context.ContentContext != null && context.ContentContext.ContentCollectionId.HasValue ? context.ContentContext.ContentCollectionId.Value : 0L;
      DCPReference reference = contentCollectionId != 0L ? new DCPReference(channelId, contentCollectionId) : new DCPReference(channelId);
      return ApplicationContextRetriever.RetrieveAccessRightsAsync(sessionManager, reference);
    }

    /// <summary>
    /// Completes with true at once when the full URL is known. Otherwise it asks the web service to
    /// resolve the short name parsed from m_originalUrl. It gives true only when the call has no
    /// error and a non-null result, which is stored through LongUrl so change notifications fire.
    /// </summary>
    private Task<bool> RetrieveLongUrlAsync()
    {
      TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
      if (this.IsLongUrlAvailable)
      {
        tcs.TrySetResult(true);
      }
      else
      {
        WebServiceClient service = WebServiceClient.Create();
        EventHandler<AsyncCompletedEventArgs<string>> localHandler = null;
        // The handler is declared null first so the lambda can refer to itself and unsubscribe on
        // its first call.
        localHandler = (sender, e) =>
        {
          service.LookupShortURLCompleted -= localHandler;
          if (e.Error == null && e.Result != null)
          {
            this.LongUrl = e.Result;
            tcs.TrySetResult(true);
          }
          else
            tcs.TrySetResult(false);
        };
        service.LookupShortURLCompleted += localHandler;
        string shortName = new WebLinkParser(this.m_originalUrl).ShortName;
        service.LookupShortURLAsync(shortName, this.m_sessionManager.SecurityToken);
      }
      return tcs.Task;
    }

    /// <summary>
    /// Wraps the event-based CheckContentAccess call in a Task: a result completes it and an error
    /// faults it.
    /// </summary>
    private static Task<ContentAccessFlags> RetrieveAccessRightsAsync(ISessionManager sessionManager, DCPReference contentReference)
    {
      TaskCompletionSource<ContentAccessFlags> tcs = new TaskCompletionSource<ContentAccessFlags>();
      WebServiceClient service = WebServiceClient.Create();
      EventHandler<AsyncCompletedEventArgs<ContentAccessFlags>> localHandler = null;
      localHandler = (sender, e) =>
      {
        service.CheckContentAccessCompleted -= localHandler;
        if (e.Error == null)
          tcs.TrySetResult(e.Result);
        else
          tcs.SetException(e.Error);
      };
      service.CheckContentAccessCompleted += localHandler;
      service.CheckContentAccessAsync(contentReference, sessionManager.SecurityToken);
      return tcs.Task;
    }

    /// <summary>
    /// Completion arrives through session manager events rather than a return value. Both handlers
    /// are therefore subscribed before UpgradeSecurityToken is called, and whichever fires first
    /// removes both.
    /// </summary>
    private static Task<bool> UpgradeSecurityTokenFor(ISessionManager sessionManager, LimitedAccessRequest limitedAccessRequest)
    {
      TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
      UpgradeSecurityTokenErrorHandler localErrorHandler = null;
      UpgradeSecurityTokenSuccessHandler localSuccessHandler = null;
      localErrorHandler = (sender, exception) =>
      {
        sessionManager.UpgradeSecurityTokenFailed -= localErrorHandler;
        sessionManager.UpgradeSecurityTokenSuccess -= localSuccessHandler;
        tcs.SetException(exception);
      };
      localSuccessHandler = sender =>
      {
        sessionManager.UpgradeSecurityTokenFailed -= localErrorHandler;
        sessionManager.UpgradeSecurityTokenSuccess -= localSuccessHandler;
        tcs.SetResult(true);
      };
      sessionManager.UpgradeSecurityTokenFailed += localErrorHandler;
      sessionManager.UpgradeSecurityTokenSuccess += localSuccessHandler;
      sessionManager.UpgradeSecurityToken(limitedAccessRequest.AccessId, limitedAccessRequest.CollectionId);
      return tcs.Task;
    }

    /// <summary>
    /// Null until the full URL is known; after that it is parsed from the URL's query string.
    /// </summary>
    private DCPReference DCPReference
    {
      get
      {
        if (!this.IsLongUrlAvailable)
          return null;
        return WebQueryStringParser.GetDCPRefFromUrlParam(this.LongUrl);
      }
    }

    private ISessionManager m_sessionManager;
    protected string m_originalUrl;
    protected string m_longUrl;
    /// <summary>
    /// -1 marks rights not fetched yet; AreAccessRightsRetrieved tests for it.
    /// </summary>
    private int m_accessRights = -1;
  }
}
