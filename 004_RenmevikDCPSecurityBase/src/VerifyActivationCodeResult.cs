/*
 * Plain outcome of ActivationHelpers.VerifyActivationCode: the status and, on success, the refresh
 * period.
 */
using System;

namespace Renmevik.DCPSecurity.Base
{
    public class VerifyActivationCodeResult
    {
        public TimeSpan ActivationRefreshPeriod { get; set; }
        public VerifyActivationCodeOperationStatusEnum OperationStatus { get; set; }
    }
}
