/*
 * Declares the public playlist write operations of a web service client for static playlists:
 * entering, refreshing and leaving an edit mode, and inserting, deleting, moving or modifying
 * items. Every call is scoped by an EditionContext. Every Async method takes a userState object,
 * with no overload that omits it. The edit mode calls return a bool. Item edits other than insert
 * return nothing and report through the non-generic Completed event.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel;
using Renmevik.Library.Base;
using Renmevik.Library.Web;

namespace Renmevik.Model.WebSession
{
    public interface IWebServiceClientPlaylistWriteAccess
    {
        bool StartStaticPlaylistEditMode(EditionContext editionContext, long staticPlaylistId);
        void StartStaticPlaylistEditModeAsync(EditionContext editionContext, long staticPlaylistId, object userState);
        event EventHandler<AsyncCompletedEventArgs<bool>> StartStaticPlaylistEditModeCompleted;

        bool RefreshStaticPlaylistEditMode(EditionContext editionContext, long staticPlaylistId);
        void RefreshStaticPlaylistEditModeAsync(EditionContext editionContext, long staticPlaylistId, object userState);
        event EventHandler<AsyncCompletedEventArgs<bool>> RefreshStaticPlaylistEditModeCompleted;

        bool StopStaticPlaylistEditMode(EditionContext editionContext, long staticPlaylistId);
        void StopStaticPlaylistEditModeAsync(EditionContext editionContext, long staticPlaylistId, object userState);
        event EventHandler<AsyncCompletedEventArgs<bool>> StopStaticPlaylistEditModeCompleted;

        /// <summary>
        /// The only item edit that returns a value, a NewStaticPlaylistItemCreatedInfo, which async
        /// callers receive through InsertStaticPlaylistItemCompleted.
        /// </summary>
        NewStaticPlaylistItemCreatedInfo InsertStaticPlaylistItem(EditionContext editionContext, long staticPlayListId, int index,
            NewStaticPlaylistItemCreationInfo newStaticPlaylistItemCreationInfo);        
        void InsertStaticPlaylistItemAsync(EditionContext editionContext, long staticPlayListId, int index,
            NewStaticPlaylistItemCreationInfo newStaticPlaylistItemCreationInfo, object userState);        
        event EventHandler<AsyncCompletedEventArgs<NewStaticPlaylistItemCreatedInfo>> InsertStaticPlaylistItemCompleted;

        /// <summary>
        /// Deletion takes only the item id, not the playlist id that the insert and move calls
        /// need.
        /// </summary>
        void DeleteStaticPlaylistItem(EditionContext editionContext, long staticPlaylistItemId);
        void DeleteStaticPlaylistItemAsync(EditionContext editionContext, long staticPlaylistItemId, object userState);
        event EventHandler<AsyncCompletedEventArgs> DeleteStaticPlaylistItemCompleted;

        /// <summary>
        /// Items are addressed by their oldIndex and newIndex positions within staticPlaylistId
        /// rather than by item id.
        /// </summary>
        void MoveStaticPlaylistItem(EditionContext editionContext, long staticPlaylistId, int oldIndex, int newIndex);
        void MoveStaticPlaylistItemAsync(EditionContext editionContext, long staticPlaylistId, int oldIndex, int newIndex, object userState);
        event EventHandler<AsyncCompletedEventArgs> MoveStaticPlaylistItemCompleted;

        /// <summary>
        /// Name, description and both cue points are sent together in one call; there is no form
        /// that changes a single field.
        /// </summary>
        void ModifyStaticPlaylistItemInfo(EditionContext editionContext, long staticPlaylistItemId,
            String newName, String newDescription, long newCueIn, long newCueOut);
        void ModifyStaticPlaylistItemInfoAsync(EditionContext editionContext, long staticPlaylistItemId,
            String newName, String newDescription, long newCueIn, long newCueOut, object userState);
        event EventHandler<AsyncCompletedEventArgs> ModifyStaticPlaylistItemInfoCompleted;
    }
}
