namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// Currency of a fee or credit amount.
    /// </summary>
    public class CurrencyInfo
    {
        /// <summary>
        /// Undefined (0) is also the value of an unset amount.
        /// </summary>
        public enum CurrencyEnum
        {
            Undefined = 0
        }
    }
}
