namespace Renmevik.Model.Presenter
{
    public static class Settings
    {
        /// <summary>
        /// An array of ranks that can be unlocked while in Data model. That's because the data model has no
        /// session to simulate.
        /// If null then no unlock will be possible at all. If not null, then only 
        /// ranks that are included in this array will be unlockable.
        /// Set this to new int[] {-1} to allow unlocking all ranks, or to null, to prevent unlocking any rank.
        /// </summary>
        public static int[] UnlockedMultiViewRanksForDataModel = null;

        /// <summary>
        /// Option to save the DDs on the remote temporary files instead of the remote library document.
        /// This should be true everywhere other than the presenters connected to the HSP,
        /// and the HSP (because both presenters and HSP share the same remote documents in the HSP).
        /// </summary>
        public static bool SaveSceneDrawingsOnRemoteDocuments = false;

        /// <summary>
        /// Option to sync the temporary remote document into the library remote document upon a SaveAll
        /// This should be true everywhere other than the presenters connected to the HSP,
        /// and the HSP (because both presenters and HSP share the same remote documents in the HSP).
        /// </summary>
        public static bool MergeTempIntoLibrarySceneDrawingsOnRemoteDocuments = true;

        /// <summary>
        /// Off by default; commenting on playlists has to be turned on explicitly.
        /// </summary>
        public static bool EnableCommentingForPlaylists = false;
    }
}
