/*
 * Callback signature that reports a failed avatar list load.
 */
using System;

namespace Renmevik.Model.Presenter
{
    public delegate void AvatarInfoListLoadErrorHandler(object userState, Exception exception);
}
