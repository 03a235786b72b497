/*
 * Lists administrative permissions as single bits of a long, so several rights combine with | and
 * are tested with &.
 */
namespace Renmevik.DCPSecurity.Base
{
  using System;

  [Flags]
  public enum AdminRightsEnum : long
  {
    None = 0L,
    AllRights = long.MaxValue,
    CanAdminPlatform = 1L << 0,
    CanAdminChannel = 1L << 1,
    CanViewPlatformStats = 1L << 2,
    CanViewChannelStats = 1L << 3,
    CanManageCollections = 1L << 4,
    CanManageMembers = 1L << 5,
    CanViewAdvancedChannelStats = 1L << 6,
    CanManageCollectionAccesses = 1L << 7,
    CanViewLicenses = 1L << 8,
    /// <summary>
    /// No name is defined for 1L &lt;&lt; 9; the numbering goes from 8 to 10.
    /// </summary>
    CanManageAccounts = 1L << 10,
    CanManageCredits = 1L << 11,
    CanManageTests = 1L << 12,
    CanManageMediaServers = 1L << 13,
    CanAccessCbsMaintenance = 1L << 14,
    CanCreatePersonalAccess = 1L << 15,
    CanManageLicenses = 1L << 16,
  }
}
