/*
 * Describes a channel: a persistable presenter item with a public-read flag and an observable item
 * list. It holds collection and tagging template lists and the user's channel rights. Its channel
 * status and segment keyword manager each come with a retrieved flag. AddHeadline takes a share
 * code string.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Interface for a channel
    /// </summary>
    public interface IPresenterItemChannel : IPresenterItem, IPresenterItemPersist
    {
        bool HasPublicReadAccess { get; }

        ReadOnlyObservableCollection<IPresenterItem> PresenterItemList { get; }

        List<IPresenterItemCollection> CollectionList { get; }
        List<IPresenterItemTaggingTemplate> TaggingTemplateList { get; }

        UserChannelRights UserChannelBond { get; }

        // ChannelStatus and status update
        bool IsChannelStatusRetrieved { get; }
        ChannelStatus ChannelStatus { get; set; }

		// SegmentKeywordManager
		bool IsSegmentKeywordManagerRetrieved { get; }

		KeywordManager SegmentKeywordManager { get; set; }

		void AddHeadline(string shareCode);
	}
}
