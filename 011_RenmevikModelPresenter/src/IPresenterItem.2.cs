#region Using directives

using System;

using Renmevik.Library.Base;
using Renmevik.Library.Web;

using Renmevik.Model.Session;
using Renmevik.Model.Drawing;
using Renmevik.Model.Tagging;

#endregion

namespace Renmevik.Model.Presenter
{
    #region Delegates

    /// <summary>
    /// userState is passed back unchanged to pair the callback with its request.
    /// </summary>
    public delegate void MatchDataRetrieverFinishedHandler(IPresenterItemMatch piMatch, object userState);
    public delegate void MatchDataRetrieverErrorHandler(IPresenterItemMatch piMatch, object userState, Exception exception);

    #endregion Delegates
}
