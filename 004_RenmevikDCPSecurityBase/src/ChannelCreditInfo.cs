/*
 * Plain record of one credit booked to a channel: its date, its amount and currency, and a
 * free-text note, with no logic.
 */
namespace Renmevik.DCPSecurity.Base
{
    using global::System;

	public class ChannelCreditInfo
	{
		public int ChannelCreditId { get; set; }
		
		public long ChannelId { get; set; }

		public DateTime CreditDate { get; set; }
		
		public decimal Amount { get; set; }

		public CurrencyInfo.CurrencyEnum Currency { get; set; }

		public string Note { get; set; }
	}
}
