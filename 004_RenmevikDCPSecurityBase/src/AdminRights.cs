/*
 * Wraps a flags value of admin rights and answers questions about it. Each Can property tests one
 * flag, and CanAdmin is true with either admin flag. SetAdminRight and ResetAdminRight add or
 * remove flags in place and return the new value. The long constructor rebuilds the flags from a
 * stored number, keeping only the enum's defined values whose bits are all present.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    public class AdminRights
    {
        private AdminRightsEnum m_adminRightsValue;
             
        public AdminRights(AdminRightsEnum adminRightsValue)
        {
            m_adminRightsValue = adminRightsValue;
        }

        public AdminRights(long adminRightsValueAsLong)
        {
            // Zero or negative input leaves the value at its default of no flags.
            if (adminRightsValueAsLong > 0)
            {
                foreach (long flag in Enum.GetValues(typeof(AdminRightsEnum)))
                {
                    // A flag is taken only when all its bits are set, so bits that match no
                    // defined member are dropped; e.g. a number holding the bits of two flags plus
                    // one undefined bit yields just those two flags.
                    if ((adminRightsValueAsLong & flag) == flag)
                        m_adminRightsValue |= (AdminRightsEnum)flag;
                }
            }
        }

        public AdminRightsEnum AdminRightsValue { get { return m_adminRightsValue; } }
        public bool CanAdminPlatform { get { return HasAllRights(AdminRightsEnum.CanAdminPlatform); } }
        public bool CanAdminChannel { get { return HasAllRights(AdminRightsEnum.CanAdminChannel); } }
        public bool CanViewPlatformStats { get { return HasAllRights(AdminRightsEnum.CanViewPlatformStats); } }
        public bool CanViewChannelStats { get { return HasAllRights(AdminRightsEnum.CanViewChannelStats); } }
        public bool CanManageCollections { get { return HasAllRights(AdminRightsEnum.CanManageCollections); } }
        public bool CanManageMembers{ get { return HasAllRights(AdminRightsEnum.CanManageMembers); } }
        public bool CanViewAdvancedChannelStats { get { return HasAllRights(AdminRightsEnum.CanViewAdvancedChannelStats); } }
        public bool CanManageCollectionAccesses { get { return HasAllRights(AdminRightsEnum.CanManageCollectionAccesses); } }
        public bool CanViewLicenses { get { return HasAllRights(AdminRightsEnum.CanViewLicenses); } }
        public bool CanManageAccounts { get { return HasAllRights(AdminRightsEnum.CanManageAccounts); } }
        public bool CanManageCredits { get { return HasAllRights(AdminRightsEnum.CanManageCredits); } }
        public bool CanManageTests { get { return HasAllRights(AdminRightsEnum.CanManageTests); } }
        public bool CanManageMediaServers { get { return HasAllRights(AdminRightsEnum.CanManageMediaServers); } }
        public bool CanAccessCbsMaintenance { get { return HasAllRights(AdminRightsEnum.CanAccessCbsMaintenance); } }
        public bool CanCreatePersonalAccess { get { return HasAllRights(AdminRightsEnum.CanCreatePersonalAccess); } }
        public bool CanManageLicenses { get { return HasAllRights(AdminRightsEnum.CanManageLicenses); } }

        public bool CanAdmin { get { return CanAdminPlatform || CanAdminChannel; } }

        public AdminRightsEnum SetAdminRight(AdminRightsEnum adminRight)
        {
            m_adminRightsValue |= adminRight;
            return m_adminRightsValue;
        }
        public AdminRightsEnum ResetAdminRight(AdminRightsEnum adminRight)
        {
            // HasFlag requires every bit of adminRight, so XOR then clears exactly those bits; if
            // only some of them are set, nothing changes.
            if (m_adminRightsValue.HasFlag(adminRight))
                m_adminRightsValue ^= adminRight;
            return m_adminRightsValue;
        }
        public bool HasAllRights(AdminRightsEnum adminRightsValueToCheck) 
        {
            // True only when every requested bit is present; an empty request (0) is always true.
            return (m_adminRightsValue & adminRightsValueToCheck) == adminRightsValueToCheck;
        }
        public bool HasAnyRights(AdminRightsEnum adminRightsValueToCheck)
        {
            // True when at least one requested bit is present; an empty request is always false.
            return (m_adminRightsValue & adminRightsValueToCheck) > 0;
        }
    }
}
