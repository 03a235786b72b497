/*
 * Declares the account operations of a web service client: creating an account, reading a user's
 * personal channel info, and creating a personal access, personal channel or collection. Each
 * operation comes as a blocking call that returns its result, a void Async call, and a Completed
 * event whose args are typed by that same result, so async callers read the outcome only from the
 * event. Every call except CreateAccount carries a security token.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Renmevik.LibraryCore.WebServices;
using Renmevik.DCPSecurity.Base;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    internal interface IWebServiceClientAccount
    {
        /// <summary>
        /// The only call here with no security token; it sends the username, email and password
        /// together with client app info and optional account info.
        /// </summary>
        CreateAccountResult CreateAccount(string username, string email, string password, ClientAppInfo clientAppInfo, CreateAccountOptionalInfo accountInfo);
        void CreateAccountAsync(string username, string email, string password, ClientAppInfo clientAppInfo, CreateAccountOptionalInfo accountInfo);
        event EventHandler<AsyncCompletedEventArgs<CreateAccountResult>> CreateAccountCompleted;

        UserPersonalChannelRelatedInfo GetUserPersonnalChannelRelatedInfo(string securityToken);
        void GetUserPersonnalChannelRelatedInfoAsync(string securityToken);
        event EventHandler<AsyncCompletedEventArgs<UserPersonalChannelRelatedInfo>> GetUserPersonnalChannelRelatedInfoCompleted;

        CreatePersonalAccessResult CreatePersonalAccess(CreatePersonalAccessRequest personalAccessRequest, string securityToken);
        void CreatePersonalAccessAsync(CreatePersonalAccessRequest personalAccessRequest, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<CreatePersonalAccessResult>> CreatePersonalAccessCompleted;

        CreateChannelResult CreatePersonalChannel(CreateChannelRequest channelCreationInfo, string securityToken);
        void CreatePersonalChannelAsync(CreateChannelRequest channelCreationInfo, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<CreateChannelResult>> CreatePersonalChannelCompleted;

        CreateCollectionResult CreateCollection(CreateCollectionRequest collectionInfo, string securityToken);
        void CreateCollectionAsync(CreateCollectionRequest collectionInfo, string securityToken);
        event EventHandler<AsyncCompletedEventArgs<CreateCollectionResult>> CreateCollectionCompleted;
    }
}
