/*
 * Defines the permission bits for pools, collections and platform settings as a 64-bit flags enum.
 * Each right is one bit, so a set of rights is stored and tested as a single long.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;

  [Flags]
  public enum AccessRightsEnum : long
  {
    None = 0L,
    /// <summary>
    /// long.MaxValue sets bits 0 to 62, so it contains every flag below and any bit later added up
    /// to 1L &lt;&lt; 62. A test such as (rights &amp; CanBrowseInPool) != 0 succeeds for it.
    /// </summary>
    AllRights = long.MaxValue,
    CanUploadMatchInPool = 1L << 0,
    CanDeleteMatchInPool = 1L << 1,
    CanBrowseInPool = 1L << 2,
    CanCreateCollInPool = 1L << 3,
    CanDeleteCollInPool = 1L << 4,
    CanRenameCollInPool = 1L << 5,
    CanEditDocumentsAllInColl = 1L << 6,
    CanDownloadInColl = 1L << 7,
    CanUploadInColl = 1L << 8,
    CanDeleteInColl = 1L << 9,
    CanBrowseInColl = 1L << 10,
    CanRenameInColl = 1L << 11,
    CanEditCommentsMineInColl = 1L << 12,
    CanMoveToColl = 1L << 13,
    CanModifyKeywordsInColl = 1L << 14,
    CanCreatePool = 1L << 15,
    CanModifyTemplateInColl = 1L << 16,
    CanModifyTemplateInPool = 1L << 17,
    CanRenamePool = 1L << 18,
    CanModifyUploaderSettingsInPool = 1L << 19,
    CanDeletePool = 1L << 20,
    CanModifyMiscSettingsInPool = 1L << 21,
    CanModifyMediaServerSettingsInPool = 1L << 22,
    CanBrowseSettingsInPlatform = 1L << 23,
    CanModifySettingsInPlatform = 1L << 24,
    CanBrowseSettingsInPool = 1L << 25,
    CanCreateLinksToColl = 1L << 26,
    CanFreeSubscribeToColl = 1L << 27,
    CanSubscribeToColl = 1L << 28,
    CanEmbedPlayerFromColl = 1L << 29,
    CanDefineNavigationTreeInPool = 1L << 30,
    CanModifyKeywordOptionInPool = 1L << 31,
    CanPromoteMatchInColl = 1L << 32,
    CanSynchronizeInPool = 1L << 33,
    CanModifyTaggingTemplateInPool = 1L << 34,
    CanViewTaggingTemplateInPool = 1L << 35,
  }
}
