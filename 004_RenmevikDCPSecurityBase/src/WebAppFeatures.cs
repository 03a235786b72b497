/*
 * Wraps a bit-flag set of web-app permissions built from a stored long and exposes one Can
 * property per flag, each testing its bit through HasAllFeatures. It also keeps an account id set
 * by SetAccountId, and HasAccountChanged compares a given id against it.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    [Serializable]
    public class WebAppFeatures
    {
        public WebAppFeatures()
        {
        }

        public WebAppFeatures(long featuresValue)
        {
            // Zero or negative input leaves the flags at None, so every Can property returns
            // false; an input of 6 sets CreatePlaylist and AddToPlaylist.
            if (featuresValue > 0)
            {
                m_features = (WebAppFeaturesEnum)featuresValue;
            }
        }

        public bool CanAddToFavorites { get { return HasAllFeatures(WebAppFeaturesEnum.AddToFavorites); } }

        public bool CanCreatePlaylist { get { return HasAllFeatures(WebAppFeaturesEnum.CreatePlaylist); } }
        public bool CanAddToPlaylist { get { return HasAllFeatures(WebAppFeaturesEnum.AddToPlaylist); } }
        public bool CanPlayPlaylist { get { return HasAllFeatures(WebAppFeaturesEnum.PlayPlaylist); } }
        public bool CanEditPlaylist { get { return HasAllFeatures(WebAppFeaturesEnum.EditPlaylist); } }
        public bool CanInviteToCollaborateToPlaylist { get { return HasAllFeatures(WebAppFeaturesEnum.InviteToCollaborateToPlaylist); } }
        public bool CanPublishPlaylist { get { return HasAllFeatures(WebAppFeaturesEnum.PublishPlaylist); } }

        public bool CanExportData { get { return HasAllFeatures(WebAppFeaturesEnum.ExportData); } }

        public bool CanMergeVideoWithTags { get { return HasAllFeatures(WebAppFeaturesEnum.MergeVideoWithTags); } }

        public bool CanAddNewEvent { get { return HasAllFeatures(WebAppFeaturesEnum.AddNewEvent); } }
        public bool CanEditEvent { get { return HasAllFeatures(WebAppFeaturesEnum.EditEvent); } }
        public bool CanEditPlaylistEvent { get { return HasAllFeatures(WebAppFeaturesEnum.EditPlaylistEvent); } }

        public bool CanMultiDownload { get { return HasAllFeatures(WebAppFeaturesEnum.MultiDownload); } }

        public void SetAccountId(int accountId)
        {
            m_accountId = accountId;
        }

        public bool HasAccountChanged(int? newAccountId)
        {
            // A null and a value always differ; two nulls fall through and compare equal, so
            // HasAccountChanged(null) is false before SetAccountId is called.
            if(m_accountId.HasValue != newAccountId.HasValue)
            {
                return true;
            }

            return m_accountId != newAccountId;
        }

        private bool HasAllFeatures(WebAppFeaturesEnum featuresToCheck)
        {
            // A flag counts only if all its bits are set: with flags 6, checking CreatePlaylist
            // (2) gives 6 & 2 = 2, which is true, while PlayPlaylist (8) gives 0, which is false.
            return (m_features & featuresToCheck) == featuresToCheck;
        }

        private bool HasAnyFeatures(WebAppFeaturesEnum featuresToCheck)
        {
            return ((long)m_features & (long)featuresToCheck) > 0;
        }

        [Serializable]
        private enum WebAppFeaturesEnum : long
        {
            None = 0,
            /// <summary>
            /// Every bit except the sign bit is set, so passing long.MaxValue to the constructor
            /// turns on each flag.
            /// </summary>
            AllFeatures = long.MaxValue,

            AddToFavorites = 1,

            // Multi Select
            CreatePlaylist = 2,
            AddToPlaylist = 4,
            PlayPlaylist = 8,
            EditPlaylist = 16,
            InviteToCollaborateToPlaylist = 32,
            PublishPlaylist = 64,

            ExportData = 128,

            MergeVideoWithTags = 256,

            AddNewEvent = 512,
            EditEvent = 1024,
            EditPlaylistEvent = 2048,

            MultiDownload = 4096
        }

        private WebAppFeaturesEnum m_features;
        private int? m_accountId;
    }
}
