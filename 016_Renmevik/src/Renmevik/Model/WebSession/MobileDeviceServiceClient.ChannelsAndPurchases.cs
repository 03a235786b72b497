using System;
using System.ServiceModel;
using System.CodeDom.Compiler;
using System.Threading;
using System.ComponentModel;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// Base implementation of client to DCP mobile device service
    /// </summary>
    public partial class MobileDeviceServiceClient : ClientBase<IMobileDeviceService>, IMobileDeviceService
    {
        /// <summary>
        /// Runs on the InvokeAsync path. The casts expect the order in which RevokeActivationAsync
        /// packs inValues: the request at index 0 and the token at index 1. Reordering either side
        /// makes the cast throw InvalidCastException inside the asynchronous call.
        /// </summary>
        private IAsyncResult OnBeginRevokeActivation(object[] inValues, AsyncCallback callback, object asyncState)
        {
            Renmevik.DCPSecurity.Base.ActivationRequest activationRequest = ((Renmevik.DCPSecurity.Base.ActivationRequest)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginRevokeActivation(activationRequest, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Wraps the single return value in a one-element array. InvokeAsync hands this array on as
        /// the Results of InvokeAsyncCompletedEventArgs, so the completed event args receive it at
        /// index 0.
        /// </summary>
        private object[] OnEndRevokeActivation(IAsyncResult result)
        {
            Renmevik.DCPSecurity.Base.RevokeActivationResult retVal = this.EndRevokeActivation(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Posted back through the SendOrPostCallback given to InvokeAsync, so subscribers run on
        /// the context where the call was started rather than on the I/O thread.
        /// </summary>
        private void OnRevokeActivationCompleted(object state)
        {
            // With no subscriber the outcome is dropped silently, including any Error. A caller
            // that needs to see failures must subscribe before starting the call.
            if ((this.RevokeActivationCompleted != null))
            {
                // The state passed here by InvokeAsync is always an InvokeAsyncCompletedEventArgs,
                // so this cast does not fail on the normal path.
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RevokeActivationCompleted(this, new RevokeActivationCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Invokes RevokeActivation
        /// </summary>
        public void RevokeActivationAsync(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // Passes a null userState, so handlers cannot tell concurrent calls of this overload
            // apart. Use the userState overload when several calls may be in flight.
            this.RevokeActivationAsync(activationRequest, securityToken, null);
        }

        /// <summary>
        /// Invokes RevokeActivation
        /// </summary>
        public void RevokeActivationAsync(Renmevik.DCPSecurity.Base.ActivationRequest activationRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            // The three delegates are created once and reused for later calls, which avoids
            // allocating new ones on every call. If two threads race here, each may create its own
            // delegate, and either one works the same way.
            if ((this.onBeginRevokeActivationDelegate == null))
            {
                this.onBeginRevokeActivationDelegate = new BeginOperationDelegate(this.OnBeginRevokeActivation);
            }
            if ((this.onEndRevokeActivationDelegate == null))
            {
                this.onEndRevokeActivationDelegate = new EndOperationDelegate(this.OnEndRevokeActivation);
            }
            if ((this.onRevokeActivationCompletedDelegate == null))
            {
                this.onRevokeActivationCompletedDelegate = new SendOrPostCallback(this.OnRevokeActivationCompleted);
            }
            // The order of elements in this array is the contract with OnBeginRevokeActivation,
            // which reads index 0 as the request and index 1 as the token.
            base.InvokeAsync(this.onBeginRevokeActivationDelegate, new object[] {
                        activationRequest,
                        securityToken}, this.onEndRevokeActivationDelegate, this.onRevokeActivationCompletedDelegate, userState);
        }

        /// <summary>
        /// Get the list of available subscriptions for current user
        /// </summary>
        /// <param name="startIndex">Start index with range start at 0</param>
        /// <param name="endIndex">End index with range start at 0</param>
        /// <param name="sort">Sort of the results</param>
        /// <param name="securityToken">Security token of hitting account</param>
        public Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] GetMySubscriptions(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // Blocks the calling thread until the service replies or the binding times out. The
            // indices are passed through unchanged, so their meaning and bounds are decided by the
            // service.
            return base.Channel.GetMySubscriptions(startIndex, endIndex, sort, securityToken);
        }

        /// <summary>
        /// EditorBrowsable Advanced hides this Begin/End pair from default IntelliSense listings,
        /// which leaves the event-based Async overloads as the visible asynchronous API. Each Begin
        /// must be matched by one End call with the returned IAsyncResult to collect the result or
        /// the fault.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginGetMySubscriptions(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetMySubscriptions(startIndex, endIndex, sort, securityToken, callback, asyncState);
        }

        /// <summary>
        /// Rethrows any fault or communication error raised by the call started with
        /// BeginGetMySubscriptions.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] EndGetMySubscriptions(IAsyncResult result)
        {
            return base.Channel.EndGetMySubscriptions(result);
        }

        /// <summary>
        /// Reads four values in the order GetMySubscriptionsAsync packs them: startIndex, endIndex,
        /// sort and token. The int and enum casts are unboxing conversions, so each slot must hold
        /// exactly that boxed type.
        /// </summary>
        private IAsyncResult OnBeginGetMySubscriptions(object[] inValues, AsyncCallback callback, object asyncState)
        {
            int startIndex = ((int)(inValues[0]));
            int endIndex = ((int)(inValues[1]));
            Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort = ((Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum)(inValues[2]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[3]));
            return this.BeginGetMySubscriptions(startIndex, endIndex, sort, securityToken, callback, asyncState);
        }

        /// <summary>
        /// The array returned by the service becomes Results[0] of the completed event. A null
        /// array from the service is passed through as-is.
        /// </summary>
        private object[] OnEndGetMySubscriptions(IAsyncResult result)
        {
            Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo[] retVal = this.EndGetMySubscriptions(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// As with the other completed handlers, results and errors are discarded when no handler
        /// is attached.
        /// </summary>
        private void OnGetMySubscriptionsCompleted(object state)
        {
            if ((this.GetMySubscriptionsCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetMySubscriptionsCompleted(this, new GetMySubscriptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Get the list of available subscriptions for current user
        /// </summary>
        /// <param name="startIndex">Start index with range start at 0</param>
        /// <param name="endIndex">End index with range start at 0</param>
        /// <param name="sort">Sort of the results</param>
        /// <param name="securityToken">Security token of hitting account</param>
        public void GetMySubscriptionsAsync(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            this.GetMySubscriptionsAsync(startIndex, endIndex, sort, securityToken, null);
        }

        /// <summary>
        /// Get the list of available subscriptions for current user
        /// </summary>
        /// <param name="startIndex">Start index with range start at 0</param>
        /// <param name="endIndex">End index with range start at 0</param>
        /// <param name="sort">Sort of the results</param>
        /// <param name="securityToken">Security token of hitting account</param>
        public void GetMySubscriptionsAsync(int startIndex, int endIndex, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum sort, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            // Delegates are cached per operation and built lazily on the first asynchronous call.
            if ((this.onBeginGetMySubscriptionsDelegate == null))
            {
                this.onBeginGetMySubscriptionsDelegate = new BeginOperationDelegate(this.OnBeginGetMySubscriptions);
            }
            if ((this.onEndGetMySubscriptionsDelegate == null))
            {
                this.onEndGetMySubscriptionsDelegate = new EndOperationDelegate(this.OnEndGetMySubscriptions);
            }
            if ((this.onGetMySubscriptionsCompletedDelegate == null))
            {
                this.onGetMySubscriptionsCompletedDelegate = new SendOrPostCallback(this.OnGetMySubscriptionsCompleted);
            }
            // The four values are boxed here in the order OnBeginGetMySubscriptions unpacks them,
            // and both methods must change together.
            base.InvokeAsync(this.onBeginGetMySubscriptionsDelegate, new object[] {
                        startIndex,
                        endIndex,
                        sort,
                        securityToken}, this.onEndGetMySubscriptionsDelegate, this.onGetMySubscriptionsCompletedDelegate, userState);
        }

        /// <summary>
        /// Get channel info from mobile device
        /// </summary>
        public Renmevik.Library.Base.ChannelBasic GetChannelInfo(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // The synchronous call blocks until the reply arrives or the binding times out.
            return base.Channel.GetChannelInfo(channelId, securityToken);
        }

        /// <summary>
        /// Hidden from default IntelliSense; complete the call with EndGetChannelInfo.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginGetChannelInfo(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetChannelInfo(channelId, securityToken, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.Library.Base.ChannelBasic EndGetChannelInfo(IAsyncResult result)
        {
            return base.Channel.EndGetChannelInfo(result);
        }

        private IAsyncResult OnBeginGetChannelInfo(object[] inValues, AsyncCallback callback, object asyncState)
        {
            // Unboxing to long succeeds only because GetChannelInfoAsync boxes a long parameter.
            // Boxing an int into this slot would throw InvalidCastException.
            long channelId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetChannelInfo(channelId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// A single ChannelBasic is carried to the completed event as Results[0].
        /// </summary>
        private object[] OnEndGetChannelInfo(IAsyncResult result)
        {
            Renmevik.Library.Base.ChannelBasic retVal = this.EndGetChannelInfo(result);
            return new object[] {
                    retVal};
        }

        private void OnGetChannelInfoCompleted(object state)
        {
            // Runs on the posting context, and is skipped when no handler is attached.
            if ((this.GetChannelInfoCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetChannelInfoCompleted(this, new GetChannelInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Get channel info from mobile device
        /// </summary>
        public void GetChannelInfoAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            this.GetChannelInfoAsync(channelId, securityToken, null);
        }

        /// <summary>
        /// Get channel info from mobile device
        /// </summary>
        public void GetChannelInfoAsync(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            // Lazily cached delegates, one set per operation, reused across calls.
            if ((this.onBeginGetChannelInfoDelegate == null))
            {
                this.onBeginGetChannelInfoDelegate = new BeginOperationDelegate(this.OnBeginGetChannelInfo);
            }
            if ((this.onEndGetChannelInfoDelegate == null))
            {
                this.onEndGetChannelInfoDelegate = new EndOperationDelegate(this.OnEndGetChannelInfo);
            }
            if ((this.onGetChannelInfoCompletedDelegate == null))
            {
                this.onGetChannelInfoCompletedDelegate = new SendOrPostCallback(this.OnGetChannelInfoCompleted);
            }
            // Index 0 must stay the channel id and index 1 the token to match
            // OnBeginGetChannelInfo.
            base.InvokeAsync(this.onBeginGetChannelInfoDelegate, new object[] {
                        channelId,
                        securityToken}, this.onEndGetChannelInfoDelegate, this.onGetChannelInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Check if current user can make an in-app purchase?
        /// </summary>
        /// <param name="inAppProductId">In this version, inAppProductId = productId.</param> 
        /// <param name="securityToken">Session security token</param>
        /// <returns>The user can (true) or can't (false) buy the product</returns>
        public bool CanInAppPurchase(string inAppProductId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // Returns the service's answer as a bool; a failed call surfaces as an exception, not
            // as false.
            return base.Channel.CanInAppPurchase(inAppProductId, securityToken);
        }

        /// <summary>
        /// Hidden from default IntelliSense; pair this call with EndCanInAppPurchase.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginCanInAppPurchase(string inAppProductId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginCanInAppPurchase(inAppProductId, securityToken, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public bool EndCanInAppPurchase(IAsyncResult result)
        {
            return base.Channel.EndCanInAppPurchase(result);
        }

        /// <summary>
        /// Index 0 is the product id string and may be null. The cast of a null reference to string
        /// does not throw.
        /// </summary>
        private IAsyncResult OnBeginCanInAppPurchase(object[] inValues, AsyncCallback callback, object asyncState)
        {
            string inAppProductId = ((string)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginCanInAppPurchase(inAppProductId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// The bool is boxed into Results[0] for the completed event.
        /// </summary>
        private object[] OnEndCanInAppPurchase(IAsyncResult result)
        {
            bool retVal = this.EndCanInAppPurchase(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// The outcome, including an Error, is lost when no handler is attached.
        /// </summary>
        private void OnCanInAppPurchaseCompleted(object state)
        {
            if ((this.CanInAppPurchaseCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CanInAppPurchaseCompleted(this, new CanInAppPurchaseCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Check if current user can make an in-app purchase?
        /// </summary>
        /// <param name="inAppProductId">In this version, inAppProductId = productId.</param> 
        /// <param name="securityToken">Session security token</param>
        public void CanInAppPurchaseAsync(string inAppProductId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            this.CanInAppPurchaseAsync(inAppProductId, securityToken, null);
        }

        /// <summary>
        /// Check if current user can make an in-app purchase?
        /// </summary>
        /// <param name="inAppProductId">In this version, inAppProductId = productId.</param> 
        /// <param name="securityToken">Session security token</param>
        public void CanInAppPurchaseAsync(string inAppProductId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            // Lazily cached delegates, one set per operation.
            if ((this.onBeginCanInAppPurchaseDelegate == null))
            {
                this.onBeginCanInAppPurchaseDelegate = new BeginOperationDelegate(this.OnBeginCanInAppPurchase);
            }
            if ((this.onEndCanInAppPurchaseDelegate == null))
            {
                this.onEndCanInAppPurchaseDelegate = new EndOperationDelegate(this.OnEndCanInAppPurchase);
            }
            if ((this.onCanInAppPurchaseCompletedDelegate == null))
            {
                this.onCanInAppPurchaseCompletedDelegate = new SendOrPostCallback(this.OnCanInAppPurchaseCompleted);
            }
            // Argument order must match the unpacking in OnBeginCanInAppPurchase.
            base.InvokeAsync(this.onBeginCanInAppPurchaseDelegate, new object[] {
                        inAppProductId,
                        securityToken}, this.onEndCanInAppPurchaseDelegate, this.onCanInAppPurchaseCompletedDelegate, userState);
        }

        /// <summary>
        /// Validate the in-app receipt.
        /// This method check the validity of in-app receipt. If the receipt is valid, then it will return the properties (productid, channel id, subscription expiry date) contained in the receipt.
        /// If DCP Security valid the data and it found a channel or channel collection, it will grant 2 new subscriptions for each channel and 2 new access for each channel collections to the account (for both iOs and Android channels/Channels Collections).
        /// If the subscription already exists, the new subscription will be added to the current subscription to get the subscription date.
        /// </summary>
        /// <returns>
        /// (1) ReceiptStatus and (2) ReceiptPropertiesList
        /// (1) ReceiptStatus for information about the receipt status.
        /// (2) ReceiptPropertiesList contains the properties of the receipt.
        /// it contains one or more receiptProperties. A receipt can contain multiple subscription updates and each element contain the prodcutId, the Channel Id and the expiry subscription date in UTC time.
        /// </returns>
        public Renmevik.DCPSecurity.Base.ValidateReceiptResult ValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // This call can change account state on the service side, as the summary describes, so
            // repeating it after a timeout may not be a pure read. The request object is
            // serialized as it stands when the call is made.
            return base.Channel.ValidateReceipt(validateReceiptRequest, securityToken);
        }

        /// <summary>
        /// Hidden from default IntelliSense; complete the call with EndValidateReceipt.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginValidateReceipt(validateReceiptRequest, securityToken, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.ValidateReceiptResult EndValidateReceipt(IAsyncResult result)
        {
            return base.Channel.EndValidateReceipt(result);
        }

        /// <summary>
        /// Index 0 is the request and index 1 the token, matching ValidateReceiptAsync.
        /// </summary>
        private IAsyncResult OnBeginValidateReceipt(object[] inValues, AsyncCallback callback, object asyncState)
        {
            Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest = ((Renmevik.DCPSecurity.Base.ValidateReceiptRequest)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginValidateReceipt(validateReceiptRequest, securityToken, callback, asyncState);
        }

        /// <summary>
        /// The whole ValidateReceiptResult travels to the completed event as Results[0].
        /// </summary>
        private object[] OnEndValidateReceipt(IAsyncResult result)
        {
            Renmevik.DCPSecurity.Base.ValidateReceiptResult retVal = this.EndValidateReceipt(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Handlers run on the context captured when ValidateReceiptAsync was called. Without a
        /// handler the result is discarded.
        /// </summary>
        private void OnValidateReceiptCompleted(object state)
        {
            if ((this.ValidateReceiptCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ValidateReceiptCompleted(this, new ValidateReceiptCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Validate the in-app receipt.
        /// This method check the validity of in-app receipt. If the receipt is valid, then it will return the properties (productid, channel id, subscription expiry date) contained in the receipt.
        /// If DCP Security valid the data and it found a channel or channel collection, it will grant 2 new subscriptions for each channel and 2 new access for each channel collections to the account (for both iOs and Android channels/Channels Collections).
        /// If the subscription already exists, the new subscription will be added to the current subscription to get the subscription date.
        /// </summary>
        public void ValidateReceiptAsync(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            this.ValidateReceiptAsync(validateReceiptRequest, securityToken, null);
        }

        /// <summary>
        /// Validate the in-app receipt.
        /// This method check the validity of in-app receipt. If the receipt is valid, then it will return the properties (productid, channel id, subscription expiry date) contained in the receipt.
        /// If DCP Security valid the data and it found a channel or channel collection, it will grant 2 new subscriptions for each channel and 2 new access for each channel collections to the account (for both iOs and Android channels/Channels Collections).
        /// If the subscription already exists, the new subscription will be added to the current subscription to get the subscription date.
        /// </summary>
        public void ValidateReceiptAsync(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            // Lazily cached delegates, reused by every ValidateReceiptAsync call.
            if ((this.onBeginValidateReceiptDelegate == null))
            {
                this.onBeginValidateReceiptDelegate = new BeginOperationDelegate(this.OnBeginValidateReceipt);
            }
            if ((this.onEndValidateReceiptDelegate == null))
            {
                this.onEndValidateReceiptDelegate = new EndOperationDelegate(this.OnEndValidateReceipt);
            }
            if ((this.onValidateReceiptCompletedDelegate == null))
            {
                this.onValidateReceiptCompletedDelegate = new SendOrPostCallback(this.OnValidateReceiptCompleted);
            }
            // Changing the order here requires the same change in OnBeginValidateReceipt.
            base.InvokeAsync(this.onBeginValidateReceiptDelegate, new object[] {
                        validateReceiptRequest,
                        securityToken}, this.onEndValidateReceiptDelegate, this.onValidateReceiptCompletedDelegate, userState);
        }

        /// <summary>
        /// Get info about the user
        /// </summary>
        public Renmevik.DCPSecurity.Base.UserInfo GetUserInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // The token is the only input, so the user returned is the one the session identifies.
            return base.Channel.GetUserInfo(securityToken);
        }

        /// <summary>
        /// Hidden from default IntelliSense; complete the call with EndGetUserInfo.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginGetUserInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetUserInfo(securityToken, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.UserInfo EndGetUserInfo(IAsyncResult result)
        {
            return base.Channel.EndGetUserInfo(result);
        }

        /// <summary>
        /// Single-argument operation, so only index 0 is read.
        /// </summary>
        private IAsyncResult OnBeginGetUserInfo(object[] inValues, AsyncCallback callback, object asyncState)
        {
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[0]));
            return this.BeginGetUserInfo(securityToken, callback, asyncState);
        }

        private object[] OnEndGetUserInfo(IAsyncResult result)
        {
            Renmevik.DCPSecurity.Base.UserInfo retVal = this.EndGetUserInfo(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Results and errors are dropped when no handler is attached.
        /// </summary>
        private void OnGetUserInfoCompleted(object state)
        {
            if ((this.GetUserInfoCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserInfoCompleted(this, new GetUserInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Get info about the user
        /// </summary>
        public void GetUserInfoAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            this.GetUserInfoAsync(securityToken, null);
        }

        /// <summary>
        /// Get info about the user
        /// </summary>
        public void GetUserInfoAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            if ((this.onBeginGetUserInfoDelegate == null))
            {
                this.onBeginGetUserInfoDelegate = new BeginOperationDelegate(this.OnBeginGetUserInfo);
            }
            if ((this.onEndGetUserInfoDelegate == null))
            {
                this.onEndGetUserInfoDelegate = new EndOperationDelegate(this.OnEndGetUserInfo);
            }
            if ((this.onGetUserInfoCompletedDelegate == null))
            {
                this.onGetUserInfoCompletedDelegate = new SendOrPostCallback(this.OnGetUserInfoCompleted);
            }
            // The one-element array must keep the token at index 0.
            base.InvokeAsync(this.onBeginGetUserInfoDelegate, new object[] {
                        securityToken}, this.onEndGetUserInfoDelegate, this.onGetUserInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Get the user personnal and subscribed channels, alerts and other info.
        /// </summary>
        /// <param name="securityToken">Session security token</param>
        public Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo GetUserPersonnalChannelRelatedInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // The synchronous call blocks until the reply arrives.
            return base.Channel.GetUserPersonnalChannelRelatedInfo(securityToken);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginGetUserPersonnalChannelRelatedInfo(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetUserPersonnalChannelRelatedInfo(securityToken, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo EndGetUserPersonnalChannelRelatedInfo(IAsyncResult result)
        {
            return base.Channel.EndGetUserPersonnalChannelRelatedInfo(result);
        }

        /// <summary>
        /// Only index 0, the token, is read from inValues.
        /// </summary>
        private IAsyncResult OnBeginGetUserPersonnalChannelRelatedInfo(object[] inValues, AsyncCallback callback, object asyncState)
        {
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[0]));
            return this.BeginGetUserPersonnalChannelRelatedInfo(securityToken, callback, asyncState);
        }

        private object[] OnEndGetUserPersonnalChannelRelatedInfo(IAsyncResult result)
        {
            Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo retVal = this.EndGetUserPersonnalChannelRelatedInfo(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Skipped when no handler is attached, which loses both the result and any error.
        /// </summary>
        private void OnGetUserPersonnalChannelRelatedInfoCompleted(object state)
        {
            if ((this.GetUserPersonnalChannelRelatedInfoCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserPersonnalChannelRelatedInfoCompleted(this, new GetUserPersonnalChannelRelatedInfoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Get the user personnal and subscribed channels, alerts and other info.
        /// </summary>
        /// <param name="securityToken">Session security token</param>
        public void GetUserPersonnalChannelRelatedInfoAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            this.GetUserPersonnalChannelRelatedInfoAsync(securityToken, null);
        }

        /// <summary>
        /// Get the user personnal and subscribed channels, alerts and other info.
        /// </summary>
        /// <param name="securityToken">Session security token</param>
        public void GetUserPersonnalChannelRelatedInfoAsync(schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            // Lazily cached delegates for this operation.
            if ((this.onBeginGetUserPersonnalChannelRelatedInfoDelegate == null))
            {
                this.onBeginGetUserPersonnalChannelRelatedInfoDelegate = new BeginOperationDelegate(this.OnBeginGetUserPersonnalChannelRelatedInfo);
            }
            if ((this.onEndGetUserPersonnalChannelRelatedInfoDelegate == null))
            {
                this.onEndGetUserPersonnalChannelRelatedInfoDelegate = new EndOperationDelegate(this.OnEndGetUserPersonnalChannelRelatedInfo);
            }
            if ((this.onGetUserPersonnalChannelRelatedInfoCompletedDelegate == null))
            {
                this.onGetUserPersonnalChannelRelatedInfoCompletedDelegate = new SendOrPostCallback(this.OnGetUserPersonnalChannelRelatedInfoCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserPersonnalChannelRelatedInfoDelegate, new object[] {
                        securityToken}, this.onEndGetUserPersonnalChannelRelatedInfoDelegate, this.onGetUserPersonnalChannelRelatedInfoCompletedDelegate, userState);
        }

        /// <summary>
        /// Get the channel list available for the givin product
        /// </summary>
        public Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] GetChannelListForProduct(Renmevik.DCPSecurity.Base.ProductInfo productInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // Returns the service's array unchanged, which may be empty or null.
            return base.Channel.GetChannelListForProduct(productInfo, securityToken);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginGetChannelListForProduct(Renmevik.DCPSecurity.Base.ProductInfo productInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetChannelListForProduct(productInfo, securityToken, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] EndGetChannelListForProduct(IAsyncResult result)
        {
            return base.Channel.EndGetChannelListForProduct(result);
        }

        /// <summary>
        /// Index 0 is the product info and index 1 the token, as packed by
        /// GetChannelListForProductAsync.
        /// </summary>
        private IAsyncResult OnBeginGetChannelListForProduct(object[] inValues, AsyncCallback callback, object asyncState)
        {
            Renmevik.DCPSecurity.Base.ProductInfo productInfo = ((Renmevik.DCPSecurity.Base.ProductInfo)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetChannelListForProduct(productInfo, securityToken, callback, asyncState);
        }

        private object[] OnEndGetChannelListForProduct(IAsyncResult result)
        {
            Renmevik.LibraryCore.WebServices.MDContentPoolInfo[] retVal = this.EndGetChannelListForProduct(result);
            return new object[] {
                    retVal};
        }

        /// <summary>
        /// Dispatched through the posting context and skipped with no handler attached.
        /// </summary>
        private void OnGetChannelListForProductCompleted(object state)
        {
            if ((this.GetChannelListForProductCompleted != null))
            {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetChannelListForProductCompleted(this, new GetChannelListForProductCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Get the channel list available for the givin product
        /// </summary>
        public void GetChannelListForProductAsync(Renmevik.DCPSecurity.Base.ProductInfo productInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            this.GetChannelListForProductAsync(productInfo, securityToken, null);
        }

        /// <summary>
        /// Get the channel list available for the givin product
        /// </summary>
        public void GetChannelListForProductAsync(Renmevik.DCPSecurity.Base.ProductInfo productInfo, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, object userState)
        {
            // Lazily cached delegates for this operation.
            if ((this.onBeginGetChannelListForProductDelegate == null))
            {
                this.onBeginGetChannelListForProductDelegate = new BeginOperationDelegate(this.OnBeginGetChannelListForProduct);
            }
            if ((this.onEndGetChannelListForProductDelegate == null))
            {
                this.onEndGetChannelListForProductDelegate = new EndOperationDelegate(this.OnEndGetChannelListForProduct);
            }
            if ((this.onGetChannelListForProductCompletedDelegate == null))
            {
                this.onGetChannelListForProductCompletedDelegate = new SendOrPostCallback(this.OnGetChannelListForProductCompleted);
            }
            // Argument order is shared with OnBeginGetChannelListForProduct.
            base.InvokeAsync(this.onBeginGetChannelListForProductDelegate, new object[] {
                        productInfo,
                        securityToken}, this.onEndGetChannelListForProductDelegate, this.onGetChannelListForProductCompletedDelegate, userState);
        }

        /// <summary>
        /// Get status about the chanel
        /// </summary>
        public Renmevik.DCPSecurity.Base.ChannelStatus GetChannelStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken)
        {
            // The synchronous call blocks until the reply arrives or the binding times out.
            return base.Channel.GetChannelStatus(channelId, securityToken);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public IAsyncResult BeginGetChannelStatus(long channelId, schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken, AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetChannelStatus(channelId, securityToken, callback, asyncState);
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public Renmevik.DCPSecurity.Base.ChannelStatus EndGetChannelStatus(IAsyncResult result)
        {
            return base.Channel.EndGetChannelStatus(result);
        }

        /// <summary>
        /// The long unboxing relies on the channel id being boxed as a long by the caller that
        /// packs inValues.
        /// </summary>
        private IAsyncResult OnBeginGetChannelStatus(object[] inValues, AsyncCallback callback, object asyncState)
        {
            long channelId = ((long)(inValues[0]));
            schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken securityToken = ((schema.renmevik.com._2007._10.DCPSpecific.SessionSecurityToken)(inValues[1]));
            return this.BeginGetChannelStatus(channelId, securityToken, callback, asyncState);
        }

        /// <summary>
        /// The status is carried to the completed handler as Results[0].
        /// </summary>
        private object[] OnEndGetChannelStatus(IAsyncResult result)
        {
            Renmevik.DCPSecurity.Base.ChannelStatus retVal = this.EndGetChannelStatus(result);
            return new object[] {
                    retVal};
        }
    }
}
