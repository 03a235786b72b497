namespace Renmevik.Model.Session
{
    /// <summary>
    /// Freeze context.
    /// </summary>
    [System.Flags]
    public enum FreezeContext
    {
        /// <summary>
        /// No freeze context.
        /// </summary>
        None = 0x0,

        /// <summary>
        /// Presenter item add child context.
        /// </summary>
        PresenterItemAddChild = 0x1,

        /// <summary>
        /// Presenter item remove child context.
        /// </summary>
        PresenterItemRemoveChild = 0x2,

        /// <summary>
        /// Presenter item update info context.
        /// </summary>
        PresenterItemUpdateBaseInfo = 0x4,

        /// <summary>
        /// Presenter item update keyword list context.
        /// </summary>
        PresenterItemUpdateKeywordList = 0x8,

        /// <summary>
        /// Presenter item add annotation context.
        /// </summary>
        PresenterItemAddAnnotation = 0x10,

        /// <summary>
        /// Presenter item remove annotation context.
        /// </summary>
        PresenterItemRemoveAnnotation = 0x20,

        /// <summary>
        /// Presenter item update annotation context.
        /// </summary>
        PresenterItemUpdateAnnotation = 0x40,

        /// <summary>
        /// Presenter item match add attached file context.
        /// </summary>
        PresenterItemMatchAddAttachedFile = 0x80,

        /// <summary>
        /// Presenter item match remove attached file context.
        /// </summary>
        PresenterItemMatchRemoveAttachedFile = 0x100,

        /// <summary>
        /// Presenter item match list add keyword context.
        /// </summary>
        PresenterItemMatchListAddKeyword = 0x200,

        /// <summary>
        /// Presenter item match list unassign keyword context.
        /// </summary>
        PresenterItemMatchListUnassignKeyword = 0x400,

        /// <summary>
        /// Organizer retrieve presenter items.
        /// </summary>
        OrganizerRetrievePresenterItemList = 0x800,

        /// <summary>
        /// Organizer update presenter items from matchlist.
        /// </summary>
        OrganizerUpdatePresenterItemMatchList = 0x1000,

        /// <summary>
        /// Organizer retrieve filters.
        /// </summary>
        OrganizerRetrieveFilterList = 0x2000,

        /// <summary>
        /// Organizer retrieve collections.
        /// </summary>
        OrganizerRetrieveCollectionList = 0x4000,

        /// <summary>
        /// Organizer retrieve navigation groups.
        /// </summary>
        OrganizerRetrieveNavigationGroupList = 0x8000,

        /// <summary>
        /// KeywordManager retrieve.
        /// </summary>
        KeywordManagerRetrieve = 0x10000,

        /// <summary>
        /// KeywordManager update.
        /// </summary>
        KeywordManagerUpdate = 0x20000,

        /// <summary>
        /// KeywordManager second update.
        /// </summary>
        KeywordManagerUpdate2 = 0x40000,

        /// <summary>
        /// NavigationTreeDefinitionList retrieve.
        /// </summary>
        NavigationTreeDefinitionListRetrieve = 0x80000,

        /// <summary>
        /// NavigationTreeDefinitionList update.
        /// </summary>
        NavigationTreeDefinitionListUpdate = 0x100000,

        /// <summary>
        /// Presenter retrieving match.
        /// </summary>
        PresenterRetrievingMatch = 0x200000,

        /// <summary>
        /// Presenter logging in.
        /// </summary>
        PresenterLoggingIn = 0x400000,

        /// <summary>
        /// Uploadable channel retrieve.
        /// </summary>
        UploadableChannelRetrieve = 0x800000,

        /// <summary>
        /// Uploadable collection retrieve.
        /// </summary>
        UploadableCollectionRetrieve = 0x1000000,

        /// <summary>
        /// Presenter item match list change in presenter item order.
        /// </summary>
        PresenterItemMoveChild = 0x2000000,

        /// <summary>
        /// Navigation tree definition.
        /// </summary>
        DefineNavigationTree = 0x4000000,

        /// <summary>
        /// Situation definition.
        /// </summary>
        DefineSituation = 0x8000000,

        RetrievingUploadChannelList = UploadableChannelRetrieve,
        KeywordManagerRetrieval = KeywordManagerRetrieve,
        IsRetrievingKeyword = OrganizerRetrieveFilterList,
    }
}
