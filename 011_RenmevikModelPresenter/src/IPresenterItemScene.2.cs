#region Using directives

using System;
using System.Collections.Generic;

using Renmevik.Library.Base;
using Renmevik.Model.Session;

using Renmevik.Model.Drawing;
using Renmevik.Model.Tagging;

#endregion Using directives

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// On error, the handler still receives the list and userState passed with the request.
    /// </summary>
    public delegate void SceneListLoadedHandler(List<IPresenterItemScene> piSceneList, object userState);
	public delegate void SceneListLoadErrorHandler(List<IPresenterItemScene> piSceneList, object userState, Exception exception);
}
