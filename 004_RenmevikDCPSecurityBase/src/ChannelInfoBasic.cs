namespace Renmevik.DCPSecurity.Base
{
    public class ChannelInfoBasic
    {
        public long ChannelId { get; set; }
        public string ChannelName { get; set; }
        public string ChannelLogo { get; set; }

        /// <summary>
        /// /!\ This property is only used when the information is set to a Collection Context in order to know if the
        /// current user has an active collection access or not. Otherwise, the value is set to false.
        /// 
        /// Identifies if a channel is a fee based channel or not.
        /// </summary>
        public bool IsFeeBased { get; set; }
    }
}
