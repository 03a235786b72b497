/*
 * Declares a factory for presenter items: channels, collections, matches, scenes, segments and
 * generic items built from a content reference or a content record. Every method takes a
 * bCreateExtension flag. Each of the five named kinds also has an overload that takes only that
 * flag and no record.
 */
using System;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;

namespace Renmevik.Model.PresenterCommon
{
    public interface ICommonPresenterItemFactory : IPresenterItemFactory
    {
        IPresenterItem CreatePresenterItem(
            DCPReference contentReference, bool bCreateExtension);

        /// <summary>
        /// Adds an untyped itemContext argument to the reference-based overload.
        /// </summary>
        IPresenterItem CreatePresenterItem(
        DCPReference contentReference, bool bCreateExtension, object itemContext);

        IPresenterItem CreatePresenterItem(
            ContentBase contentBase, bool bCreateExtension);

        IPresenterItemChannel CreateChannel(
            ChannelBasic channelBasic, bool bCreateExtension);

        IPresenterItemCollection CreateCollection(
            CollectionBasic collectionBasic, bool bCreateExtension);

        IPresenterItemMatch CreateMatch(
            MatchBasic matchBasic, bool bCreateExtension);

        IPresenterItemMatch CreateMatch(
            MatchBasic matchBasic, MatchExtended matchExtended, bool bCreateExtension);

        /// <summary>
        /// Scenes take a pool id, a collection id and a match id, while segments below take only
        /// pool and collection ids.
        /// </summary>
        IPresenterItemScene CreateScene(
            SceneBasic sceneBasic, Int64 poolId,
            Int64 collectionId, Int64 matchId, bool bCreateExtension);

        IPresenterItemSegment CreateSegment(
            SegmentBasic segmentBasic, Int64 poolId,
            Int64 collectionId, bool bCreateExtension);



        IPresenterItemChannel CreateChannel(bool bCreateExtension);
        IPresenterItemCollection CreateCollection(bool bCreateExtension);
        IPresenterItemMatch CreateMatch(bool bCreateExtension);
        IPresenterItemScene CreateScene(bool bCreateExtension);
        IPresenterItemSegment CreateSegment(bool bCreateExtension);
    }
}
