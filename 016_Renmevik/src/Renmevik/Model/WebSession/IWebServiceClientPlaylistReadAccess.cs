/*
 * Declares the playlist read operations of a web service client: paging through a playlist search,
 * and reading a static playlist's extended info, its items by index range, one item's extended
 * info, or a smart playlist's info. Every call takes a security token. Each pairs a blocking
 * method with a void Async method and a Completed event typed by the blocking method's result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Renmevik.LibraryCore.WebServices;
using Renmevik.Library.Web;
using Renmevik.Library.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    internal interface IWebServiceClientPlaylistReadAccess
    {
        /// <summary>
        /// startIndex1 and stopIndex1 bound the page that comes back as a PlaylistInfoListPage;
        /// poolIdOpt is a nullable long, so it may be null.
        /// </summary>
        PlaylistInfoListPage SearchPlayList(int startIndex1, int stopIndex1,
            SearchPlayListFlagEnum targetPlayList, string searchStringOpt, long? poolIdOpt,
            PlayListSortOrderEnum sortOrder, string securityToken);
        void SearchPlayListAsync(int startIndex1, int stopIndex1,
            SearchPlayListFlagEnum targetPlayList, string searchStringOpt, long? poolIdOpt,
            PlayListSortOrderEnum sortOrder, string securityToken);
        void SearchPlayListAsync(int startIndex1, int stopIndex1,
            SearchPlayListFlagEnum targetPlayList, string searchStringOpt, long? poolIdOpt,
            PlayListSortOrderEnum sortOrder, string securityToken, object userState);
        event EventHandler<AsyncCompletedEventArgs<PlaylistInfoListPage>> SearchPlayListCompleted;

        StaticPlaylistExtended GetStaticPlaylistExtendedInfo(long staticPlaylistId, string securityToken);
        void GetStaticPlaylistExtendedInfoAsync(long staticPlaylistId, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<StaticPlaylistExtended>> GetStaticPlaylistExtendedInfoCompleted;

        /// <summary>
        /// Unlike the other range calls, the indices here are long, and the only Async form below
        /// requires a userState object.
        /// </summary>
        StaticPlaylistItemBasic[] GetStaticPlaylistItemInfoList(long staticPlaylistId,
            long startIndex, long endIndex, string securityToken);
        void GetStaticPlaylistItemInfoListAsync(long staticPlaylistId,
            long startIndex, long endIndex, string securityToken, object userState);
        event EventHandler<AsyncCompletedEventArgs<StaticPlaylistItemBasic[]>> GetStaticPlaylistItemInfoListCompleted;

        StaticPlaylistItemExtended GetStaticPlaylistItemExtendedInfo(long staticPlaylistItemId, string securityToken);
        void GetStaticPlaylistItemExtendedInfoAsync(long staticPlaylistItemId, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<StaticPlaylistItemExtended>> GetStaticPlaylistItemExtendedInfoCompleted;

        SmartPlayList GetSmartPlaylistInfo(long smartPlaylistId, string securityToken);
        void GetSmartPlaylistInfoAsync(long smartPlaylistId, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<SmartPlayList>> GetSmartPlaylistInfoCompleted;
    }
}
