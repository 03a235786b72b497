/*
 * Callback signature that delivers a loaded avatar list.
 */
using System.Collections.Generic;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Presenter
{
    public delegate void AvatarInfoListLoadedHandler(List<AvatarInfo> avatarInfoList, object userState);
}
