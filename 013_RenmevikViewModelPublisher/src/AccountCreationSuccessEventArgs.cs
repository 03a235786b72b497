using System;
using Renmevik.DCPSecurity.Base;

namespace Renmevik.ViewModel.Publisher
{
    /// <summary>
    /// The server's answer to a successful account creation.
    /// </summary>
    public class AccountCreationSuccessEventArgs : EventArgs
    {
        public AccountCreationSuccessEventArgs(CreateAccountResult result)
        {
            Result = result;
        }

        public CreateAccountResult Result { get; private set; }
    }
}
