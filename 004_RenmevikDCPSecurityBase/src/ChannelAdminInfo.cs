/*
 * Describes one channel as its administrator sees it: its settings, its byte quotas and the
 * connected user's rights, and derives its state from them. Validity compares StartDate and
 * EndDate with DateTime.UtcNow. An EndDate equal to Setting.NULL_DATETIME means the channel never
 * expires. Each permission property combines IsActiv with an AdminRights built from
 * AdminRightsValue. Quotas are kept in bytes and converted to megabytes only when read.
 */
namespace Renmevik.DCPSecurity.Base
{
    using global::System;

	public class ChannelAdminInfo
	{
		// channel settings
		public long ChannelId { get; set; }
		public string ChannelName { get; set; }
		public string LogoUrl { get; set; }
		public ChannelInfo.ChannelTypeEnum ChannelType { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public bool IsActivated { get; set; }
		public long MaximalQuotaInByte { get; set; }
		public long CurrentQuotaInByte { get; set; }

		/// <summary>
		/// admin rights of the connected user on this channel
		/// </summary>
		public AdminRightsEnum AdminRightsValue { get; set; }

		/// <summary>
		/// true if the connected user is the owner of this channel
		/// </summary>
		public bool IsChannelOwner { get; set; }

		public bool IsPremiumChannel
		{
			get { return ChannelType.Equals(ChannelInfo.ChannelTypeEnum.Premium); }
		}

		public bool IsLicensesChannel
		{
			get { return ChannelType.Equals(ChannelInfo.ChannelTypeEnum.Licenses); }
		}

		public bool IsPersonalChannel
		{
			get { return ChannelType.Equals(ChannelInfo.ChannelTypeEnum.Standard); }
		}

		public bool HasUnlimitedValidity
		{
			get { return EndDate == Setting.NULL_DATETIME; }
		}

		public bool HasExpired
		{
			// An unlimited channel never expires; otherwise the channel expires once EndDate is
			// strictly earlier than the current UTC time.
			get { return !HasUnlimitedValidity && EndDate < DateTime.UtcNow; }
		}

		public bool IsActiv
		{
			// All three conditions must hold, so a future StartDate keeps an activated, unexpired
			// channel inactive.
			get { return IsActivated && !HasExpired && StartDate <= DateTime.UtcNow; }
		}

		public long MaximalQuotaInMB
		{
			get { return FormatMegaByteSize(MaximalQuotaInByte); }
		}

		public long CurrentQuotaInMB
		{
			get { return FormatMegaByteSize(CurrentQuotaInByte); }
		}

		public int CurrentQuotaInPercent
		{
			get
			{
				// A zero or negative maximum reports full usage instead of dividing by zero.
				if (MaximalQuotaInByte <= 0)
				{
					return 100;
				}

				// Example: 300 of 1200 bytes gives 25.0, which becomes 25; 1500 of 1200 gives 125,
				// because this property only clamps the low end.
				double normalizedValue = (100.0 * CurrentQuotaInByte) / MaximalQuotaInByte;
				int quotaInPercent = (int)(Math.Round(normalizedValue));

				if (quotaInPercent < 0)
				{
					return 0;
				}

				return quotaInPercent;
			}
		}

		public bool CanAdminChannel
		{
			get
			{
				// A new AdminRights is built on each read, and every rights check is also gated on
				// IsActiv.
				AdminRights adminRights = new AdminRights(AdminRightsValue);
				return IsActiv && adminRights.CanAdminChannel;
			}
		}

		public bool CanManageCollections
		{
			get
			{
				AdminRights adminRights = new AdminRights(AdminRightsValue);
				return IsActiv && adminRights.CanManageCollections;
			}
		}

		public bool CanCreatePersonalAccess
		{
			get
			{
				AdminRights adminRights = new AdminRights(AdminRightsValue);
				return IsActiv && adminRights.CanCreatePersonalAccess;
			}
		}

		public ChannelStatusStateEnum ChannelStatusState
		{
			get
			{
				// The checks run in this order, so a deactivated channel that has also expired
				// reports the maintenance lock; with both quotas at 0 the quota test reports
				// QuotaHasBeenReached.
				if (!IsActivated)
				{
					return ChannelStatusStateEnum.ChannelTemporaryLockedForMaintenance;
				}
				if (HasExpired)
				{
					return ChannelStatusStateEnum.ChannelValidityHasExpired;
				}
				if (CurrentQuotaInByte >= MaximalQuotaInByte)
				{
					return ChannelStatusStateEnum.QuotaHasBeenReached;
				}
				return ChannelStatusStateEnum.ChannelIsOk;
			}
		}

		#region [Functions]

		public ChannelTypeEnum GetChannelType()
		{
			// Only Premium and Standard have cases, so Licenses and any other type map to
			// Undefined.
			switch (ChannelType)
			{
				case ChannelInfo.ChannelTypeEnum.Premium:
					return ChannelTypeEnum.Premium;
				case ChannelInfo.ChannelTypeEnum.Standard:
					return ChannelTypeEnum.Standard;
				default:
					return ChannelTypeEnum.Undefined;
			}
		}

		/// <summary>
		/// transform the bytes size to a rounded megabytes size
		/// </summary>
		private static long FormatMegaByteSize(long byteSize)
		{
			// Math.Round with no mode argument rounds midpoints to the nearest even value.
			double mgBytesDivision = byteSize / Setting.ONE_MB;
			return (long)(Math.Round(mgBytesDivision));
		}

		#endregion

	}
}
