using System;

namespace Renmevik.Common
{
    /// <summary>
    /// Thrown when a member an operation needs has not been set.
    /// </summary>
    public class MemberNullException : Exception
    {
        public MemberNullException(string memberName)
            : base("The member " + memberName + " is null")
        {
        }
    }
}
