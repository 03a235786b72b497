#region Using directives

using System;

using Renmevik.Library.Base;
using Renmevik.Library.Web;

using Renmevik.Model.Session;

using System.Collections.Generic;
using Renmevik.Model.Drawing;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
	/// <summary>
	/// Load error handlers still pass the list and userState, so a caller can tell which request
	/// failed.
	/// </summary>
	public delegate void MatchListLoadedHandler(List<IPresenterItemMatch> piMatchList, object userState);
	public delegate void MatchListLoadErrorHandler(List<IPresenterItemMatch> piMatchList, object userState, Exception exception);
	public delegate void MatchLoadedHandler(IPresenterItemMatch piMatch, object userState);
	public delegate void MatchLoadErrorHandler(IPresenterItemMatch piMatch, object userState, Exception exception);
	public delegate void SegmentListLoadedHandler(List<IPresenterItemSegment> piSegmentList, object userState);
	public delegate void SegmentListLoadErrorHandler(List<IPresenterItemSegment> piSegmentList, object userState, Exception exception);
}
