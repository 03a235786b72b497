/*
 * Holds one member's admin and access rights on a channel, with the access id and
 * upload-notification choice, and converts the admin-type enum to and from its member name.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    public class ChannelAccessInfo
    {
        public enum AdminTypeEnum
        {
            None = 0,
            Premium = 1,
            Standard = 2,
            Licenses = 3,
            PremiumStandard = 4,
            PremiumLicenses = 5,
            StandardLicenses = 6,
            All = 7
        }

        public int MemberId { get; set; }
        public AdminRightsEnum AdminRightsValue { get; set; }
        public AccessRightsEnum AccessRightsValue { get; set; }
        public Guid AccessId { get; set; }
        public bool WantUploadNotification { get; set; }

        public static string GetStringFromEnum(AdminTypeEnum adminType)
        {
            return Enum.GetName(typeof(AdminTypeEnum), adminType);
        }

        public static AdminTypeEnum GetEnumFromString(string adminType)
        {
            // Null or empty maps to None; any other text must match a member name exactly, case
            // included, or Enum.Parse throws.
            if (string.IsNullOrEmpty(adminType))
                return AdminTypeEnum.None;

            return (AdminTypeEnum)Enum.Parse(typeof(AdminTypeEnum), adminType, false);
        }
    }
}
