/*
 * Turns a long into a fixed set of access flags and answers each Can... property by testing one
 * flag against it. Only the constructor writes the stored value, so an instance does not change
 * once built.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// Read-only view of an AccessRightsEnum flag set, the access counterpart of AdminRights.
    /// </summary>
    public class AccessRights
    {
        /// <summary>
        /// Its default of zero is the result for any input the constructor returns early on without
        /// setting.
        /// </summary>
        private AccessRightsEnum m_accessRightsValue;

        /// <summary>
        /// A value of zero or below gives no rights. Unless keepUndefinedRights is set, only the
        /// bits of defined enum values are kept.
        /// </summary>
        public AccessRights(long accessRightsValueAsLong, bool keepUndefinedRights)
        {
            if (accessRightsValueAsLong <= 0)
                return;
            if (keepUndefinedRights)
            {
                // The raw cast keeps even bits that no member names, so HasAllRights and
                // AccessRightsValue still see them.
                m_accessRightsValue = (AccessRightsEnum)accessRightsValueAsLong;
                return;
            }
            // Each defined member is tested on its own, so a member spanning several bits is kept
            // only when all its bits are in the input, and a zero-valued member adds nothing.
            foreach (long flag in Enum.GetValues(typeof(AccessRightsEnum)))
            {
                // If the enum defined only 1, 2 and 8, an input of 19 (16 + 2 + 1) would keep 1
                // and 2 and drop 16.
                if ((accessRightsValueAsLong & flag) == flag)
                    m_accessRightsValue |= (AccessRightsEnum)flag;
            }
        }

        public AccessRightsEnum AccessRightsValue { get { return m_accessRightsValue; } }

        /// <summary>
        /// If a named flag has several bits, the property is true only when all of them are held.
        /// </summary>
        public bool CanUploadMatchInPool { get { return HasAllRights(AccessRightsEnum.CanUploadMatchInPool); } }
        public bool CanDeleteMatchInPool { get { return HasAllRights(AccessRightsEnum.CanDeleteMatchInPool); } }
        public bool CanBrowseInPool { get { return HasAllRights(AccessRightsEnum.CanBrowseInPool); } }
        public bool CanEditDocumentsAllInColl { get { return HasAllRights(AccessRightsEnum.CanEditDocumentsAllInColl); } }
        public bool CanDownloadInColl { get { return HasAllRights(AccessRightsEnum.CanDownloadInColl); } }
        public bool CanUploadInColl { get { return HasAllRights(AccessRightsEnum.CanUploadInColl); } }
        public bool CanDeleteInColl { get { return HasAllRights(AccessRightsEnum.CanDeleteInColl); } }
        public bool CanBrowseInColl { get { return HasAllRights(AccessRightsEnum.CanBrowseInColl); } }
        public bool CanEditCommentsMineInColl { get { return HasAllRights(AccessRightsEnum.CanEditCommentsMineInColl); } }
        public bool CanMoveToColl { get { return HasAllRights(AccessRightsEnum.CanMoveToColl); } }
        public bool CanFreeSubscribeToColl { get { return HasAllRights(AccessRightsEnum.CanFreeSubscribeToColl); } }
        public bool CanSubscribeToColl { get { return HasAllRights(AccessRightsEnum.CanSubscribeToColl); } }
        public bool CanPromoteMatchInColl { get { return HasAllRights(AccessRightsEnum.CanPromoteMatchInColl); } }
        public bool CanModifyTaggingTemplateInPool { get { return HasAllRights(AccessRightsEnum.CanModifyTaggingTemplateInPool); } }
        public bool CanViewTaggingTemplateInPool { get { return HasAllRights(AccessRightsEnum.CanViewTaggingTemplateInPool); } }

        public bool HasAllRights(AccessRightsEnum accessRightsValueToCheck)
        {
            // A mask of several flags needs all of them; a zero mask is always true, for any
            // stored value.
            return (m_accessRightsValue & accessRightsValueToCheck) == accessRightsValueToCheck;
        }
    }
}
