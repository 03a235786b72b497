/*
 * Declares the activation and purchase operations of a web service client: creating or revoking a
 * device activation for a product, asking whether an in-app purchase is allowed, and validating a
 * purchase receipt. Every operation takes a security token and comes as a blocking call, a void
 * Async call, and a Completed event typed by the blocking call's result.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Renmevik.LibraryCore.WebServices;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Web;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    internal interface IWebServiceClientActivation
    {
        CreateActivationResult CreateActivation(string deviceId, string deviceName, Guid productId, string securityToken);
        void CreateActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<CreateActivationResult>> CreateActivationCompleted;

        RevokeActivationResult RevokeActivation(string deviceId, string deviceName, Guid productId, string securityToken);
        void RevokeActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<RevokeActivationResult>> RevokeActivationCompleted;

        /// <summary>
        /// The product id here is a string, not the Guid taken by the activation calls above, so
        /// values cannot be passed between them unchanged.
        /// </summary>
        bool CanInAppPurchase(string productId, string securityToken);
        void CanInAppPurchaseAsync(string productId, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<bool>> CanInAppPurchaseCompleted;
        
        ValidateReceiptResult ValidateReceipt(ValidateReceiptRequest validateReceiptRequest,  string securityToken);
        void ValidateReceiptAsync(ValidateReceiptRequest validateReceiptRequest,  string securityToken);
        event EventHandler<AsyncCompletedEventArgs<ValidateReceiptResult>> ValidateReceiptCompleted;
    }
}
