/*
 * Forwards account, personal access, channel, collection, device activation and in-app purchase
 * requests to a WebServiceClientMobileAdapter got from CreateAdapter on every call. Each operation
 * comes in two forms: a blocking method that returns the adapter's result as is, and an Async
 * method that returns nothing and reports through a matching Completed event. The Async form wraps
 * the adapter's own async call in a QueryRetry, sends the adapter's completion event into that
 * QueryRetry, names it and starts it with Try. This class's event is handed to QueryRetry as a
 * delegate value when the call is made, so handlers must be attached before the Async method is
 * called.
 */
#region Using declarations

using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using Renmevik.DCPSecurity.Base;

#endregion

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Class that abstracts all calls to service in terms of read/write access.  
    /// Read access is separated from Write access to handle better error from trying to push files with no proper permission (not experienced editor)
    /// </summary>
    public partial class WebServiceClient : IWebServiceClientReadAccess, IWebServiceClientWriteAccess, IWebServiceClientPlaylistReadAccess, IWebServiceClientManageContent, IWebServiceClientUpload, IWebServiceClientAccount, IWebServiceClientActivation
    {
        #region Account

        /// <summary>
        /// Unlike every other call here it takes no security token; the adapter's result, null
        /// included, is handed back without any check or retry.
        /// </summary>
        public Renmevik.DCPSecurity.Base.CreateAccountResult CreateAccount(string username, string email, string password, Renmevik.DCPSecurity.Base.ClientAppInfo clientAppInfo, Renmevik.DCPSecurity.Base.CreateAccountOptionalInfo accountInfo)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            Renmevik.DCPSecurity.Base.CreateAccountResult result = adapter.CreateAccount(username, email, password, clientAppInfo, accountInfo);

            return result;
        }

        public void CreateAccountAsync(string username, string email, string password, Renmevik.DCPSecurity.Base.ClientAppInfo clientAppInfo, Renmevik.DCPSecurity.Base.CreateAccountOptionalInfo accountInfo)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();
            // Uses the QueryRetry constructor without a token, so every attempt sends the
            // username, email, password and info objects captured here. CreateAccountCompleted is
            // passed as its current delegate value, so a handler added after this line is not held
            // by this QueryRetry.
            var queryRetry = new QueryRetry<CreateAccountResult>(() => adapter.CreateAccountAsync(username, email, password, clientAppInfo, accountInfo),
                                 CreateAccountCompleted);
            // Attached before Try, so a completion the adapter raises once the call is under way
            // reaches queryRetry, which holds this class's handler. The lambda wrapper is needed
            // because the handler must call an instance method on queryRetry.
            adapter.CreateAccountCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            // A label for this QueryRetry instance, matching the public method that built it; it
            // is set before Try.
            queryRetry.Name = "CreateAccountAsync";
            queryRetry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateAccountResult>> CreateAccountCompleted;


        /// <summary>
        /// Blocking form: the token goes to the adapter unchanged and no QueryRetry is involved, so
        /// a failure surfaces as whatever the adapter throws.
        /// </summary>
        public Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo GetUserPersonnalChannelRelatedInfo(string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo result = adapter.GetUserPersonnalChannelRelatedInfo(securityToken);

            return result;
        }

        public void GetUserPersonnalChannelRelatedInfoAsync(string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();
            // Declared as null first because the lambda below reads queryRetry, and C# rejects a
            // local that is used inside its own initializer.
            QueryRetry<UserPersonalChannelRelatedInfo> queryRetry = null;
            // The lambda asks queryRetry for the token each time it runs instead of using the
            // securityToken parameter. If QueryRetry holds a different token by the time of a
            // later attempt, that one is sent. The first attempt sends the token given to the
            // constructor here.
            queryRetry = new QueryRetry<UserPersonalChannelRelatedInfo>(securityToken, () => adapter.GetUserPersonnalChannelRelatedInfoAsync(queryRetry.GetSecurityToken()),
                                 GetUserPersonnalChannelRelatedInfoCompleted);
            // Same wiring as in CreateAccountAsync: subscribe first, then Try, so the completion
            // has a listener.
            adapter.GetUserPersonnalChannelRelatedInfoCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "GetUserPersonnalChannelRelatedInfoAsync";
            queryRetry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo>> GetUserPersonnalChannelRelatedInfoCompleted;

        #endregion

        /// <summary>
        /// The request object and token go to the adapter as given; the result is returned
        /// directly.
        /// </summary>
        public Renmevik.DCPSecurity.Base.CreatePersonalAccessResult CreatePersonalAccess(Renmevik.DCPSecurity.Base.CreatePersonalAccessRequest personalAccessRequest, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();
            
            Renmevik.DCPSecurity.Base.CreatePersonalAccessResult result = adapter.CreatePersonalAccess (personalAccessRequest, securityToken);

            return result;
        }

        public void CreatePersonalAccessAsync(Renmevik.DCPSecurity.Base.CreatePersonalAccessRequest personalAccessRequest, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            // Same token pattern as GetUserPersonnalChannelRelatedInfoAsync. The same
            // personalAccessRequest reference is reused by every attempt, and only the token is
            // read again from queryRetry.
            QueryRetry<Renmevik.DCPSecurity.Base.CreatePersonalAccessResult> queryRetry = null;
            queryRetry = new QueryRetry<Renmevik.DCPSecurity.Base.CreatePersonalAccessResult>(securityToken, () => adapter.CreatePersonalAccessAsync(personalAccessRequest, queryRetry.GetSecurityToken()),
                                 CreatePersonalAccessCompleted);
            adapter.CreatePersonalAccessCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "CreatePersonalAccessAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Its delegate value is read when CreatePersonalAccessAsync builds its QueryRetry, so
        /// subscribers must already be attached by then.
        /// </summary>
        public event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreatePersonalAccessResult>> CreatePersonalAccessCompleted;


        /// <summary>
        /// The blocking channel call passes channelCreationInfo unchanged and gives no retry.
        /// </summary>
        public Renmevik.DCPSecurity.Base.CreateChannelResult CreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            Renmevik.DCPSecurity.Base.CreateChannelResult result = adapter.CreatePersonalChannel(channelCreationInfo, securityToken);

            return result;
        }

        public void CreatePersonalChannelAsync(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            QueryRetry<Renmevik.DCPSecurity.Base.CreateChannelResult> queryRetry = null;
            // channelCreationInfo is captured once; a later attempt sends the same object with the
            // token that queryRetry holds at that time.
            queryRetry = new QueryRetry<Renmevik.DCPSecurity.Base.CreateChannelResult>(securityToken, () => adapter.CreatePersonalChannelAsync(channelCreationInfo, queryRetry.GetSecurityToken()),
                                 CreatePersonalChannelCompleted);
            adapter.CreatePersonalChannelCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "CreatePersonalChannelAsync";
            queryRetry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateChannelResult>> CreatePersonalChannelCompleted;


        /// <summary>
        /// The blocking collection call forwards both arguments and returns the adapter's result.
        /// </summary>
        public Renmevik.DCPSecurity.Base.CreateCollectionResult CreateCollection(Renmevik.DCPSecurity.Base.CreateCollectionRequest collectionInfo, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            Renmevik.DCPSecurity.Base.CreateCollectionResult result = adapter.CreateCollection(collectionInfo, securityToken);

            return result;
        }

        public void CreateCollectionAsync(Renmevik.DCPSecurity.Base.CreateCollectionRequest collectionInfo, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            QueryRetry<Renmevik.DCPSecurity.Base.CreateCollectionResult> queryRetry = null;
            // Same construction as the other token-carrying Async calls: build QueryRetry with the
            // token, hook the adapter's CreateCollectionCompleted, name it, then Try.
            queryRetry = new QueryRetry<Renmevik.DCPSecurity.Base.CreateCollectionResult>(securityToken, () => adapter.CreateCollectionAsync(collectionInfo, queryRetry.GetSecurityToken()),
                                 CreateCollectionCompleted);
            adapter.CreateCollectionCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "CreateCollectionAsync";
            queryRetry.Try();
        }

        public event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateCollectionResult>> CreateCollectionCompleted;

        #region SynchronizeCollection

        /// <summary>
        /// Uses the non-generic AsyncCompletedEventArgs, so a handler gets error, cancellation and
        /// user state but no result value, unlike the generic events in this class.
        /// </summary>
        public virtual event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SynchronizeCollectionCompleted;

        #endregion SynchronizeCollection

        #region ActivationService

        /// <summary>
        /// From here on members are virtual, so a subclass can replace the blocking or Async form
        /// of each activation and licence call. An override of the Async form takes over the
        /// QueryRetry setup and the adapter event wiring as well.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.CreateActivationResult CreateActivation(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            Renmevik.DCPSecurity.Base.CreateActivationResult result = adapter.CreateActivation(deviceId, deviceName, productId, securityToken);

            return result;
        }

        public virtual void CreateActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            QueryRetry<Renmevik.DCPSecurity.Base.CreateActivationResult> queryRetry = null;
            // deviceId, deviceName and productId are captured once and sent unchanged on each
            // attempt; only the token is fetched again through queryRetry.
            queryRetry = new QueryRetry<Renmevik.DCPSecurity.Base.CreateActivationResult>(securityToken, () => adapter.CreateActivationAsync(deviceId, deviceName, productId, queryRetry.GetSecurityToken()),
                                 CreateActivationCompleted);
            adapter.CreateActivationCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "CreateActivationAsync";
            queryRetry.Try();
        }

        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateActivationResult>> CreateActivationCompleted;


        /// <summary>
        /// Takes the same four values as CreateActivation and returns the adapter's
        /// RevokeActivationResult without checking it.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.RevokeActivationResult RevokeActivation(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            Renmevik.DCPSecurity.Base.RevokeActivationResult result = adapter.RevokeActivation(deviceId, deviceName, productId, securityToken);

            return result;
        }

        public virtual void RevokeActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            QueryRetry<Renmevik.DCPSecurity.Base.RevokeActivationResult> queryRetry = null;
            queryRetry = new QueryRetry<Renmevik.DCPSecurity.Base.RevokeActivationResult>(securityToken, () => adapter.RevokeActivationAsync(deviceId, deviceName, productId, queryRetry.GetSecurityToken()),
                                 RevokeActivationCompleted);
            // Hooks the adapter's revoke event, not its activation event, so each Async call
            // listens only for its own operation's completion.
            adapter.RevokeActivationCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "RevokeActivationAsync";
            queryRetry.Try();
        }

        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.RevokeActivationResult>> RevokeActivationCompleted;

        #endregion ActivationService

        #region LicenseService

        /// <summary>
        /// productId is a string here, while the activation calls take a Guid. The bool comes
        /// straight from the adapter.
        /// </summary>
        public virtual bool CanInAppPurchase(string productId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            bool result = adapter.CanInAppPurchase(productId, securityToken);

            return result;
        }

        public virtual void CanInAppPurchaseAsync(string productId, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            QueryRetry<bool> queryRetry = null;
            // Typed as QueryRetry<bool>, so CanInAppPurchaseCompleted reports true or false
            // through AsyncCompletedEventArgs<bool>.
            queryRetry = new QueryRetry<bool>(securityToken, () => adapter.CanInAppPurchaseAsync(productId, queryRetry.GetSecurityToken()),
                                 CanInAppPurchaseCompleted);
            adapter.CanInAppPurchaseCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "CanInAppPurchaseAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Subscribers must attach before CanInAppPurchaseAsync runs, since QueryRetry receives
        /// this delegate at construction.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> CanInAppPurchaseCompleted;


        /// <summary>
        /// validateReceiptRequest is passed on unchanged; any checking of the receipt is left to
        /// the adapter's call.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.ValidateReceiptResult ValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            Renmevik.DCPSecurity.Base.ValidateReceiptResult result = adapter.ValidateReceipt(validateReceiptRequest, securityToken);

            return result;
        }

        public virtual void ValidateReceiptAsync(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, string securityToken)
        {
            WebServiceClientMobileAdapter adapter = this.CreateAdapter();

            QueryRetry<Renmevik.DCPSecurity.Base.ValidateReceiptResult> queryRetry = null;
            // The receipt request is captured once and resent unchanged by each attempt, with the
            // token read from queryRetry at the time of that attempt.
            queryRetry = new QueryRetry<Renmevik.DCPSecurity.Base.ValidateReceiptResult>(securityToken, () => adapter.ValidateReceiptAsync(validateReceiptRequest, queryRetry.GetSecurityToken()),
                                 ValidateReceiptCompleted);
            adapter.ValidateReceiptCompleted += ((s, e) => { queryRetry.CompletedAsyncAction(s, e); });
            queryRetry.Name = "ValidateReceiptAsync";
            queryRetry.Try();
        }

        /// <summary>
        /// Like the other events here, its delegate value is taken by ValidateReceiptAsync when the
        /// QueryRetry is built.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.ValidateReceiptResult>> ValidateReceiptCompleted;

        #endregion
    }
}
