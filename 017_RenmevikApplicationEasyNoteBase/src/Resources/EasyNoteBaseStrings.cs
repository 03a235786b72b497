namespace Renmevik.Application.EasyNote.Base.Resources
{
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Threading;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.6.0.0")]
    [DebuggerNonUserCode()]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class EasyNoteBaseStrings
    {
        public class ResourceNames
        {
            public const string AddButtonTitle = "AddButtonTitle";
            public const string AddDocumentKeyword = "AddDocumentKeyword";
            public const string Button_ConfirmDelete = "Button_ConfirmDelete";
            public const string ButtonEditorTitle = "ButtonEditorTitle";
            public const string ButtonGroup_Add = "ButtonGroup_Add";
            public const string ButtonGroup_Delete = "ButtonGroup_Delete";
            public const string ButtonTemplateBehavior_AppendKeyword = "ButtonTemplateBehavior_AppendKeyword";
            public const string ButtonTemplateBehavior_AppendKeyword_Hint = "ButtonTemplateBehavior_AppendKeyword_Hint";
            public const string ButtonTemplateBehavior_CreateEvent = "ButtonTemplateBehavior_CreateEvent";
            public const string ButtonTemplateBehavior_CreateEvent_Hint = "ButtonTemplateBehavior_CreateEvent_Hint";
            public const string ButtonTemplateBehavior_PermanentKeyword = "ButtonTemplateBehavior_PermanentKeyword";
            public const string ButtonTemplateBehavior_PermanentKeyword_Hint = "ButtonTemplateBehavior_PermanentKeyword_Hint";
            public const string ButtonTemplateEditorTitle = "ButtonTemplateEditorTitle";
            public const string ButtonTemplateProperties_Commit = "ButtonTemplateProperties_Commit";
            public const string ButtonTemplateProperties_PickButtonType = "ButtonTemplateProperties_PickButtonType";
            public const string ButtonTemplateProperties_PickKeywordType = "ButtonTemplateProperties_PickKeywordType";
            public const string ButtonTemplatePropertiesButtonType = "ButtonTemplatePropertiesButtonType";
            public const string ButtonTemplatePropertiesColor = "ButtonTemplatePropertiesColor";
            public const string ButtonTemplatePropertiesDuration = "ButtonTemplatePropertiesDuration";
            public const string ButtonTemplatePropertiesKeywordType = "ButtonTemplatePropertiesKeywordType";
            public const string ButtonTemplatePropertiesName = "ButtonTemplatePropertiesName";
            public const string ButtonTemplatePropertiesPreroll = "ButtonTemplatePropertiesPreroll";
            public const string Cancel = "Cancel";
            public const string ConfirmDeleteAllLexiconEntries = "ConfirmDeleteAllLexiconEntries";
            public const string ConfirmDeleteInstructions = "ConfirmDeleteInstructions";
            public const string ConfirmLogout = "ConfirmLogout";
            public const string ConfirmLogout_Title = "ConfirmLogout_Title";
            public const string DialogMessage_ErrorLoadingDocument = "DialogMessage_ErrorLoadingDocument";
            public const string DialogMessage_ErrorLoadingTaggingTemplate = "DialogMessage_ErrorLoadingTaggingTemplate";
            public const string DialogTitle_Error = "DialogTitle_Error";
            public const string DocumentKeyword_Commit = "DocumentKeyword_Commit";
            public const string DocumentKeyword_Delete = "DocumentKeyword_Delete";
            public const string DocumentKeywordDisplayName = "DocumentKeywordDisplayName";
            public const string DocumentKeywordName = "DocumentKeywordName";
            public const string DocumentKeywordType = "DocumentKeywordType";
            public const string DocumentPropertiesEditor_Commit = "DocumentPropertiesEditor_Commit";
            public const string DocumentSummary_Date = "DocumentSummary_Date";
            public const string DocumentSummary_Duration = "DocumentSummary_Duration";
            public const string DocumentSummary_SceneCount = "DocumentSummary_SceneCount";
            public const string DocumentSummary_SceneCountPlural = "DocumentSummary_SceneCountPlural";
            public const string DocumentView_EndTagging = "DocumentView_EndTagging";
            public const string DocumentView_ResumeScene = "DocumentView_ResumeScene";
            public const string DocumentView_StartNextScene = "DocumentView_StartNextScene";
            public const string DocumentViewNotebookTab = "DocumentViewNotebookTab";
            public const string DocumentViewSummaryTab = "DocumentViewSummaryTab";
            public const string Done = "Done";
            public const string EditButtonGroupTitle = "EditButtonGroupTitle";
            public const string EventList_SceneEventCount = "EventList_SceneEventCount";
            public const string EventList_SceneEventCountPlural = "EventList_SceneEventCountPlural";
            public const string ExportCsvColumnDuration = "ExportCsvColumnDuration";
            public const string ExportCsvColumnName = "ExportCsvColumnName";
            public const string ExportCsvColumnPosition = "ExportCsvColumnPosition";
            public const string ExportCsvColumnScene = "ExportCsvColumnScene";
            public const string ExportCsvMailBody = "ExportCsvMailBody";
            public const string ExportCsvMailBody2 = "ExportCsvMailBody2";
            public const string ExportCsvMailSubject = "ExportCsvMailSubject";
            public const string ExportCsvMailSubject2 = "ExportCsvMailSubject2";
            public const string ExportMenu = "ExportMenu";
            public const string ExportMethodEmail = "ExportMethodEmail";
            public const string ExportXmlMailBody = "ExportXmlMailBody";
            public const string ExportXmlMailSubject = "ExportXmlMailSubject";
            public const string FieldPropertiesEditor_AddKeyword = "FieldPropertiesEditor_AddKeyword";
            public const string FieldPropertiesEditor_ConfirmDelete = "FieldPropertiesEditor_ConfirmDelete";
            public const string FieldPropertiesEditor_DeleteKeyword = "FieldPropertiesEditor_DeleteKeyword";
            public const string FieldPropertiesEditor_EditKeyword = "FieldPropertiesEditor_EditKeyword";
            public const string FieldPropertiesEditor_PickKeywordType = "FieldPropertiesEditor_PickKeywordType";
            public const string IDS_ACCESS_TYPE_DESCRIPTION = "IDS_ACCESS_TYPE_DESCRIPTION";
            public const string IDS_ACCESS_TYPE_DESCRIPTION_TITLE = "IDS_ACCESS_TYPE_DESCRIPTION_TITLE";
            public const string IDS_ACCESS_TYPE_TITLE = "IDS_ACCESS_TYPE_TITLE";
            public const string IDS_CANNOT_ADD_COLLECTION = "IDS_CANNOT_ADD_COLLECTION";
            public const string IDS_CANNOT_PUBLISH = "IDS_CANNOT_PUBLISH";
            public const string IDS_CANNOT_PUBLISH_NEED_CONFIGURATION = "IDS_CANNOT_PUBLISH_NEED_CONFIGURATION";
            public const string IDS_CANNOT_PUBLISH_STORAGE_FULL_INCREASE = "IDS_CANNOT_PUBLISH_STORAGE_FULL_INCREASE";
            public const string IDS_CANNOT_PUBLISH_STORAGE_FULL_UPGRADE = "IDS_CANNOT_PUBLISH_STORAGE_FULL_UPGRADE";
            public const string IDS_CANNOT_PUBLISH_TT = "IDS_CANNOT_PUBLISH_TT";
            public const string IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_EXTEND = "IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_EXTEND";
            public const string IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_UPGRADE = "IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_UPGRADE";
            public const string IDS_CHANGE_CHANNEL = "IDS_CHANGE_CHANNEL";
            public const string IDS_CHANGE_COLLECTION = "IDS_CHANGE_COLLECTION";
            public const string IDS_CHANNEL_CREATION_FAILED = "IDS_CHANNEL_CREATION_FAILED";
            public const string IDS_CHANNEL_EXPIRED = "IDS_CHANNEL_EXPIRED";
            public const string IDS_CHANNEL_EXPIRED_MESSAGE = "IDS_CHANNEL_EXPIRED_MESSAGE";
            public const string IDS_CHANNEL_LOCKED = "IDS_CHANNEL_LOCKED";
            public const string IDS_CHANNEL_QUOTA = "IDS_CHANNEL_QUOTA";
            public const string IDS_CHANNEL_SELECTION_INFOS = "IDS_CHANNEL_SELECTION_INFOS";
            public const string IDS_CHANNEL_STATUS = "IDS_CHANNEL_STATUS";
            public const string IDS_END_DATE = "IDS_END_DATE";
            public const string IDS_LOCAL_TAGGING_TEMPLATE = "IDS_LOCAL_TAGGING_TEMPLATE";
            public const string IDS_LOG_OUT = "IDS_LOG_OUT";
            public const string IDS_LOGGING_IN = "IDS_LOGGING_IN";
            public const string IDS_LOGIN = "IDS_LOGIN";
            public const string IDS_LOGIN_FAILED = "IDS_LOGIN_FAILED";
            public const string IDS_LOGIN_NEXT = "IDS_LOGIN_NEXT";
            public const string IDS_NO_CHANNELS_MESSAGE = "IDS_NO_CHANNELS_MESSAGE";
            public const string IDS_PUBLISH = "IDS_PUBLISH";
            public const string IDS_PUBLISH_SUCCESS_MESSAGE = "IDS_PUBLISH_SUCCESS_MESSAGE";
            public const string IDS_PUBLISH_SUCCESS_MESSAGE_TT = "IDS_PUBLISH_SUCCESS_MESSAGE_TT";
            public const string IDS_PUBLISH_SUCCESS_TITLE = "IDS_PUBLISH_SUCCESS_TITLE";
            public const string IDS_PUBLISHING_CHANNELS = "IDS_PUBLISHING_CHANNELS";
            public const string IDS_PUBLISHING_COLLECTIONS = "IDS_PUBLISHING_COLLECTIONS";
            public const string IDS_PUBLISHING_ERROR = "IDS_PUBLISHING_ERROR";
            public const string IDS_PUBLISHING_ERRORTRYAGAIN = "IDS_PUBLISHING_ERRORTRYAGAIN";
            public const string IDS_PUBLISHING_JOB_DESCRIPTION = "IDS_PUBLISHING_JOB_DESCRIPTION";
            public const string IDS_PUBLISHING_JOB_DESCRIPTION_TT = "IDS_PUBLISHING_JOB_DESCRIPTION_TT";
            public const string IDS_QUOTA_EXCEEDED = "IDS_QUOTA_EXCEEDED";
            public const string IDS_QUOTA_EXCEEDED_MESSAGE = "IDS_QUOTA_EXCEEDED_MESSAGE";
            public const string IDS_RENEW_MYRENMEVIK = "IDS_RENEW_MYRENMEVIK";
            public const string IDS_SEARCH_COLLECTION = "IDS_SEARCH_COLLECTION";
            public const string IDS_SELECT_CHANNEL = "IDS_SELECT_CHANNEL";
            public const string IDS_SHARE_CANNOT_SENDMAIL = "IDS_SHARE_CANNOT_SENDMAIL";
            public const string IDS_STORAGE_FULL = "IDS_STORAGE_FULL";
            public const string IDS_STORE_COLLECTION = "IDS_STORE_COLLECTION";
            public const string IDS_TRIAL_MYRENMEVIK = "IDS_TRIAL_MYRENMEVIK";
            public const string IDS_UPLOAD_TO = "IDS_UPLOAD_TO";
            public const string IDS_UPLOADING = "IDS_UPLOADING";
            public const string IDS_USED_SPACE = "IDS_USED_SPACE";
            public const string IDS_VALIDITY_UNLIMITED = "IDS_VALIDITY_UNLIMITED";
            public const string LexiconEditor_DeleteAll = "LexiconEditor_DeleteAll";
            public const string LexiconEditor_ImportEntriesFromTaggingTemplate = "LexiconEditor_ImportEntriesFromTaggingTemplate";
            public const string LexiconEntryAdd = "LexiconEntryAdd";
            public const string LexiconEntryDelete = "LexiconEntryDelete";
            public const string LexiconEntryEditPlayer = "LexiconEntryEditPlayer";
            public const string LexiconEntryEditTeam = "LexiconEntryEditTeam";
            public const string LexiconEntryNewPlayer = "LexiconEntryNewPlayer";
            public const string LexiconEntryNewTeam = "LexiconEntryNewTeam";
            public const string LexiconEntryNone = "LexiconEntryNone";
            public const string LexiconEntryPickList_Default = "LexiconEntryPickList_Default";
            public const string LexiconEntryPickList_DefaultTeam = "LexiconEntryPickList_DefaultTeam";
            public const string LexiconEntrySave = "LexiconEntrySave";
            public const string LexiconManage = "LexiconManage";
            public const string LexiconPickValue = "LexiconPickValue";
            public const string Loading = "Loading";
            public const string MenuItemAbout = "MenuItemAbout";
            public const string MenuItemAddButton = "MenuItemAddButton";
            public const string MenuItemBlog = "MenuItemBlog";
            public const string MenuItemDelete = "MenuItemDelete";
            public const string MenuItemDuplicate = "MenuItemDuplicate";
            public const string MenuItemEdit = "MenuItemEdit";
            public const string MenuItemLockPanel = "MenuItemLockPanel";
            public const string MenuItemNotebooks = "MenuItemNotebooks";
            public const string MenuItemPanels = "MenuItemPanels";
            public const string MenuItemPublish = "MenuItemPublish";
            public const string MenuItemSettings = "MenuItemSettings";
            public const string MenuItemSupport = "MenuItemSupport";
            public const string MenuItemToggleSize = "MenuItemToggleSize";
            public const string MenuItemUndo = "MenuItemUndo";
            public const string MoveTo = "MoveTo";
            public const string NewDocument_documentKeywords = "NewDocument_documentKeywords";
            public const string NewDocumentKeywordName = "NewDocumentKeywordName";
            public const string NewDocumentPropertiesEditor_Commit = "NewDocumentPropertiesEditor_Commit";
            public const string NewDocumentPropertiesEditor_Date = "NewDocumentPropertiesEditor_Date";
            public const string NewDocumentPropertiesEditor_Name = "NewDocumentPropertiesEditor_Name";
            public const string NewDocumentTitleForUI = "NewDocumentTitleForUI";
            public const string NewNotebook = "NewNotebook";
            public const string NewNotebookLabel = "NewNotebookLabel";
            public const string NewPanel = "NewPanel";
            public const string NewPanelLabel = "NewPanelLabel";
            public const string NewTaggingPane_SelectChannel = "NewTaggingPane_SelectChannel";
            public const string NewTaggingPane_StandardModels = "NewTaggingPane_StandardModels";
            public const string Notebooks_ConfirmDelete = "Notebooks_ConfirmDelete";
            public const string Notebooks_ConfirmDeletes = "Notebooks_ConfirmDeletes";
            public const string NotebookViewTitle = "NotebookViewTitle";
            public const string Ok = "Ok";
            public const string PanelEditorManageTitle = "PanelEditorManageTitle";
            public const string PanelEditorPanelTitle = "PanelEditorPanelTitle";
            public const string PanelEditorPanelTitle2 = "PanelEditorPanelTitle2";
            public const string PanelEditorPropertiesTitle = "PanelEditorPropertiesTitle";
            public const string PanelPropertiesEditorCategories = "PanelPropertiesEditorCategories";
            public const string PanelPropertiesEditorKeywords = "PanelPropertiesEditorKeywords";
            public const string PanelPropertiesEditorPanelName = "PanelPropertiesEditorPanelName";
            public const string PanelPropertiesEditorSceneName = "PanelPropertiesEditorSceneName";
            public const string PanelPropertiesEditorShowSecondPanel = "PanelPropertiesEditorShowSecondPanel";
            public const string Panels_ConfirmDelete = "Panels_ConfirmDelete";
            public const string Panels_ConfirmDeletes = "Panels_ConfirmDeletes";
            public const string PanelViewTitle = "PanelViewTitle";
            public const string PickModelTitle = "PickModelTitle";
            public const string PickPanelNoPanels = "PickPanelNoPanels";
            public const string PickPanelTitle = "PickPanelTitle";
            public const string PickPanelToMergeTitle = "PickPanelToMergeTitle";
            public const string Schema_Player_NameColumn = "Schema_Player_NameColumn";
            public const string Schema_Player_TeamColumn = "Schema_Player_TeamColumn";
            public const string Schema_Team_NameColumn = "Schema_Team_NameColumn";
            public const string SchemaDescriptionName_KeywordSchema = "SchemaDescriptionName_KeywordSchema";
            public const string SchemaDescriptionName_PlayerSchema = "SchemaDescriptionName_PlayerSchema";
            public const string SchemaDescriptionName_TeamSchema = "SchemaDescriptionName_TeamSchema";
            public const string SchemaName_KeywordSchema = "SchemaName_KeywordSchema";
            public const string SchemaName_PlayerSchema = "SchemaName_PlayerSchema";
            public const string SchemaName_TeamSchema = "SchemaName_TeamSchema";
            public const string SegmentDescriptionLabel = "SegmentDescriptionLabel";
            public const string SegmentEditor_Commit = "SegmentEditor_Commit";
            public const string SegmentEditorTitle = "SegmentEditorTitle";
            public const string SegmentNameLabel = "SegmentNameLabel";
            public const string SelectExportMethod = "SelectExportMethod";
            public const string SettingsViewCSVColumnSeparator = "SettingsViewCSVColumnSeparator";
            public const string SettingsViewCSVColumnSeparator_Comma = "SettingsViewCSVColumnSeparator_Comma";
            public const string SettingsViewCSVColumnSeparator_Semicolon = "SettingsViewCSVColumnSeparator_Semicolon";
            public const string SettingsViewCSVColumnSeparator_Tab = "SettingsViewCSVColumnSeparator_Tab";
            public const string SettingsViewCSVExport = "SettingsViewCSVExport";
            public const string SettingsViewHelp = "SettingsViewHelp";
            public const string SettingsViewMilliseconds = "SettingsViewMilliseconds";
            public const string SettingsViewPauseTimer = "SettingsViewPauseTimer";
            public const string SettingsViewTimeFormat = "SettingsViewTimeFormat";
            public const string SettingsViewTimerSettings = "SettingsViewTimerSettings";
            public const string SettingsViewVersion = "SettingsViewVersion";
            public const string SmallTimeFormat = "SmallTimeFormat";
            public const string TaggingButtonProperties_Commit = "TaggingButtonProperties_Commit";
            public const string TaggingButtonProperties_ConfirmDelete = "TaggingButtonProperties_ConfirmDelete";
            public const string TaggingButtonProperties_Delete = "TaggingButtonProperties_Delete";
            public const string TaggingButtonProperties_DeleteButton = "TaggingButtonProperties_DeleteButton";
            public const string TaggingButtonProperties_PickColor = "TaggingButtonProperties_PickColor";
            public const string TaggingButtonProperties_PickDuration = "TaggingButtonProperties_PickDuration";
            public const string TaggingButtonProperties_PickKeywordPickList = "TaggingButtonProperties_PickKeywordPickList";
            public const string TaggingButtonProperties_PickKeywordSource = "TaggingButtonProperties_PickKeywordSource";
            public const string TaggingButtonProperties_PickPreroll = "TaggingButtonProperties_PickPreroll";
            public const string TaggingButtonProperties_SetColor = "TaggingButtonProperties_SetColor";
            public const string TaggingButtonPropertiesColor = "TaggingButtonPropertiesColor";
            public const string TaggingButtonPropertiesDisplayName = "TaggingButtonPropertiesDisplayName";
            public const string TaggingButtonPropertiesDuration = "TaggingButtonPropertiesDuration";
            public const string TaggingButtonPropertiesKeyword = "TaggingButtonPropertiesKeyword";
            public const string TaggingButtonPropertiesKeywordAny = "TaggingButtonPropertiesKeywordAny";
            public const string TaggingButtonPropertiesKeywordAnyTeamPlaying = "TaggingButtonPropertiesKeywordAnyTeamPlaying";
            public const string TaggingButtonPropertiesKeywordConstraint = "TaggingButtonPropertiesKeywordConstraint";
            public const string TaggingButtonPropertiesPreroll = "TaggingButtonPropertiesPreroll";
            public const string TaggingPanelModel_ActionCategory = "TaggingPanelModel_ActionCategory";
            public const string TaggingPanelModel_Blank_Name = "TaggingPanelModel_Blank_Name";
            public const string TaggingPanelModel_DefaultPeriodName = "TaggingPanelModel_DefaultPeriodName";
            public const string TaggingPanelModel_EasyTag_Tuto_GoodBad = "TaggingPanelModel_EasyTag_Tuto_GoodBad";
            public const string TaggingPanelModel_EasyTag_Tuto_GoodBad_Bad = "TaggingPanelModel_EasyTag_Tuto_GoodBad_Bad";
            public const string TaggingPanelModel_EasyTag_Tuto_GoodBad_Good = "TaggingPanelModel_EasyTag_Tuto_GoodBad_Good";
            public const string TaggingPanelModel_EasyTag_Tuto_Judo = "TaggingPanelModel_EasyTag_Tuto_Judo";
            public const string TaggingPanelModel_EasyTag_Tuto_Judo_Hajime = "TaggingPanelModel_EasyTag_Tuto_Judo_Hajime";
            public const string TaggingPanelModel_EasyTag_Tuto_Judo_Ippon = "TaggingPanelModel_EasyTag_Tuto_Judo_Ippon";
            public const string TaggingPanelModel_EasyTag_Tuto_Judo_Matte = "TaggingPanelModel_EasyTag_Tuto_Judo_Matte";
            public const string TaggingPanelModel_EasyTag_Tuto_Judo_Wazaari = "TaggingPanelModel_EasyTag_Tuto_Judo_Wazaari";
            public const string TaggingPanelModel_EasyTag_Tuto_Judo_Yuko = "TaggingPanelModel_EasyTag_Tuto_Judo_Yuko";
            public const string TaggingPanelModel_EasyTag_Tuto_Soccer = "TaggingPanelModel_EasyTag_Tuto_Soccer";
            public const string TaggingPanelModel_EasyTag_Tuto_Soccer_Chance = "TaggingPanelModel_EasyTag_Tuto_Soccer_Chance";
            public const string TaggingPanelModel_EasyTag_Tuto_Soccer_Corner = "TaggingPanelModel_EasyTag_Tuto_Soccer_Corner";
            public const string TaggingPanelModel_EasyTag_Tuto_Soccer_FreeKick = "TaggingPanelModel_EasyTag_Tuto_Soccer_FreeKick";
            public const string TaggingPanelModel_EasyTag_Tuto_Soccer_Goal = "TaggingPanelModel_EasyTag_Tuto_Soccer_Goal";
            public const string TaggingPanelModel_EasyTag_Tuto_Tennis = "TaggingPanelModel_EasyTag_Tuto_Tennis";
            public const string TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMade = "TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMade";
            public const string TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMissed = "TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMissed";
            public const string TaggingPanelModel_EasyTag_Tuto_Tennis_UnforcedError = "TaggingPanelModel_EasyTag_Tuto_Tennis_UnforcedError";
            public const string TaggingPanelModel_EasyTag_Tuto_Tennis_Winner = "TaggingPanelModel_EasyTag_Tuto_Tennis_Winner";
            public const string TaggingPanelModel_Empty_Keyword = "TaggingPanelModel_Empty_Keyword";
            public const string TaggingPanelModel_NewCategory = "TaggingPanelModel_NewCategory";
            public const string TaggingPanelModel_OneOnOne_ActionKeyword_Point = "TaggingPanelModel_OneOnOne_ActionKeyword_Point";
            public const string TaggingPanelModel_OneOnOne_Name = "TaggingPanelModel_OneOnOne_Name";
            public const string TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorA = "TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorA";
            public const string TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorB = "TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorB";
            public const string TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerA = "TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerA";
            public const string TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerB = "TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerB";
            public const string TaggingPanelModel_OneOnOne_Period_Name = "TaggingPanelModel_OneOnOne_Period_Name";
            public const string TaggingPanelModel_OneOnOne_Player_Name = "TaggingPanelModel_OneOnOne_Player_Name";
            public const string TaggingPanelModel_OneOnOne_PlayerA_Label = "TaggingPanelModel_OneOnOne_PlayerA_Label";
            public const string TaggingPanelModel_OneOnOne_PlayerB_Label = "TaggingPanelModel_OneOnOne_PlayerB_Label";
            public const string TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerA = "TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerA";
            public const string TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerB = "TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerB";
            public const string TaggingPanelModel_OneOnOne_Tournament_Name = "TaggingPanelModel_OneOnOne_Tournament_Name";
            public const string TaggingPanelModel_OutcomeCategory = "TaggingPanelModel_OutcomeCategory";
            public const string TaggingPanelModel_PlayerCategory = "TaggingPanelModel_PlayerCategory";
            public const string TaggingPanelModel_TeamCategory = "TaggingPanelModel_TeamCategory";
            public const string TaggingPanelModel_TeamSport_ActionKeyword_FreeKick = "TaggingPanelModel_TeamSport_ActionKeyword_FreeKick";
            public const string TaggingPanelModel_TeamSport_ActionKeyword_Pass = "TaggingPanelModel_TeamSport_ActionKeyword_Pass";
            public const string TaggingPanelModel_TeamSport_ActionKeyword_Shot = "TaggingPanelModel_TeamSport_ActionKeyword_Shot";
            public const string TaggingPanelModel_TeamSport_Name = "TaggingPanelModel_TeamSport_Name";
            public const string TaggingPanelModel_TeamSport_OutcomeKeyword_Bad = "TaggingPanelModel_TeamSport_OutcomeKeyword_Bad";
            public const string TaggingPanelModel_TeamSport_OutcomeKeyword_Good = "TaggingPanelModel_TeamSport_OutcomeKeyword_Good";
            public const string TaggingPanelModel_TeamSport_Period_Name = "TaggingPanelModel_TeamSport_Period_Name";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Att1 = "TaggingPanelModel_TeamSport_PlayerKeyword_Att1";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Att2 = "TaggingPanelModel_TeamSport_PlayerKeyword_Att2";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Def1 = "TaggingPanelModel_TeamSport_PlayerKeyword_Def1";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Def2 = "TaggingPanelModel_TeamSport_PlayerKeyword_Def2";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Def3 = "TaggingPanelModel_TeamSport_PlayerKeyword_Def3";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Def4 = "TaggingPanelModel_TeamSport_PlayerKeyword_Def4";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_GoalKeeper = "TaggingPanelModel_TeamSport_PlayerKeyword_GoalKeeper";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Mid1 = "TaggingPanelModel_TeamSport_PlayerKeyword_Mid1";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Mid2 = "TaggingPanelModel_TeamSport_PlayerKeyword_Mid2";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Mid3 = "TaggingPanelModel_TeamSport_PlayerKeyword_Mid3";
            public const string TaggingPanelModel_TeamSport_PlayerKeyword_Mid4 = "TaggingPanelModel_TeamSport_PlayerKeyword_Mid4";
            public const string TaggingPanelModel_TeamSport_Season_Name = "TaggingPanelModel_TeamSport_Season_Name";
            public const string TaggingPanelModel_TeamSport_Team_Name = "TaggingPanelModel_TeamSport_Team_Name";
            public const string TaggingPanelModel_TeamSport_TeamA_Label = "TaggingPanelModel_TeamSport_TeamA_Label";
            public const string TaggingPanelModel_TeamSport_TeamB_Label = "TaggingPanelModel_TeamSport_TeamB_Label";
            public const string TaggingPanelModel_Tutorial_ActionKeyword_Action1 = "TaggingPanelModel_Tutorial_ActionKeyword_Action1";
            public const string TaggingPanelModel_Tutorial_ActionKeyword_Action1_Label = "TaggingPanelModel_Tutorial_ActionKeyword_Action1_Label";
            public const string TaggingPanelModel_Tutorial_ActionKeyword_Action2 = "TaggingPanelModel_Tutorial_ActionKeyword_Action2";
            public const string TaggingPanelModel_Tutorial_ActionKeyword_Action2_Label = "TaggingPanelModel_Tutorial_ActionKeyword_Action2_Label";
            public const string TaggingPanelModel_Tutorial_ActionKeyword_Phase = "TaggingPanelModel_Tutorial_ActionKeyword_Phase";
            public const string TaggingPanelModel_Tutorial_ActionKeyword_Phase_Label = "TaggingPanelModel_Tutorial_ActionKeyword_Phase_Label";
            public const string TaggingPanelModel_Tutorial_Name = "TaggingPanelModel_Tutorial_Name";
            public const string TaggingPanelModel_Tutorial_OutcomeKeyword_Bad = "TaggingPanelModel_Tutorial_OutcomeKeyword_Bad";
            public const string TaggingPanelModel_Tutorial_OutcomeKeyword_Bad_Label = "TaggingPanelModel_Tutorial_OutcomeKeyword_Bad_Label";
            public const string TaggingPanelModel_Tutorial_OutcomeKeyword_Good = "TaggingPanelModel_Tutorial_OutcomeKeyword_Good";
            public const string TaggingPanelModel_Tutorial_OutcomeKeyword_Good_Label = "TaggingPanelModel_Tutorial_OutcomeKeyword_Good_Label";
            public const string TaggingPanelModel_Tutorial_PlayerKeyword_Player1 = "TaggingPanelModel_Tutorial_PlayerKeyword_Player1";
            public const string TaggingPanelModel_Tutorial_PlayerKeyword_Player2 = "TaggingPanelModel_Tutorial_PlayerKeyword_Player2";
            public const string TaggingPanelModel_Tutorial_Tournament_Name = "TaggingPanelModel_Tutorial_Tournament_Name";
            public const string TaggingSceneRecordingDuration = "TaggingSceneRecordingDuration";
            public const string TaggingStartRecording = "TaggingStartRecording";
            public const string TaggingStopRecording = "TaggingStopRecording";
            public const string TaggingTeamCategoryName = "TaggingTeamCategoryName";
            public const string TaggingTemplateEditor_ManageLexicon = "TaggingTemplateEditor_ManageLexicon";
            public const string TaggingViewNotebookTab = "TaggingViewNotebookTab";
            public const string TaggingViewTaggingTab = "TaggingViewTaggingTab";
            public const string TaggingViewTaggingTab2 = "TaggingViewTaggingTab2";
            public const string ValidationError_CategoryEmpty = "ValidationError_CategoryEmpty";
            public const string ValidationError_DocumentNameEmpty = "ValidationError_DocumentNameEmpty";
            public const string ValidationError_DuplicatedCategory = "ValidationError_DuplicatedCategory";
            public const string ValidationError_KeywordEmpty = "ValidationError_KeywordEmpty";
            public const string ValidationError_PanelNameEmpty = "ValidationError_PanelNameEmpty";
            public const string ValidationError_SceneNameEmpty = "ValidationError_SceneNameEmpty";
            public const string VariableDuration = "VariableDuration";
        }

        private static global::System.Resources.ResourceManager resourceMan;
        
        private static object _internalSyncObject;

        public static object InternalSyncObject {
            get {
                if (_internalSyncObject == null) {
                    global::System.Threading.Interlocked.CompareExchange(ref _internalSyncObject, new object(), null);
                }
                return _internalSyncObject;
            }
        }

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public EasyNoteBaseStrings() {
        }

        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan is null)) {
                    global::System.Threading.Monitor.Enter(InternalSyncObject);
                    try {
                        if ((resourceMan is null)) {
                            global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Renmevik.Application.EasyNote.Base.Resources.EasyNoteBaseStrings", typeof(EasyNoteBaseStrings).Assembly);
                            global::System.Threading.Interlocked.Exchange(ref resourceMan, temp);
                        }
                    }
                    finally {
                        global::System.Threading.Monitor.Exit(InternalSyncObject);
                    }
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        public static string AddButtonTitle => ResourceManager.GetString("AddButtonTitle", resourceCulture);

        public static string AddDocumentKeyword => ResourceManager.GetString("AddDocumentKeyword", resourceCulture);

        public static string Button_ConfirmDelete => ResourceManager.GetString("Button_ConfirmDelete", resourceCulture);

        public static string ButtonEditorTitle => ResourceManager.GetString("ButtonEditorTitle", resourceCulture);

        public static string ButtonGroup_Add => ResourceManager.GetString("ButtonGroup_Add", resourceCulture);

        public static string ButtonGroup_Delete => ResourceManager.GetString("ButtonGroup_Delete", resourceCulture);

        public static string ButtonTemplateBehavior_AppendKeyword => ResourceManager.GetString("ButtonTemplateBehavior_AppendKeyword", resourceCulture);

        public static string ButtonTemplateBehavior_AppendKeyword_Hint => ResourceManager.GetString("ButtonTemplateBehavior_AppendKeyword_Hint", resourceCulture);

        public static string ButtonTemplateBehavior_CreateEvent => ResourceManager.GetString("ButtonTemplateBehavior_CreateEvent", resourceCulture);

        public static string ButtonTemplateBehavior_CreateEvent_Hint => ResourceManager.GetString("ButtonTemplateBehavior_CreateEvent_Hint", resourceCulture);

        public static string ButtonTemplateBehavior_PermanentKeyword => ResourceManager.GetString("ButtonTemplateBehavior_PermanentKeyword", resourceCulture);

        public static string ButtonTemplateBehavior_PermanentKeyword_Hint => ResourceManager.GetString("ButtonTemplateBehavior_PermanentKeyword_Hint", resourceCulture);

        public static string ButtonTemplateEditorTitle => ResourceManager.GetString("ButtonTemplateEditorTitle", resourceCulture);

        public static string ButtonTemplateProperties_Commit => ResourceManager.GetString("ButtonTemplateProperties_Commit", resourceCulture);

        public static string ButtonTemplateProperties_PickButtonType => ResourceManager.GetString("ButtonTemplateProperties_PickButtonType", resourceCulture);

        public static string ButtonTemplateProperties_PickKeywordType => ResourceManager.GetString("ButtonTemplateProperties_PickKeywordType", resourceCulture);

        public static string ButtonTemplatePropertiesButtonType => ResourceManager.GetString("ButtonTemplatePropertiesButtonType", resourceCulture);

        public static string ButtonTemplatePropertiesColor => ResourceManager.GetString("ButtonTemplatePropertiesColor", resourceCulture);

        public static string ButtonTemplatePropertiesDuration => ResourceManager.GetString("ButtonTemplatePropertiesDuration", resourceCulture);

        public static string ButtonTemplatePropertiesKeywordType => ResourceManager.GetString("ButtonTemplatePropertiesKeywordType", resourceCulture);

        public static string ButtonTemplatePropertiesName => ResourceManager.GetString("ButtonTemplatePropertiesName", resourceCulture);

        public static string ButtonTemplatePropertiesPreroll => ResourceManager.GetString("ButtonTemplatePropertiesPreroll", resourceCulture);

        public static string Cancel => ResourceManager.GetString("Cancel", resourceCulture);

        public static string ConfirmDeleteAllLexiconEntries => ResourceManager.GetString("ConfirmDeleteAllLexiconEntries", resourceCulture);

        public static string ConfirmDeleteInstructions => ResourceManager.GetString("ConfirmDeleteInstructions", resourceCulture);

        public static string ConfirmLogout => ResourceManager.GetString("ConfirmLogout", resourceCulture);

        public static string ConfirmLogout_Title => ResourceManager.GetString("ConfirmLogout_Title", resourceCulture);

        public static string DialogMessage_ErrorLoadingDocument => ResourceManager.GetString("DialogMessage_ErrorLoadingDocument", resourceCulture);

        public static string DialogMessage_ErrorLoadingTaggingTemplate => ResourceManager.GetString("DialogMessage_ErrorLoadingTaggingTemplate", resourceCulture);

        public static string DialogTitle_Error => ResourceManager.GetString("DialogTitle_Error", resourceCulture);

        public static string DocumentKeyword_Commit => ResourceManager.GetString("DocumentKeyword_Commit", resourceCulture);

        public static string DocumentKeyword_Delete => ResourceManager.GetString("DocumentKeyword_Delete", resourceCulture);

        public static string DocumentKeywordDisplayName => ResourceManager.GetString("DocumentKeywordDisplayName", resourceCulture);

        public static string DocumentKeywordName => ResourceManager.GetString("DocumentKeywordName", resourceCulture);

        public static string DocumentKeywordType => ResourceManager.GetString("DocumentKeywordType", resourceCulture);

        public static string DocumentPropertiesEditor_Commit => ResourceManager.GetString("DocumentPropertiesEditor_Commit", resourceCulture);

        public static string DocumentSummary_Date => ResourceManager.GetString("DocumentSummary_Date", resourceCulture);

        public static string DocumentSummary_Duration => ResourceManager.GetString("DocumentSummary_Duration", resourceCulture);

        public static string DocumentSummary_SceneCount => ResourceManager.GetString("DocumentSummary_SceneCount", resourceCulture);

        public static string DocumentSummary_SceneCountPlural => ResourceManager.GetString("DocumentSummary_SceneCountPlural", resourceCulture);

        public static string DocumentView_EndTagging => ResourceManager.GetString("DocumentView_EndTagging", resourceCulture);

        public static string DocumentView_ResumeScene => ResourceManager.GetString("DocumentView_ResumeScene", resourceCulture);

        public static string DocumentView_StartNextScene => ResourceManager.GetString("DocumentView_StartNextScene", resourceCulture);

        public static string DocumentViewNotebookTab => ResourceManager.GetString("DocumentViewNotebookTab", resourceCulture);

        public static string DocumentViewSummaryTab => ResourceManager.GetString("DocumentViewSummaryTab", resourceCulture);

        public static string Done => ResourceManager.GetString("Done", resourceCulture);

        public static string EditButtonGroupTitle => ResourceManager.GetString("EditButtonGroupTitle", resourceCulture);

        public static string EventList_SceneEventCount => ResourceManager.GetString("EventList_SceneEventCount", resourceCulture);

        public static string EventList_SceneEventCountPlural => ResourceManager.GetString("EventList_SceneEventCountPlural", resourceCulture);

        public static string ExportCsvColumnDuration => ResourceManager.GetString("ExportCsvColumnDuration", resourceCulture);

        public static string ExportCsvColumnName => ResourceManager.GetString("ExportCsvColumnName", resourceCulture);

        public static string ExportCsvColumnPosition => ResourceManager.GetString("ExportCsvColumnPosition", resourceCulture);

        public static string ExportCsvColumnScene => ResourceManager.GetString("ExportCsvColumnScene", resourceCulture);

        public static string ExportCsvMailBody => ResourceManager.GetString("ExportCsvMailBody", resourceCulture);

        public static string ExportCsvMailBody2 => ResourceManager.GetString("ExportCsvMailBody2", resourceCulture);

        public static string ExportCsvMailSubject => ResourceManager.GetString("ExportCsvMailSubject", resourceCulture);

        public static string ExportCsvMailSubject2 => ResourceManager.GetString("ExportCsvMailSubject2", resourceCulture);

        public static string ExportMenu => ResourceManager.GetString("ExportMenu", resourceCulture);

        public static string ExportMethodEmail => ResourceManager.GetString("ExportMethodEmail", resourceCulture);

        public static string ExportXmlMailBody => ResourceManager.GetString("ExportXmlMailBody", resourceCulture);

        public static string ExportXmlMailSubject => ResourceManager.GetString("ExportXmlMailSubject", resourceCulture);

        public static string FieldPropertiesEditor_AddKeyword => ResourceManager.GetString("FieldPropertiesEditor_AddKeyword", resourceCulture);

        public static string FieldPropertiesEditor_ConfirmDelete => ResourceManager.GetString("FieldPropertiesEditor_ConfirmDelete", resourceCulture);

        public static string FieldPropertiesEditor_DeleteKeyword => ResourceManager.GetString("FieldPropertiesEditor_DeleteKeyword", resourceCulture);

        public static string FieldPropertiesEditor_EditKeyword => ResourceManager.GetString("FieldPropertiesEditor_EditKeyword", resourceCulture);

        public static string FieldPropertiesEditor_PickKeywordType => ResourceManager.GetString("FieldPropertiesEditor_PickKeywordType", resourceCulture);

        public static string IDS_ACCESS_TYPE_DESCRIPTION => ResourceManager.GetString("IDS_ACCESS_TYPE_DESCRIPTION", resourceCulture);

        public static string IDS_ACCESS_TYPE_DESCRIPTION_TITLE => ResourceManager.GetString("IDS_ACCESS_TYPE_DESCRIPTION_TITLE", resourceCulture);

        public static string IDS_ACCESS_TYPE_TITLE => ResourceManager.GetString("IDS_ACCESS_TYPE_TITLE", resourceCulture);

        public static string IDS_CANNOT_ADD_COLLECTION => ResourceManager.GetString("IDS_CANNOT_ADD_COLLECTION", resourceCulture);

        public static string IDS_CANNOT_PUBLISH => ResourceManager.GetString("IDS_CANNOT_PUBLISH", resourceCulture);

        public static string IDS_CANNOT_PUBLISH_NEED_CONFIGURATION => ResourceManager.GetString("IDS_CANNOT_PUBLISH_NEED_CONFIGURATION", resourceCulture);

        public static string IDS_CANNOT_PUBLISH_STORAGE_FULL_INCREASE => ResourceManager.GetString("IDS_CANNOT_PUBLISH_STORAGE_FULL_INCREASE", resourceCulture);

        public static string IDS_CANNOT_PUBLISH_STORAGE_FULL_UPGRADE => ResourceManager.GetString("IDS_CANNOT_PUBLISH_STORAGE_FULL_UPGRADE", resourceCulture);

        public static string IDS_CANNOT_PUBLISH_TT => ResourceManager.GetString("IDS_CANNOT_PUBLISH_TT", resourceCulture);

        public static string IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_EXTEND => ResourceManager.GetString("IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_EXTEND", resourceCulture);

        public static string IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_UPGRADE => ResourceManager.GetString("IDS_CANNOT_PUBLISH_VALIDITY_EXPIRED_UPGRADE", resourceCulture);

        public static string IDS_CHANGE_CHANNEL => ResourceManager.GetString("IDS_CHANGE_CHANNEL", resourceCulture);

        public static string IDS_CHANGE_COLLECTION => ResourceManager.GetString("IDS_CHANGE_COLLECTION", resourceCulture);

        public static string IDS_CHANNEL_CREATION_FAILED => ResourceManager.GetString("IDS_CHANNEL_CREATION_FAILED", resourceCulture);

        public static string IDS_CHANNEL_EXPIRED => ResourceManager.GetString("IDS_CHANNEL_EXPIRED", resourceCulture);

        public static string IDS_CHANNEL_EXPIRED_MESSAGE => ResourceManager.GetString("IDS_CHANNEL_EXPIRED_MESSAGE", resourceCulture);

        public static string IDS_CHANNEL_LOCKED => ResourceManager.GetString("IDS_CHANNEL_LOCKED", resourceCulture);

        public static string IDS_CHANNEL_QUOTA => ResourceManager.GetString("IDS_CHANNEL_QUOTA", resourceCulture);

        public static string IDS_CHANNEL_SELECTION_INFOS => ResourceManager.GetString("IDS_CHANNEL_SELECTION_INFOS", resourceCulture);

        public static string IDS_CHANNEL_STATUS => ResourceManager.GetString("IDS_CHANNEL_STATUS", resourceCulture);

        public static string IDS_END_DATE => ResourceManager.GetString("IDS_END_DATE", resourceCulture);

        public static string IDS_LOCAL_TAGGING_TEMPLATE => ResourceManager.GetString("IDS_LOCAL_TAGGING_TEMPLATE", resourceCulture);

        public static string IDS_LOG_OUT => ResourceManager.GetString("IDS_LOG_OUT", resourceCulture);

        public static string IDS_LOGGING_IN => ResourceManager.GetString("IDS_LOGGING_IN", resourceCulture);

        public static string IDS_LOGIN => ResourceManager.GetString("IDS_LOGIN", resourceCulture);

        public static string IDS_LOGIN_FAILED => ResourceManager.GetString("IDS_LOGIN_FAILED", resourceCulture);

        public static string IDS_LOGIN_NEXT => ResourceManager.GetString("IDS_LOGIN_NEXT", resourceCulture);

        public static string IDS_NO_CHANNELS_MESSAGE => ResourceManager.GetString("IDS_NO_CHANNELS_MESSAGE", resourceCulture);

        public static string IDS_PUBLISH => ResourceManager.GetString("IDS_PUBLISH", resourceCulture);

        public static string IDS_PUBLISH_SUCCESS_MESSAGE => ResourceManager.GetString("IDS_PUBLISH_SUCCESS_MESSAGE", resourceCulture);

        public static string IDS_PUBLISH_SUCCESS_MESSAGE_TT => ResourceManager.GetString("IDS_PUBLISH_SUCCESS_MESSAGE_TT", resourceCulture);

        public static string IDS_PUBLISH_SUCCESS_TITLE => ResourceManager.GetString("IDS_PUBLISH_SUCCESS_TITLE", resourceCulture);

        public static string IDS_PUBLISHING_CHANNELS => ResourceManager.GetString("IDS_PUBLISHING_CHANNELS", resourceCulture);

        public static string IDS_PUBLISHING_COLLECTIONS => ResourceManager.GetString("IDS_PUBLISHING_COLLECTIONS", resourceCulture);

        public static string IDS_PUBLISHING_ERROR => ResourceManager.GetString("IDS_PUBLISHING_ERROR", resourceCulture);

        public static string IDS_PUBLISHING_ERRORTRYAGAIN => ResourceManager.GetString("IDS_PUBLISHING_ERRORTRYAGAIN", resourceCulture);

        public static string IDS_PUBLISHING_JOB_DESCRIPTION => ResourceManager.GetString("IDS_PUBLISHING_JOB_DESCRIPTION", resourceCulture);

        public static string IDS_PUBLISHING_JOB_DESCRIPTION_TT => ResourceManager.GetString("IDS_PUBLISHING_JOB_DESCRIPTION_TT", resourceCulture);

        public static string IDS_QUOTA_EXCEEDED => ResourceManager.GetString("IDS_QUOTA_EXCEEDED", resourceCulture);

        public static string IDS_QUOTA_EXCEEDED_MESSAGE => ResourceManager.GetString("IDS_QUOTA_EXCEEDED_MESSAGE", resourceCulture);

        public static string IDS_RENEW_MYRENMEVIK => ResourceManager.GetString("IDS_RENEW_MYRENMEVIK", resourceCulture);

        public static string IDS_SEARCH_COLLECTION => ResourceManager.GetString("IDS_SEARCH_COLLECTION", resourceCulture);

        public static string IDS_SELECT_CHANNEL => ResourceManager.GetString("IDS_SELECT_CHANNEL", resourceCulture);

        public static string IDS_SHARE_CANNOT_SENDMAIL => ResourceManager.GetString("IDS_SHARE_CANNOT_SENDMAIL", resourceCulture);

        public static string IDS_STORAGE_FULL => ResourceManager.GetString("IDS_STORAGE_FULL", resourceCulture);

        public static string IDS_STORE_COLLECTION => ResourceManager.GetString("IDS_STORE_COLLECTION", resourceCulture);

        public static string IDS_TRIAL_MYRENMEVIK => ResourceManager.GetString("IDS_TRIAL_MYRENMEVIK", resourceCulture);

        public static string IDS_UPLOAD_TO => ResourceManager.GetString("IDS_UPLOAD_TO", resourceCulture);

        public static string IDS_UPLOADING => ResourceManager.GetString("IDS_UPLOADING", resourceCulture);

        public static string IDS_USED_SPACE => ResourceManager.GetString("IDS_USED_SPACE", resourceCulture);

        public static string IDS_VALIDITY_UNLIMITED => ResourceManager.GetString("IDS_VALIDITY_UNLIMITED", resourceCulture);

        public static string LexiconEditor_DeleteAll => ResourceManager.GetString("LexiconEditor_DeleteAll", resourceCulture);

        public static string LexiconEditor_ImportEntriesFromTaggingTemplate => ResourceManager.GetString("LexiconEditor_ImportEntriesFromTaggingTemplate", resourceCulture);

        public static string LexiconEntryAdd => ResourceManager.GetString("LexiconEntryAdd", resourceCulture);

        public static string LexiconEntryDelete => ResourceManager.GetString("LexiconEntryDelete", resourceCulture);

        public static string LexiconEntryEditPlayer => ResourceManager.GetString("LexiconEntryEditPlayer", resourceCulture);

        public static string LexiconEntryEditTeam => ResourceManager.GetString("LexiconEntryEditTeam", resourceCulture);

        public static string LexiconEntryNewPlayer => ResourceManager.GetString("LexiconEntryNewPlayer", resourceCulture);

        public static string LexiconEntryNewTeam => ResourceManager.GetString("LexiconEntryNewTeam", resourceCulture);

        public static string LexiconEntryNone => ResourceManager.GetString("LexiconEntryNone", resourceCulture);

        public static string LexiconEntryPickList_Default => ResourceManager.GetString("LexiconEntryPickList_Default", resourceCulture);

        public static string LexiconEntryPickList_DefaultTeam => ResourceManager.GetString("LexiconEntryPickList_DefaultTeam", resourceCulture);

        public static string LexiconEntrySave => ResourceManager.GetString("LexiconEntrySave", resourceCulture);

        public static string LexiconManage => ResourceManager.GetString("LexiconManage", resourceCulture);

        public static string LexiconPickValue => ResourceManager.GetString("LexiconPickValue", resourceCulture);

        public static string Loading => ResourceManager.GetString("Loading", resourceCulture);

        public static string MenuItemAbout => ResourceManager.GetString("MenuItemAbout", resourceCulture);

        public static string MenuItemAddButton => ResourceManager.GetString("MenuItemAddButton", resourceCulture);

        public static string MenuItemBlog => ResourceManager.GetString("MenuItemBlog", resourceCulture);

        public static string MenuItemDelete => ResourceManager.GetString("MenuItemDelete", resourceCulture);

        public static string MenuItemDuplicate => ResourceManager.GetString("MenuItemDuplicate", resourceCulture);

        public static string MenuItemEdit => ResourceManager.GetString("MenuItemEdit", resourceCulture);

        public static string MenuItemLockPanel => ResourceManager.GetString("MenuItemLockPanel", resourceCulture);

        public static string MenuItemNotebooks => ResourceManager.GetString("MenuItemNotebooks", resourceCulture);

        public static string MenuItemPanels => ResourceManager.GetString("MenuItemPanels", resourceCulture);

        public static string MenuItemPublish => ResourceManager.GetString("MenuItemPublish", resourceCulture);

        public static string MenuItemSettings => ResourceManager.GetString("MenuItemSettings", resourceCulture);

        public static string MenuItemSupport => ResourceManager.GetString("MenuItemSupport", resourceCulture);

        public static string MenuItemToggleSize => ResourceManager.GetString("MenuItemToggleSize", resourceCulture);

        public static string MenuItemUndo => ResourceManager.GetString("MenuItemUndo", resourceCulture);

        public static string MoveTo => ResourceManager.GetString("MoveTo", resourceCulture);

        public static string NewDocument_documentKeywords => ResourceManager.GetString("NewDocument_documentKeywords", resourceCulture);

        public static string NewDocumentKeywordName => ResourceManager.GetString("NewDocumentKeywordName", resourceCulture);

        public static string NewDocumentPropertiesEditor_Commit => ResourceManager.GetString("NewDocumentPropertiesEditor_Commit", resourceCulture);

        public static string NewDocumentPropertiesEditor_Date => ResourceManager.GetString("NewDocumentPropertiesEditor_Date", resourceCulture);

        public static string NewDocumentPropertiesEditor_Name => ResourceManager.GetString("NewDocumentPropertiesEditor_Name", resourceCulture);

        public static string NewDocumentTitleForUI => ResourceManager.GetString("NewDocumentTitleForUI", resourceCulture);

        public static string NewNotebook => ResourceManager.GetString("NewNotebook", resourceCulture);

        public static string NewNotebookLabel => ResourceManager.GetString("NewNotebookLabel", resourceCulture);

        public static string NewPanel => ResourceManager.GetString("NewPanel", resourceCulture);

        public static string NewPanelLabel => ResourceManager.GetString("NewPanelLabel", resourceCulture);

        public static string NewTaggingPane_SelectChannel => ResourceManager.GetString("NewTaggingPane_SelectChannel", resourceCulture);

        public static string NewTaggingPane_StandardModels => ResourceManager.GetString("NewTaggingPane_StandardModels", resourceCulture);

        public static string Notebooks_ConfirmDelete => ResourceManager.GetString("Notebooks_ConfirmDelete", resourceCulture);

        public static string Notebooks_ConfirmDeletes => ResourceManager.GetString("Notebooks_ConfirmDeletes", resourceCulture);

        public static string NotebookViewTitle => ResourceManager.GetString("NotebookViewTitle", resourceCulture);

        public static string Ok => ResourceManager.GetString("Ok", resourceCulture);

        public static string PanelEditorManageTitle => ResourceManager.GetString("PanelEditorManageTitle", resourceCulture);

        public static string PanelEditorPanelTitle => ResourceManager.GetString("PanelEditorPanelTitle", resourceCulture);

        public static string PanelEditorPanelTitle2 => ResourceManager.GetString("PanelEditorPanelTitle2", resourceCulture);

        public static string PanelEditorPropertiesTitle => ResourceManager.GetString("PanelEditorPropertiesTitle", resourceCulture);

        public static string PanelPropertiesEditorCategories => ResourceManager.GetString("PanelPropertiesEditorCategories", resourceCulture);

        public static string PanelPropertiesEditorKeywords => ResourceManager.GetString("PanelPropertiesEditorKeywords", resourceCulture);

        public static string PanelPropertiesEditorPanelName => ResourceManager.GetString("PanelPropertiesEditorPanelName", resourceCulture);

        public static string PanelPropertiesEditorSceneName => ResourceManager.GetString("PanelPropertiesEditorSceneName", resourceCulture);

        public static string PanelPropertiesEditorShowSecondPanel => ResourceManager.GetString("PanelPropertiesEditorShowSecondPanel", resourceCulture);

        public static string Panels_ConfirmDelete => ResourceManager.GetString("Panels_ConfirmDelete", resourceCulture);

        public static string Panels_ConfirmDeletes => ResourceManager.GetString("Panels_ConfirmDeletes", resourceCulture);

        public static string PanelViewTitle => ResourceManager.GetString("PanelViewTitle", resourceCulture);

        public static string PickModelTitle => ResourceManager.GetString("PickModelTitle", resourceCulture);

        public static string PickPanelNoPanels => ResourceManager.GetString("PickPanelNoPanels", resourceCulture);

        public static string PickPanelTitle => ResourceManager.GetString("PickPanelTitle", resourceCulture);

        public static string PickPanelToMergeTitle => ResourceManager.GetString("PickPanelToMergeTitle", resourceCulture);

        public static string Schema_Player_NameColumn => ResourceManager.GetString("Schema_Player_NameColumn", resourceCulture);

        public static string Schema_Player_TeamColumn => ResourceManager.GetString("Schema_Player_TeamColumn", resourceCulture);

        public static string Schema_Team_NameColumn => ResourceManager.GetString("Schema_Team_NameColumn", resourceCulture);

        public static string SchemaDescriptionName_KeywordSchema => ResourceManager.GetString("SchemaDescriptionName_KeywordSchema", resourceCulture);

        public static string SchemaDescriptionName_PlayerSchema => ResourceManager.GetString("SchemaDescriptionName_PlayerSchema", resourceCulture);

        public static string SchemaDescriptionName_TeamSchema => ResourceManager.GetString("SchemaDescriptionName_TeamSchema", resourceCulture);

        public static string SchemaName_KeywordSchema => ResourceManager.GetString("SchemaName_KeywordSchema", resourceCulture);

        public static string SchemaName_PlayerSchema => ResourceManager.GetString("SchemaName_PlayerSchema", resourceCulture);

        public static string SchemaName_TeamSchema => ResourceManager.GetString("SchemaName_TeamSchema", resourceCulture);

        public static string SegmentDescriptionLabel => ResourceManager.GetString("SegmentDescriptionLabel", resourceCulture);

        public static string SegmentEditor_Commit => ResourceManager.GetString("SegmentEditor_Commit", resourceCulture);

        public static string SegmentEditorTitle => ResourceManager.GetString("SegmentEditorTitle", resourceCulture);

        public static string SegmentNameLabel => ResourceManager.GetString("SegmentNameLabel", resourceCulture);

        public static string SelectExportMethod => ResourceManager.GetString("SelectExportMethod", resourceCulture);

        public static string SettingsViewCSVColumnSeparator => ResourceManager.GetString("SettingsViewCSVColumnSeparator", resourceCulture);

        public static string SettingsViewCSVColumnSeparator_Comma => ResourceManager.GetString("SettingsViewCSVColumnSeparator_Comma", resourceCulture);

        public static string SettingsViewCSVColumnSeparator_Semicolon => ResourceManager.GetString("SettingsViewCSVColumnSeparator_Semicolon", resourceCulture);

        public static string SettingsViewCSVColumnSeparator_Tab => ResourceManager.GetString("SettingsViewCSVColumnSeparator_Tab", resourceCulture);

        public static string SettingsViewCSVExport => ResourceManager.GetString("SettingsViewCSVExport", resourceCulture);

        public static string SettingsViewHelp => ResourceManager.GetString("SettingsViewHelp", resourceCulture);

        public static string SettingsViewMilliseconds => ResourceManager.GetString("SettingsViewMilliseconds", resourceCulture);

        public static string SettingsViewPauseTimer => ResourceManager.GetString("SettingsViewPauseTimer", resourceCulture);

        public static string SettingsViewTimeFormat => ResourceManager.GetString("SettingsViewTimeFormat", resourceCulture);

        public static string SettingsViewTimerSettings => ResourceManager.GetString("SettingsViewTimerSettings", resourceCulture);

        public static string SettingsViewVersion => ResourceManager.GetString("SettingsViewVersion", resourceCulture);

        public static string SmallTimeFormat => ResourceManager.GetString("SmallTimeFormat", resourceCulture);

        public static string TaggingButtonProperties_Commit => ResourceManager.GetString("TaggingButtonProperties_Commit", resourceCulture);

        public static string TaggingButtonProperties_ConfirmDelete => ResourceManager.GetString("TaggingButtonProperties_ConfirmDelete", resourceCulture);

        public static string TaggingButtonProperties_Delete => ResourceManager.GetString("TaggingButtonProperties_Delete", resourceCulture);

        public static string TaggingButtonProperties_DeleteButton => ResourceManager.GetString("TaggingButtonProperties_DeleteButton", resourceCulture);

        public static string TaggingButtonProperties_PickColor => ResourceManager.GetString("TaggingButtonProperties_PickColor", resourceCulture);

        public static string TaggingButtonProperties_PickDuration => ResourceManager.GetString("TaggingButtonProperties_PickDuration", resourceCulture);

        public static string TaggingButtonProperties_PickKeywordPickList => ResourceManager.GetString("TaggingButtonProperties_PickKeywordPickList", resourceCulture);

        public static string TaggingButtonProperties_PickKeywordSource => ResourceManager.GetString("TaggingButtonProperties_PickKeywordSource", resourceCulture);

        public static string TaggingButtonProperties_PickPreroll => ResourceManager.GetString("TaggingButtonProperties_PickPreroll", resourceCulture);

        public static string TaggingButtonProperties_SetColor => ResourceManager.GetString("TaggingButtonProperties_SetColor", resourceCulture);

        public static string TaggingButtonPropertiesColor => ResourceManager.GetString("TaggingButtonPropertiesColor", resourceCulture);

        public static string TaggingButtonPropertiesDisplayName => ResourceManager.GetString("TaggingButtonPropertiesDisplayName", resourceCulture);

        public static string TaggingButtonPropertiesDuration => ResourceManager.GetString("TaggingButtonPropertiesDuration", resourceCulture);

        public static string TaggingButtonPropertiesKeyword => ResourceManager.GetString("TaggingButtonPropertiesKeyword", resourceCulture);

        public static string TaggingButtonPropertiesKeywordAny => ResourceManager.GetString("TaggingButtonPropertiesKeywordAny", resourceCulture);

        public static string TaggingButtonPropertiesKeywordAnyTeamPlaying => ResourceManager.GetString("TaggingButtonPropertiesKeywordAnyTeamPlaying", resourceCulture);

        public static string TaggingButtonPropertiesKeywordConstraint => ResourceManager.GetString("TaggingButtonPropertiesKeywordConstraint", resourceCulture);

        public static string TaggingButtonPropertiesPreroll => ResourceManager.GetString("TaggingButtonPropertiesPreroll", resourceCulture);

        public static string TaggingPanelModel_ActionCategory => ResourceManager.GetString("TaggingPanelModel_ActionCategory", resourceCulture);

        public static string TaggingPanelModel_Blank_Name => ResourceManager.GetString("TaggingPanelModel_Blank_Name", resourceCulture);

        public static string TaggingPanelModel_DefaultPeriodName => ResourceManager.GetString("TaggingPanelModel_DefaultPeriodName", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_GoodBad => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_GoodBad", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_GoodBad_Bad => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_GoodBad_Bad", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_GoodBad_Good => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_GoodBad_Good", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Judo => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Judo", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Judo_Hajime => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Judo_Hajime", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Judo_Ippon => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Judo_Ippon", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Judo_Matte => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Judo_Matte", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Judo_Wazaari => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Judo_Wazaari", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Judo_Yuko => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Judo_Yuko", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Soccer => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Soccer", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Soccer_Chance => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Soccer_Chance", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Soccer_Corner => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Soccer_Corner", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Soccer_FreeKick => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Soccer_FreeKick", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Soccer_Goal => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Soccer_Goal", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Tennis => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Tennis", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMade => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMade", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMissed => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Tennis_ServeMissed", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Tennis_UnforcedError => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Tennis_UnforcedError", resourceCulture);

        public static string TaggingPanelModel_EasyTag_Tuto_Tennis_Winner => ResourceManager.GetString("TaggingPanelModel_EasyTag_Tuto_Tennis_Winner", resourceCulture);

        public static string TaggingPanelModel_Empty_Keyword => ResourceManager.GetString("TaggingPanelModel_Empty_Keyword", resourceCulture);

        public static string TaggingPanelModel_NewCategory => ResourceManager.GetString("TaggingPanelModel_NewCategory", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_ActionKeyword_Point => ResourceManager.GetString("TaggingPanelModel_OneOnOne_ActionKeyword_Point", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_Name => ResourceManager.GetString("TaggingPanelModel_OneOnOne_Name", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorA => ResourceManager.GetString("TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorA", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorB => ResourceManager.GetString("TaggingPanelModel_OneOnOne_OutcomeKeyword_ErrorB", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerA => ResourceManager.GetString("TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerA", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerB => ResourceManager.GetString("TaggingPanelModel_OneOnOne_OutcomeKeyword_WinnerB", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_Period_Name => ResourceManager.GetString("TaggingPanelModel_OneOnOne_Period_Name", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_Player_Name => ResourceManager.GetString("TaggingPanelModel_OneOnOne_Player_Name", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_PlayerA_Label => ResourceManager.GetString("TaggingPanelModel_OneOnOne_PlayerA_Label", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_PlayerB_Label => ResourceManager.GetString("TaggingPanelModel_OneOnOne_PlayerB_Label", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerA => ResourceManager.GetString("TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerA", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerB => ResourceManager.GetString("TaggingPanelModel_OneOnOne_PlayerKeyword_PlayerB", resourceCulture);

        public static string TaggingPanelModel_OneOnOne_Tournament_Name => ResourceManager.GetString("TaggingPanelModel_OneOnOne_Tournament_Name", resourceCulture);

        public static string TaggingPanelModel_OutcomeCategory => ResourceManager.GetString("TaggingPanelModel_OutcomeCategory", resourceCulture);

        public static string TaggingPanelModel_PlayerCategory => ResourceManager.GetString("TaggingPanelModel_PlayerCategory", resourceCulture);

        public static string TaggingPanelModel_TeamCategory => ResourceManager.GetString("TaggingPanelModel_TeamCategory", resourceCulture);

        public static string TaggingPanelModel_TeamSport_ActionKeyword_FreeKick => ResourceManager.GetString("TaggingPanelModel_TeamSport_ActionKeyword_FreeKick", resourceCulture);

        public static string TaggingPanelModel_TeamSport_ActionKeyword_Pass => ResourceManager.GetString("TaggingPanelModel_TeamSport_ActionKeyword_Pass", resourceCulture);

        public static string TaggingPanelModel_TeamSport_ActionKeyword_Shot => ResourceManager.GetString("TaggingPanelModel_TeamSport_ActionKeyword_Shot", resourceCulture);

        public static string TaggingPanelModel_TeamSport_Name => ResourceManager.GetString("TaggingPanelModel_TeamSport_Name", resourceCulture);

        public static string TaggingPanelModel_TeamSport_OutcomeKeyword_Bad => ResourceManager.GetString("TaggingPanelModel_TeamSport_OutcomeKeyword_Bad", resourceCulture);

        public static string TaggingPanelModel_TeamSport_OutcomeKeyword_Good => ResourceManager.GetString("TaggingPanelModel_TeamSport_OutcomeKeyword_Good", resourceCulture);

        public static string TaggingPanelModel_TeamSport_Period_Name => ResourceManager.GetString("TaggingPanelModel_TeamSport_Period_Name", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Att1 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Att1", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Att2 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Att2", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Def1 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Def1", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Def2 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Def2", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Def3 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Def3", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Def4 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Def4", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_GoalKeeper => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_GoalKeeper", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Mid1 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Mid1", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Mid2 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Mid2", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Mid3 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Mid3", resourceCulture);

        public static string TaggingPanelModel_TeamSport_PlayerKeyword_Mid4 => ResourceManager.GetString("TaggingPanelModel_TeamSport_PlayerKeyword_Mid4", resourceCulture);

        public static string TaggingPanelModel_TeamSport_Season_Name => ResourceManager.GetString("TaggingPanelModel_TeamSport_Season_Name", resourceCulture);

        public static string TaggingPanelModel_TeamSport_Team_Name => ResourceManager.GetString("TaggingPanelModel_TeamSport_Team_Name", resourceCulture);

        public static string TaggingPanelModel_TeamSport_TeamA_Label => ResourceManager.GetString("TaggingPanelModel_TeamSport_TeamA_Label", resourceCulture);

        public static string TaggingPanelModel_TeamSport_TeamB_Label => ResourceManager.GetString("TaggingPanelModel_TeamSport_TeamB_Label", resourceCulture);

        public static string TaggingPanelModel_Tutorial_ActionKeyword_Action1 => ResourceManager.GetString("TaggingPanelModel_Tutorial_ActionKeyword_Action1", resourceCulture);

        public static string TaggingPanelModel_Tutorial_ActionKeyword_Action1_Label => ResourceManager.GetString("TaggingPanelModel_Tutorial_ActionKeyword_Action1_Label", resourceCulture);

        public static string TaggingPanelModel_Tutorial_ActionKeyword_Action2 => ResourceManager.GetString("TaggingPanelModel_Tutorial_ActionKeyword_Action2", resourceCulture);

        public static string TaggingPanelModel_Tutorial_ActionKeyword_Action2_Label => ResourceManager.GetString("TaggingPanelModel_Tutorial_ActionKeyword_Action2_Label", resourceCulture);

        public static string TaggingPanelModel_Tutorial_ActionKeyword_Phase => ResourceManager.GetString("TaggingPanelModel_Tutorial_ActionKeyword_Phase", resourceCulture);

        public static string TaggingPanelModel_Tutorial_ActionKeyword_Phase_Label => ResourceManager.GetString("TaggingPanelModel_Tutorial_ActionKeyword_Phase_Label", resourceCulture);

        public static string TaggingPanelModel_Tutorial_Name => ResourceManager.GetString("TaggingPanelModel_Tutorial_Name", resourceCulture);

        public static string TaggingPanelModel_Tutorial_OutcomeKeyword_Bad => ResourceManager.GetString("TaggingPanelModel_Tutorial_OutcomeKeyword_Bad", resourceCulture);

        public static string TaggingPanelModel_Tutorial_OutcomeKeyword_Bad_Label => ResourceManager.GetString("TaggingPanelModel_Tutorial_OutcomeKeyword_Bad_Label", resourceCulture);

        public static string TaggingPanelModel_Tutorial_OutcomeKeyword_Good => ResourceManager.GetString("TaggingPanelModel_Tutorial_OutcomeKeyword_Good", resourceCulture);

        public static string TaggingPanelModel_Tutorial_OutcomeKeyword_Good_Label => ResourceManager.GetString("TaggingPanelModel_Tutorial_OutcomeKeyword_Good_Label", resourceCulture);

        public static string TaggingPanelModel_Tutorial_PlayerKeyword_Player1 => ResourceManager.GetString("TaggingPanelModel_Tutorial_PlayerKeyword_Player1", resourceCulture);

        public static string TaggingPanelModel_Tutorial_PlayerKeyword_Player2 => ResourceManager.GetString("TaggingPanelModel_Tutorial_PlayerKeyword_Player2", resourceCulture);

        public static string TaggingPanelModel_Tutorial_Tournament_Name => ResourceManager.GetString("TaggingPanelModel_Tutorial_Tournament_Name", resourceCulture);

        public static string TaggingSceneRecordingDuration => ResourceManager.GetString("TaggingSceneRecordingDuration", resourceCulture);

        public static string TaggingStartRecording => ResourceManager.GetString("TaggingStartRecording", resourceCulture);

        public static string TaggingStopRecording => ResourceManager.GetString("TaggingStopRecording", resourceCulture);

        public static string TaggingTeamCategoryName => ResourceManager.GetString("TaggingTeamCategoryName", resourceCulture);

        public static string TaggingTemplateEditor_ManageLexicon => ResourceManager.GetString("TaggingTemplateEditor_ManageLexicon", resourceCulture);

        public static string TaggingViewNotebookTab => ResourceManager.GetString("TaggingViewNotebookTab", resourceCulture);

        public static string TaggingViewTaggingTab => ResourceManager.GetString("TaggingViewTaggingTab", resourceCulture);

        public static string TaggingViewTaggingTab2 => ResourceManager.GetString("TaggingViewTaggingTab2", resourceCulture);

        public static string ValidationError_CategoryEmpty => ResourceManager.GetString("ValidationError_CategoryEmpty", resourceCulture);

        public static string ValidationError_DocumentNameEmpty => ResourceManager.GetString("ValidationError_DocumentNameEmpty", resourceCulture);

        public static string ValidationError_DuplicatedCategory => ResourceManager.GetString("ValidationError_DuplicatedCategory", resourceCulture);

        public static string ValidationError_KeywordEmpty => ResourceManager.GetString("ValidationError_KeywordEmpty", resourceCulture);

        public static string ValidationError_PanelNameEmpty => ResourceManager.GetString("ValidationError_PanelNameEmpty", resourceCulture);

        public static string ValidationError_SceneNameEmpty => ResourceManager.GetString("ValidationError_SceneNameEmpty", resourceCulture);

        public static string VariableDuration => ResourceManager.GetString("VariableDuration", resourceCulture);

        public static string Button_ConfirmDeleteFormat(object arg0) => string.Format(resourceCulture, Button_ConfirmDelete, arg0);

        public static string ButtonEditorTitleFormat(object arg0) => string.Format(resourceCulture, ButtonEditorTitle, arg0);

        public static string ConfirmDeleteInstructionsFormat(object arg0) => string.Format(resourceCulture, ConfirmDeleteInstructions, arg0);

        public static string DocumentSummary_SceneCountFormat(object arg0) => string.Format(resourceCulture, DocumentSummary_SceneCount, arg0);

        public static string DocumentSummary_SceneCountPluralFormat(object arg0) => string.Format(resourceCulture, DocumentSummary_SceneCountPlural, arg0);

        public static string DocumentView_ResumeSceneFormat(object arg0) => string.Format(resourceCulture, DocumentView_ResumeScene, arg0);

        public static string DocumentView_StartNextSceneFormat(object arg0) => string.Format(resourceCulture, DocumentView_StartNextScene, arg0);

        public static string EventList_SceneEventCountFormat(object arg0) => string.Format(resourceCulture, EventList_SceneEventCount, arg0);

        public static string EventList_SceneEventCountPluralFormat(object arg0) => string.Format(resourceCulture, EventList_SceneEventCountPlural, arg0);

        public static string ExportCsvMailBody2Format(object arg0) => string.Format(resourceCulture, ExportCsvMailBody2, arg0);

        public static string ExportCsvMailSubjectFormat(object arg0) => string.Format(resourceCulture, ExportCsvMailSubject, arg0);

        public static string ExportCsvMailSubject2Format(object arg0, object arg1) => string.Format(resourceCulture, ExportCsvMailSubject2, arg0, arg1);

        public static string ExportXmlMailSubjectFormat(object arg0) => string.Format(resourceCulture, ExportXmlMailSubject, arg0);

        public static string IDS_CHANNEL_QUOTAFormat(object arg0, object arg1) => string.Format(resourceCulture, IDS_CHANNEL_QUOTA, arg0, arg1);

        public static string IDS_PUBLISHING_ERRORFormat(object arg0) => string.Format(resourceCulture, IDS_PUBLISHING_ERROR, arg0);

        public static string LexiconEntryAddFormat(object arg0) => string.Format(resourceCulture, LexiconEntryAdd, arg0);

        public static string LexiconManageFormat(object arg0) => string.Format(resourceCulture, LexiconManage, arg0);

        public static string LexiconPickValueFormat(object arg0) => string.Format(resourceCulture, LexiconPickValue, arg0);

        public static string NewDocumentKeywordNameFormat(object arg0) => string.Format(resourceCulture, NewDocumentKeywordName, arg0);

        public static string NewDocumentTitleForUIFormat(object arg0) => string.Format(resourceCulture, NewDocumentTitleForUI, arg0);

        public static string Notebooks_ConfirmDeletesFormat(object arg0) => string.Format(resourceCulture, Notebooks_ConfirmDeletes, arg0);

        public static string Panels_ConfirmDeletesFormat(object arg0) => string.Format(resourceCulture, Panels_ConfirmDeletes, arg0);

        public static string SmallTimeFormatFormat(object arg0) => string.Format(resourceCulture, SmallTimeFormat, arg0);

        public static string TaggingButtonPropertiesKeywordAnyFormat(object arg0) => string.Format(resourceCulture, TaggingButtonPropertiesKeywordAny, arg0);

        public static string TaggingButtonPropertiesKeywordConstraintFormat(object arg0, object arg1) => string.Format(resourceCulture, TaggingButtonPropertiesKeywordConstraint, arg0, arg1);

        public static string TaggingPanelModel_NewCategoryFormat(object arg0) => string.Format(resourceCulture, TaggingPanelModel_NewCategory, arg0);

        public static string TaggingStartRecordingFormat(object arg0) => string.Format(resourceCulture, TaggingStartRecording, arg0);

        public static string TaggingStopRecordingFormat(object arg0) => string.Format(resourceCulture, TaggingStopRecording, arg0);

        public static string TaggingTeamCategoryNameFormat(object arg0) => string.Format(resourceCulture, TaggingTeamCategoryName, arg0);
    }
}
