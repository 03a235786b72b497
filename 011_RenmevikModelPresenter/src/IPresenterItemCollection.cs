/*
 * Describes a collection inside a parent channel. It holds presenter items and a match list, and
 * has settable browse, comment, download, embed and subscribe flags. It also exposes access and
 * sync state, user rights, a limited sharing URL and seated members.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for a collection
    /// </summary>
    public interface IPresenterItemCollection : IPresenterItem
    {
        IPresenterItemChannel ParentChannel { get; }

        ReadOnlyObservableCollection<IPresenterItem> PresenterItemList { get; }
        List<IPresenterItemMatch> MatchList { get; }

        bool IsBrowsable { get; set; }
        bool IsCommentable { get; set; }
        bool IsDownloadable { get; set; }
        bool IsEmbeddable { get; set; }
        bool IsSubscribable { get; set; }

        bool HasPublicReadAccess { get; }
        bool IsSynchronized { get; }
        UserCollectionRights UserCollectionBond { get; }

        string LimitedSharingUrl { get; }

        ObservableCollection<UserInfo> SeatedMemberList { get; }


        List<long> PromotionalMatchIdList { get; }
        /// <summary>
        /// One promoted flag applies to the whole batch of match ids.
        /// </summary>
        void UpdatePromotionalMatchIdList(IEnumerable<long> matchIdList, bool promoted);
        bool IsMatchPromoted(IPresenterItemMatch presenterItemMatch);

        /// <summary>
        /// AquireLock pairs with ReleaseLock, and IsLocked can also be set directly.
        /// </summary>
        void AquireLock();
        void ReleaseLock();
        bool IsLocked { get; set; }

        void DeleteCollection();
    }
}
