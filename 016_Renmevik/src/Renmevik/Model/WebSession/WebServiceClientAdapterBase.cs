/*
 * Declares the full set of remote operations an adapter can offer, each normally as up to three
 * virtual members: a blocking method that returns the result, a void ...Async method, and a
 * ...Completed event whose argument type carries the result. Every method body here only throws
 * NotSupportedException, so a concrete adapter overrides just the members it supports and
 * everything else falls through to this throw. No fields, constructors or call order are defined,
 * so the class keeps no state between calls. Overloads and the extra ...Async forms with or
 * without a userState argument are separate virtual members, and each one must be overridden on
 * its own.
 */
using System;
using System.ComponentModel;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.LibraryCore.WebServices;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// The operations a service adapter may offer to WebServiceClient. An operation the adapter does
    /// not offer throws NotSupportedException and never raises its completed event.
    /// </summary>
    public abstract class WebServiceClientAdapterBase
    {
        /// <summary>
        /// Blocking form of AddAttachment: takes an EditionContext, the file name on the media
        /// server and the original file name, and returns a DownloadFileInfo, the same type that
        /// AddAttachmentCompleted carries in its generic args. An adapter that supports attachments
        /// must override this member itself.
        /// </summary>
        public virtual DownloadFileInfo AddAttachment(EditionContext editionContext, string filenameOnMediaServer, string originalFilename)
        {
            // The message is a fixed literal, the class name joined to the method name with "::",
            // so it reads the same when a subclass that did not override this member throws it.
            throw new NotSupportedException("WebServiceClientAdapterBase::AddAttachment");
        }

        /// <summary>
        /// This async form takes no userState argument. It throws before returning, so a caller
        /// using an adapter that does not override it gets the exception at the call site and not
        /// through AddAttachmentCompleted.
        /// </summary>
        public virtual void AddAttachmentAsync(EditionContext editionContext, string filenameOnMediaServer, string originalFilename)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddAttachmentAsync");
        }

        /// <summary>
        /// Virtual field-like event, never raised in this class. C# lets only the declaring class
        /// invoke a field-like event, so an adapter that supports AddAttachment must override this
        /// event to be able to raise it for its subscribers.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<DownloadFileInfo>> AddAttachmentCompleted;

        /// <summary>
        /// AddChannelHeadline takes a channel id, a shared URL string and a security token and
        /// returns nothing, which is why its completed event uses the non-generic args type.
        /// </summary>
        public virtual void AddChannelHeadline(long channelId, string sharedUrl, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddChannelHeadline");
        }

        /// <summary>
        /// Overriding only the blocking AddChannelHeadline leaves this async form throwing; C#
        /// overrides each virtual member independently.
        /// </summary>
        public virtual void AddChannelHeadlineAsync(long channelId, string sharedUrl, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddChannelHeadlineAsync");
        }

        /// <summary>
        /// Non-generic args: handlers of this event receive no typed result, matching the void
        /// blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> AddChannelHeadlineCompleted;

        /// <summary>
        /// Blocking form returns a long, the same type carried by AddDocumentAnnotationCompleted
        /// and taken as annotationId by DeleteDocumentAnnotation.
        /// </summary>
        public virtual long AddDocumentAnnotation(EditionContext editionContext, TextualAnnotation annotation)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddDocumentAnnotation");
        }

        /// <summary>
        /// Unlike the blocking form, this takes an object userState; this class defines nothing
        /// about what an override does with it.
        /// </summary>
        public virtual void AddDocumentAnnotationAsync(EditionContext editionContext, TextualAnnotation annotation, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddDocumentAnnotationAsync");
        }

        /// <summary>
        /// Generic args typed on long, matching the return type of the blocking
        /// AddDocumentAnnotation.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long>> AddDocumentAnnotationCompleted;

        /// <summary>
        /// Takes an EditionContext, an array of match ids and one Keyword, and returns an int;
        /// UnassignKeywordForMatches has the same shape with keywordToDelete in place of
        /// newKeyword.
        /// </summary>
        public virtual int AddKeywordForMatches(EditionContext editionContext, long[] matchIdList, Keyword newKeyword)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddKeywordForMatches");
        }

        /// <summary>
        /// Async form with a trailing userState, as in UnassignKeywordForMatchesAsync.
        /// </summary>
        public virtual void AddKeywordForMatchesAsync(EditionContext editionContext, long[] matchIdList, Keyword newKeyword, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddKeywordForMatchesAsync");
        }

        /// <summary>
        /// Typed on int to match the blocking AddKeywordForMatches.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<int>> AddKeywordForMatchesCompleted;

        /// <summary>
        /// Identifies the match by channel, collection and match ids plus a security token;
        /// IsMatchFavorite and RemoveMatchFromFavorite take the same four arguments.
        /// </summary>
        public virtual void AddMatchToFavorite(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddMatchToFavorite");
        }

        /// <summary>
        /// No userState here, unlike the favorite-list reads further down.
        /// </summary>
        public virtual void AddMatchToFavoriteAsync(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddMatchToFavoriteAsync");
        }

        /// <summary>
        /// Non-generic args, since AddMatchToFavorite returns nothing.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> AddMatchToFavoriteCompleted;

        /// <summary>
        /// Takes a NewSegmentCreationInfo and returns a NewSegmentCreatedInfo; its async form and
        /// completed event come after the AddSegmentAnnotation members, not right after this
        /// method.
        /// </summary>
        public virtual NewSegmentCreatedInfo AddSegment(EditionContext editionContext, NewSegmentCreationInfo newSegmentToCreate)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddSegment");
        }

        /// <summary>
        /// Needs both the scene id and the segment id, together with the EditionContext and the
        /// TextualAnnotation; returns a long like AddDocumentAnnotation.
        /// </summary>
        public virtual long AddSegmentAnnotation(EditionContext editionContext, long sceneId, long segmentId, TextualAnnotation annotation)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddSegmentAnnotation");
        }

        /// <summary>
        /// Same arguments as the blocking form plus a trailing object userState.
        /// </summary>
        public virtual void AddSegmentAnnotationAsync(EditionContext editionContext, long sceneId, long segmentId, TextualAnnotation annotation, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddSegmentAnnotationAsync");
        }

        /// <summary>
        /// Typed on long, matching the blocking AddSegmentAnnotation.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long>> AddSegmentAnnotationCompleted;

        /// <summary>
        /// Async partner of AddSegment; it adds a userState that the blocking form does not take.
        /// </summary>
        public virtual void AddSegmentAsync(EditionContext editionContext, NewSegmentCreationInfo newSegmentToCreate, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::AddSegmentAsync");
        }

        /// <summary>
        /// Generic args carry a NewSegmentCreatedInfo, the return type of the blocking AddSegment.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<NewSegmentCreatedInfo>> AddSegmentCompleted;

        /// <summary>
        /// Takes a string productId, whereas CreateActivation and RevokeActivation take a Guid
        /// productId; returns a bool.
        /// </summary>
        public virtual bool CanInAppPurchase(string productId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CanInAppPurchase");
        }

        /// <summary>
        /// Async form with the same two string arguments and no userState.
        /// </summary>
        public virtual void CanInAppPurchaseAsync(string productId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CanInAppPurchaseAsync");
        }

        /// <summary>
        /// Typed on bool to match CanInAppPurchase.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> CanInAppPurchaseCompleted;

        /// <summary>
        /// Takes a DCPReference and a security token and returns a ContentAccessFlags value.
        /// </summary>
        public virtual ContentAccessFlags CheckContentAccess(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CheckContentAccess");
        }

        /// <summary>
        /// No userState; the result type is fixed only by CheckContentAccessCompleted.
        /// </summary>
        public virtual void CheckContentAccessAsync(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CheckContentAccessAsync");
        }

        /// <summary>
        /// Carries ContentAccessFlags, the return type of the blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<ContentAccessFlags>> CheckContentAccessCompleted;

        /// <summary>
        /// Takes only a DCPReference and no security token, unlike most of the reads in this class.
        /// </summary>
        public virtual bool ContentExistsInDatabase(DCPReference contentReference)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ContentExistsInDatabase");
        }

        /// <summary>
        /// Async form with the same single argument.
        /// </summary>
        public virtual void ContentExistsInDatabaseAsync(DCPReference contentReference)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ContentExistsInDatabaseAsync");
        }

        /// <summary>
        /// Typed on bool to match the blocking ContentExistsInDatabase.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> ContentExistsInDatabaseCompleted;

        /// <summary>
        /// Takes only a security token and returns an int; it has two async overloads, this one
        /// with userstate and a one-argument overload near the end of the class.
        /// </summary>
        public virtual int CountFavoriteMatch(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CountFavoriteMatch");
        }

        /// <summary>
        /// Overload with a userstate argument. The one-argument CountFavoriteMatchAsync is a
        /// separate virtual member, so overriding this one leaves the other throwing, and both
        /// throw the same message, so the exception alone does not tell which overload was called.
        /// </summary>
        public virtual void CountFavoriteMatchAsync(string securityToken, object userstate)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CountFavoriteMatchAsync");
        }

        /// <summary>
        /// One event serves both CountFavoriteMatchAsync overloads; it is typed on int.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<int>> CountFavoriteMatchCompleted;

        /// <summary>
        /// Takes a ContentPoolInfoServiceKind and a token and returns an int;
        /// GetContentPoolInfoListWithPaging takes the same kind enum as its first argument.
        /// </summary>
        public virtual int CountGetContentPoolInfoList(ContentPoolInfoServiceKind kind, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CountGetContentPoolInfoList");
        }

        /// <summary>
        /// Same arguments as the blocking form, no userState.
        /// </summary>
        public virtual void CountGetContentPoolInfoListAsync(ContentPoolInfoServiceKind kind, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CountGetContentPoolInfoListAsync");
        }

        /// <summary>
        /// Typed on int to match CountGetContentPoolInfoList.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<int>> CountGetContentPoolInfoListCompleted;

        /// <summary>
        /// Takes username, email, password, a ClientAppInfo and a CreateAccountOptionalInfo, and
        /// returns a CreateAccountResult; the security types are written with their full namespace
        /// here.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.CreateAccountResult CreateAccount(string username, string email, string password, Renmevik.DCPSecurity.Base.ClientAppInfo clientAppInfo, Renmevik.DCPSecurity.Base.CreateAccountOptionalInfo accountInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateAccount");
        }

        /// <summary>
        /// Async form with the same five arguments and no userState.
        /// </summary>
        public virtual void CreateAccountAsync(string username, string email, string password, Renmevik.DCPSecurity.Base.ClientAppInfo clientAppInfo, Renmevik.DCPSecurity.Base.CreateAccountOptionalInfo accountInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateAccountAsync");
        }

        /// <summary>
        /// Generic args carry the CreateAccountResult of the blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateAccountResult>> CreateAccountCompleted;

        /// <summary>
        /// Takes a device id, device name, Guid productId and token, and returns a
        /// CreateActivationResult; RevokeActivation takes exactly the same parameter list.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.CreateActivationResult CreateActivation(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateActivation");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void CreateActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateActivationAsync");
        }

        /// <summary>
        /// Typed on CreateActivationResult.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateActivationResult>> CreateActivationCompleted;

        /// <summary>
        /// Overload taking an AutomaticLoginInfo; it returns the same CreateSecurityTokenResult as
        /// the string overload below.
        /// </summary>
        public virtual CreateSecurityTokenResult CreateAutomaticSecurityToken(AutomaticLoginInfo automaticLoginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateAutomaticSecurityToken");
        }

        /// <summary>
        /// Overload taking a string automaticLoginId. It is a separate virtual member from the
        /// AutomaticLoginInfo overload, and both throw the same message text.
        /// </summary>
        public virtual CreateSecurityTokenResult CreateAutomaticSecurityToken(string automaticLoginId)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateAutomaticSecurityToken");
        }

        /// <summary>
        /// Async overload taking an AutomaticLoginInfo; the same info type is also taken by
        /// SignInAutomaticAsync, which reports through SignInCompleted instead.
        /// </summary>
        public virtual void CreateAutomaticSecurityTokenAsync(AutomaticLoginInfo automaticLoginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateAutomaticSecurityTokenAsync");
        }

        /// <summary>
        /// Async overload taking the string id; both async overloads share the single
        /// CreateAutomaticSecurityTokenCompleted event.
        /// </summary>
        public virtual void CreateAutomaticSecurityTokenAsync(string automaticLoginId)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateAutomaticSecurityTokenAsync");
        }

        /// <summary>
        /// Shared by both async overloads. The CreateSecurityTokenResult args type is also used by
        /// the external-login, direct and per-domain token events.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateAutomaticSecurityTokenCompleted;

        /// <summary>
        /// Takes a CreateCollectionRequest and a token and returns a CreateCollectionResult.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.CreateCollectionResult CreateCollection(Renmevik.DCPSecurity.Base.CreateCollectionRequest collectionInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateCollection");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void CreateCollectionAsync(Renmevik.DCPSecurity.Base.CreateCollectionRequest collectionInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateCollectionAsync");
        }

        /// <summary>
        /// Typed on CreateCollectionResult.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateCollectionResult>> CreateCollectionCompleted;

        /// <summary>
        /// Takes an ExternalLoginInfo and returns a CreateSecurityTokenResult; SignInExternalAsync
        /// takes the same info type but reports through SignInCompleted.
        /// </summary>
        public virtual CreateSecurityTokenResult CreateExternalLoginSecurityToken(ExternalLoginInfo externalLoginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateExternalLoginSecurityToken");
        }

        /// <summary>
        /// Single-argument async form; no userState.
        /// </summary>
        public virtual void CreateExternalLoginSecurityTokenAsync(ExternalLoginInfo externalLoginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateExternalLoginSecurityTokenAsync");
        }

        /// <summary>
        /// Same args type as the other security-token events.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateExternalLoginSecurityTokenCompleted;

        /// <summary>
        /// Takes a CreatePersonalAccessRequest and a token and returns a
        /// CreatePersonalAccessResult.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.CreatePersonalAccessResult CreatePersonalAccess(Renmevik.DCPSecurity.Base.CreatePersonalAccessRequest personalAccessRequest, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreatePersonalAccess");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void CreatePersonalAccessAsync(Renmevik.DCPSecurity.Base.CreatePersonalAccessRequest personalAccessRequest, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreatePersonalAccessAsync");
        }

        /// <summary>
        /// Typed on CreatePersonalAccessResult.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreatePersonalAccessResult>> CreatePersonalAccessCompleted;

        /// <summary>
        /// Takes a CreateChannelRequest and returns a CreateChannelResult; the types drop the word
        /// Personal that the method name carries.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.CreateChannelResult CreatePersonalChannel(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreatePersonalChannel");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void CreatePersonalChannelAsync(Renmevik.DCPSecurity.Base.CreateChannelRequest channelCreationInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreatePersonalChannelAsync");
        }

        /// <summary>
        /// Typed on CreateChannelResult.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.CreateChannelResult>> CreatePersonalChannelCompleted;

        /// <summary>
        /// Overload taking a LoginInfo; SignInDirectAsync takes the same type.
        /// </summary>
        public virtual CreateSecurityTokenResult CreateSecurityToken(LoginInfo loginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateSecurityToken");
        }

        /// <summary>
        /// Overload taking a plain username and password; separate virtual member from the
        /// LoginInfo overload.
        /// </summary>
        public virtual CreateSecurityTokenResult CreateSecurityToken(string username, string password)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateSecurityToken");
        }

        /// <summary>
        /// Async overload for LoginInfo; both async overloads report through
        /// CreateSecurityTokenCompleted.
        /// </summary>
        public virtual void CreateSecurityTokenAsync(LoginInfo loginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateSecurityTokenAsync");
        }

        /// <summary>
        /// Async overload for username and password.
        /// </summary>
        public virtual void CreateSecurityTokenAsync(string username, string password)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateSecurityTokenAsync");
        }

        /// <summary>
        /// Single event for both CreateSecurityTokenAsync overloads.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateSecurityTokenCompleted;

        /// <summary>
        /// Takes a channel id and a domain string and no security token; returns a
        /// CreateSecurityTokenResult.
        /// </summary>
        public virtual CreateSecurityTokenResult CreateSecurityTokenForDomain(long channelId, string domain)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateSecurityTokenForDomain");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void CreateSecurityTokenForDomainAsync(long channelId, string domain)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CreateSecurityTokenForDomainAsync");
        }

        /// <summary>
        /// Same args type as the other token events.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CreateSecurityTokenResult>> CreateSecurityTokenForDomainCompleted;

        /// <summary>
        /// Identifies the attachment by downloadFileUrl and originalFilename, whereas AddAttachment
        /// takes filenameOnMediaServer; returns nothing.
        /// </summary>
        public virtual void DeleteAttachment(EditionContext editionContext, string downloadFileUrl, string originalFilename)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteAttachment");
        }

        /// <summary>
        /// Adds a userState that AddAttachmentAsync does not take.
        /// </summary>
        public virtual void DeleteAttachmentAsync(EditionContext editionContext, string downloadFileUrl, string originalFilename, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteAttachmentAsync");
        }

        /// <summary>
        /// Non-generic args, since DeleteAttachment is void.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DeleteAttachmentCompleted;

        /// <summary>
        /// Takes the long annotation id, the type returned by AddDocumentAnnotation.
        /// </summary>
        public virtual void DeleteDocumentAnnotation(EditionContext editionContext, long annotationId)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteDocumentAnnotation");
        }

        /// <summary>
        /// Async form with trailing userState.
        /// </summary>
        public virtual void DeleteDocumentAnnotationAsync(EditionContext editionContext, long annotationId, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteDocumentAnnotationAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DeleteDocumentAnnotationCompleted;

        /// <summary>
        /// Takes an array of match ids and returns a long array, the same shape as
        /// RemoveMatchesFromCollection.
        /// </summary>
        public virtual long[] DeleteMatchesFromPool(EditionContext editionContext, long[] matchIdList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteMatchesFromPool");
        }

        /// <summary>
        /// Async form with trailing userState.
        /// </summary>
        public virtual void DeleteMatchesFromPoolAsync(EditionContext editionContext, long[] matchIdList, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteMatchesFromPoolAsync");
        }

        /// <summary>
        /// Typed on long[] to match the blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long[]>> DeleteMatchesFromPoolCompleted;

        /// <summary>
        /// Takes a segment id and a segment name but no scene id, unlike DeleteSegmentAnnotation
        /// and the segment Modify* members.
        /// </summary>
        public virtual void DeleteSegment(EditionContext editionContext, long segmentId, string segmentName)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteSegment");
        }

        /// <summary>
        /// Takes scene, segment and annotation ids, mirroring the ids EditSegmentAnnotation and
        /// AddSegmentAnnotation use.
        /// </summary>
        public virtual void DeleteSegmentAnnotation(EditionContext editionContext, long sceneId, long segmentId, long annotationId)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteSegmentAnnotation");
        }

        /// <summary>
        /// Async form with trailing userState.
        /// </summary>
        public virtual void DeleteSegmentAnnotationAsync(EditionContext editionContext, long sceneId, long segmentId, long annotationId, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteSegmentAnnotationAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DeleteSegmentAnnotationCompleted;

        /// <summary>
        /// Async partner of DeleteSegment, declared after the annotation members; adds userState.
        /// </summary>
        public virtual void DeleteSegmentAsync(EditionContext editionContext, long segmentId, string segmentName, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DeleteSegmentAsync");
        }

        /// <summary>
        /// Non-generic args shared by no other method.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DeleteSegmentCompleted;

        /// <summary>
        /// First of the DocumentKeywordManager group; the SegmentKeywordManager members further
        /// down take identical parameters, so overriding one group leaves the other throwing.
        /// </summary>
        public virtual void DocumentKeywordManagerAddKeyword(EditionContext editionContext, Keyword newKeyword)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerAddKeyword");
        }

        /// <summary>
        /// No userState in this group's async forms.
        /// </summary>
        public virtual void DocumentKeywordManagerAddKeywordAsync(EditionContext editionContext, Keyword newKeyword)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerAddKeywordAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerAddKeywordCompleted;

        /// <summary>
        /// Takes one Keyword, passed as keywordPrefixToDelete.
        /// </summary>
        public virtual void DocumentKeywordManagerDeleteKeywordTree(EditionContext editionContext, Keyword keywordPrefixToDelete)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerDeleteKeywordTree");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void DocumentKeywordManagerDeleteKeywordTreeAsync(EditionContext editionContext, Keyword keywordPrefixToDelete)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerDeleteKeywordTreeAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerDeleteKeywordTreeCompleted;

        /// <summary>
        /// Takes an EditionContext and a bool alsoRequired.
        /// </summary>
        public virtual void DocumentKeywordManagerDeleteUnassignedKeywords(EditionContext editionContext, bool alsoRequired)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerDeleteUnassignedKeywords");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void DocumentKeywordManagerDeleteUnassignedKeywordsAsync(EditionContext editionContext, bool alsoRequired)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerDeleteUnassignedKeywordsAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerDeleteUnassignedKeywordsCompleted;

        /// <summary>
        /// Takes an old and a new Keyword prefix and returns a KeywordManagerRawItem array, the
        /// type GetDocumentKeywordManager also returns.
        /// </summary>
        public virtual KeywordManagerRawItem[] DocumentKeywordManagerModifyKeywordPrefix(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerModifyKeywordPrefix");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void DocumentKeywordManagerModifyKeywordPrefixAsync(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerModifyKeywordPrefixAsync");
        }

        /// <summary>
        /// Typed on KeywordManagerRawItem[], matching the blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> DocumentKeywordManagerModifyKeywordPrefixCompleted;

        /// <summary>
        /// Takes a Keyword and a KMKeyword.RequiredEnum value.
        /// </summary>
        public virtual void DocumentKeywordManagerSetOptions(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerSetOptions");
        }

        /// <summary>
        /// Same three arguments as the blocking form.
        /// </summary>
        public virtual void DocumentKeywordManagerSetOptionsAsync(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::DocumentKeywordManagerSetOptionsAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> DocumentKeywordManagerSetOptionsCompleted;

        /// <summary>
        /// Takes an EditionContext and the TextualAnnotation to store; returns nothing.
        /// </summary>
        public virtual void EditDocumentAnnotation(EditionContext editionContext, Renmevik.Library.Base.TextualAnnotation annotation)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::EditDocumentAnnotation");
        }

        /// <summary>
        /// Async form with trailing userState.
        /// </summary>
        public virtual void EditDocumentAnnotationAsync(EditionContext editionContext, Renmevik.Library.Base.TextualAnnotation annotation, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::EditDocumentAnnotationAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> EditDocumentAnnotationCompleted;

        /// <summary>
        /// Segment-level counterpart of EditDocumentAnnotation; also takes scene and segment ids.
        /// </summary>
        public virtual void EditSegmentAnnotation(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.TextualAnnotation annotation)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::EditSegmentAnnotation");
        }

        /// <summary>
        /// Async form with trailing userState.
        /// </summary>
        public virtual void EditSegmentAnnotationAsync(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.TextualAnnotation annotation, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::EditSegmentAnnotationAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> EditSegmentAnnotationCompleted;

        /// <summary>
        /// Takes a match id, a segment id and a token, and returns a TextualAnnotation array.
        /// </summary>
        public virtual TextualAnnotation[] GetAnnotationList(long matchId, long segmentId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetAnnotationList");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetAnnotationListAsync(long matchId, long segmentId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetAnnotationListAsync");
        }

        /// <summary>
        /// Typed on TextualAnnotation[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<TextualAnnotation[]>> GetAnnotationListCompleted;

        /// <summary>
        /// Takes no arguments and returns a string.
        /// </summary>
        public virtual string GetAnonymousToken()
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetAnonymousToken");
        }

        /// <summary>
        /// With no arguments and no userState, the result can only come back through
        /// GetAnonymousTokenCompleted.
        /// </summary>
        public virtual void GetAnonymousTokenAsync()
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetAnonymousTokenAsync");
        }

        /// <summary>
        /// Typed on String, matching the blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<String>> GetAnonymousTokenCompleted;

        /// <summary>
        /// Takes channel, collection and match ids, a token and a bool canDownloadHQVideo, and
        /// returns a DownloadFileInfo array.
        /// </summary>
        public virtual DownloadFileInfo[] GetAttachedFileList(long channelId, long collectionId, long matchId, string securityToken, bool canDownloadHQVideo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetAttachedFileList");
        }

        /// <summary>
        /// Same five arguments as the blocking form.
        /// </summary>
        public virtual void GetAttachedFileListAsync(long channelId, long collectionId, long matchId, string securityToken, bool canDownloadHQVideo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetAttachedFileListAsync");
        }

        /// <summary>
        /// Typed on DownloadFileInfo[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<DownloadFileInfo[]>> GetAttachedFileListCompleted;

        /// <summary>
        /// Extended counterpart of GetChannelInfo: same channel id and token, but it returns a
        /// ChannelExtended instead of a ChannelBasic.
        /// </summary>
        public virtual ChannelExtended GetChannelExtendedInfo(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelExtendedInfo");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetChannelExtendedInfoAsync(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelExtendedInfoAsync");
        }

        /// <summary>
        /// Typed on ChannelExtended.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<ChannelExtended>> GetChannelExtendedInfoCompleted;

        /// <summary>
        /// Returns a ChannelBasic, the element type of GetManageableChannelList.
        /// </summary>
        public virtual ChannelBasic GetChannelInfo(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelInfo");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetChannelInfoAsync(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelInfoAsync");
        }

        /// <summary>
        /// Typed on ChannelBasic.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<ChannelBasic>> GetChannelInfoCompleted;

        /// <summary>
        /// Takes a ProductInfo and a token and returns an MDContentPoolInfo array.
        /// </summary>
        public virtual MDContentPoolInfo[] GetChannelListForProduct(ProductInfo productInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelListForProduct");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void GetChannelListForProductAsync(ProductInfo productInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelListForProductAsync");
        }

        /// <summary>
        /// Typed on MDContentPoolInfo[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<MDContentPoolInfo[]>> GetChannelListForProductCompleted;

        /// <summary>
        /// Takes the same channel, collection and SearchContext arguments as
        /// GetChannelSegmentInfoList and its Page variant, minus the index range; returns a long.
        /// </summary>
        public virtual long GetChannelSegmentInfoCount(long channelId, long collectionId, SearchContext searchContext, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelSegmentInfoCount");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void GetChannelSegmentInfoCountAsync(long channelId, long collectionId, SearchContext searchContext, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelSegmentInfoCountAsync");
        }

        /// <summary>
        /// Typed on long.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long>> GetChannelSegmentInfoCountCompleted;

        /// <summary>
        /// Takes a long startIndex and endIndex in addition to the count query's arguments; returns
        /// a SegmentSearchInfo array.
        /// </summary>
        public virtual SegmentSearchInfo[] GetChannelSegmentInfoList(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelSegmentInfoList");
        }

        /// <summary>
        /// Same arguments plus userState.
        /// </summary>
        public virtual void GetChannelSegmentInfoListAsync(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelSegmentInfoListAsync");
        }

        /// <summary>
        /// Typed on SegmentSearchInfo[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SegmentSearchInfo[]>> GetChannelSegmentInfoListCompleted;

        /// <summary>
        /// Same arguments as GetChannelSegmentInfoList, but it returns a SegmentSearchInfoListPage
        /// instead of a bare array.
        /// </summary>
        public virtual Library.Web.SegmentSearchInfoListPage GetChannelSegmentInfoListPage(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelSegmentInfoListPage");
        }

        /// <summary>
        /// Same arguments plus userState.
        /// </summary>
        public virtual void GetChannelSegmentInfoListPageAsync(long channelId, long collectionId, SearchContext searchContext, long startIndex, long endIndex, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelSegmentInfoListPageAsync");
        }

        /// <summary>
        /// Typed on SegmentSearchInfoListPage, the return type of the blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SegmentSearchInfoListPage>> GetChannelSegmentInfoListPageCompleted;

        /// <summary>
        /// Takes a channel id and a token and returns a ChannelStatus.
        /// </summary>
        public virtual ChannelStatus GetChannelStatus(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelStatus");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetChannelStatusAsync(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetChannelStatusAsync");
        }

        /// <summary>
        /// Typed on ChannelStatus.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<ChannelStatus>> GetChannelStatusCompleted;

        /// <summary>
        /// Extended counterpart of GetCollectionInfo, with the same channel id, collection id and
        /// token.
        /// </summary>
        public virtual CollectionExtended GetCollectionExtendedInfo(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetCollectionExtendedInfo");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetCollectionExtendedInfoAsync(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetCollectionExtendedInfoAsync");
        }

        /// <summary>
        /// Typed on CollectionExtended.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CollectionExtended>> GetCollectionExtendedInfoCompleted;

        /// <summary>
        /// Returns a CollectionBasic, the element type of GetManageableCollectionList and
        /// GetSourceCollectionList.
        /// </summary>
        public virtual CollectionBasic GetCollectionInfo(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetCollectionInfo");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetCollectionInfoAsync(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetCollectionInfoAsync");
        }

        /// <summary>
        /// Typed on CollectionBasic.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CollectionBasic>> GetCollectionInfoCompleted;

        /// <summary>
        /// Returns an array of DCPSecurity.Base.UserInfo, written with its namespace here, while
        /// GetUserInfo uses the unqualified UserInfo name.
        /// </summary>
        public virtual DCPSecurity.Base.UserInfo[ ] GetCollectionSeatedMemberList(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetCollectionSeatedMemberList");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetCollectionSeatedMemberListAsync(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetCollectionSeatedMemberListAsync");
        }

        /// <summary>
        /// Typed on the same qualified UserInfo array.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<DCPSecurity.Base.UserInfo[ ]>> GetCollectionSeatedMemberListCompleted;

        /// <summary>
        /// Unlike the match and segment list reads, the index range here is int, not long.
        /// </summary>
        public virtual Renmevik.LibraryCore.WebServices.ContentPoolShortInfo[] GetContentPoolInfoListWithPaging(ContentPoolInfoServiceKind kind, int startIndex, int endIndex, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetContentPoolInfoListWithPaging");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void GetContentPoolInfoListWithPagingAsync(ContentPoolInfoServiceKind kind, int startIndex, int endIndex, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetContentPoolInfoListWithPagingAsync");
        }

        /// <summary>
        /// Typed on ContentPoolShortInfo[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<ContentPoolShortInfo[]>> GetContentPoolInfoListWithPagingCompleted;

        /// <summary>
        /// Takes a collection id, a document id named docId and a token, and returns a string; a
        /// second async overload near the end names the id documentId and adds userState.
        /// </summary>
        public virtual string GetDocumentFromCollection(long collectionId, long docId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetDocumentFromCollection");
        }

        /// <summary>
        /// Three-argument overload; it shares GetDocumentFromCollectionCompleted with the
        /// four-argument overload.
        /// </summary>
        public virtual void GetDocumentFromCollectionAsync(long collectionId, long docId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetDocumentFromCollectionAsync");
        }

        /// <summary>
        /// Typed on string; serves both async overloads.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<string>> GetDocumentFromCollectionCompleted;

        /// <summary>
        /// Takes only an EditionContext and returns a KeywordManagerRawItem array.
        /// </summary>
        public virtual KeywordManagerRawItem[] GetDocumentKeywordManager(EditionContext editionContext)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetDocumentKeywordManager");
        }

        /// <summary>
        /// Single-argument async form.
        /// </summary>
        public virtual void GetDocumentKeywordManagerAsync(EditionContext editionContext)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetDocumentKeywordManagerAsync");
        }

        /// <summary>
        /// Typed on KeywordManagerRawItem[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> GetDocumentKeywordManagerCompleted;

        /// <summary>
        /// Takes only a token and returns a DCPReference array; it has two async overloads, like
        /// CountFavoriteMatch.
        /// </summary>
        public virtual DCPReference[] GetFavoriteMatchList(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetFavoriteMatchList");
        }

        /// <summary>
        /// Overload with userstate; the token-only overload near the end of the class must be
        /// overridden separately.
        /// </summary>
        public virtual void GetFavoriteMatchListAsync(string securityToken, object userstate)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetFavoriteMatchListAsync");
        }

        /// <summary>
        /// Shared by both GetFavoriteMatchListAsync overloads.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<DCPReference[]>> GetFavoriteMatchListCompleted;

        /// <summary>
        /// Takes a NavigationPath and a bool documentIsTarget besides the ids and token, and
        /// returns a FilteringKeywordLists.
        /// </summary>
        public virtual Library.Web.FilteringKeywordLists GetFilterList(long channelId, long collectionId, NavigationPath navigationPath, string securityToken, bool documentIsTarget)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetFilterList");
        }

        /// <summary>
        /// Same five arguments, no userState.
        /// </summary>
        public virtual void GetFilterListAsync(long channelId, long collectionId, NavigationPath navigationPath, string securityToken, bool documentIsTarget)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetFilterListAsync");
        }

        /// <summary>
        /// Typed on FilteringKeywordLists.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Library.Web.FilteringKeywordLists>> GetFilterListCompleted;

        /// <summary>
        /// Takes collection and match ids but no channel id, whereas GetHighQualityVideoFileList
        /// also takes a channel id; returns an int.
        /// </summary>
        public virtual int GetHighQualityVideoFileCount(long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetHighQualityVideoFileCount");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetHighQualityVideoFileCountAsync(long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetHighQualityVideoFileCountAsync");
        }

        /// <summary>
        /// Typed on int.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<int>> GetHighQualityVideoFileCountCompleted;

        /// <summary>
        /// Takes channel, collection and match ids plus a token and returns a DownloadFileInfo
        /// array, the same element type as GetAttachedFileList.
        /// </summary>
        public virtual Library.Base.DownloadFileInfo[ ] GetHighQualityVideoFileList(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetHighQualityVideoFileList");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void GetHighQualityVideoFileListAsync(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetHighQualityVideoFileListAsync");
        }

        /// <summary>
        /// Typed on DownloadFileInfo[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Library.Base.DownloadFileInfo[ ]>> GetHighQualityVideoFileListCompleted;

        /// <summary>
        /// Takes a pool id and a token and returns a KeywordTemplatesUploaderInfo.
        /// </summary>
        public virtual KeywordTemplatesUploaderInfo GetKeywordTemplateForPool(long poolId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetKeywordTemplateForPool");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void GetKeywordTemplateForPoolAsync(long poolId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetKeywordTemplateForPoolAsync");
        }

        /// <summary>
        /// Typed on KeywordTemplatesUploaderInfo.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<KeywordTemplatesUploaderInfo>> GetKeywordTemplateForPoolCompleted;

        /// <summary>
        /// Same arguments and string return type as GetSharedUrl, but its completed event carries a
        /// plain string where GetSharedUrlCompleted carries a GetSharedUrlResult.
        /// </summary>
        public virtual string GetLimitedSharingUrl(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetLimitedSharingUrl");
        }

        /// <summary>
        /// Two arguments, no userState.
        /// </summary>
        public virtual void GetLimitedSharingUrlAsync(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetLimitedSharingUrlAsync");
        }

        /// <summary>
        /// Typed on string.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<string>> GetLimitedSharingUrlCompleted;

        /// <summary>
        /// Takes only a token and returns a ChannelBasic array.
        /// </summary>
        public virtual ChannelBasic[ ] GetManageableChannelList(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetManageableChannelList");
        }

        /// <summary>
        /// Adds a userState that the blocking form lacks.
        /// </summary>
        public virtual void GetManageableChannelListAsync(string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetManageableChannelListAsync");
        }

        /// <summary>
        /// Typed on ChannelBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<ChannelBasic[ ]>> GetManageableChannelListCompleted;

        /// <summary>
        /// Takes a channel id and token and returns a CollectionBasic array.
        /// </summary>
        public virtual CollectionBasic[ ] GetManageableCollectionList(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetManageableCollectionList");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void GetManageableCollectionListAsync(long channelId, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetManageableCollectionListAsync");
        }

        /// <summary>
        /// Typed on CollectionBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CollectionBasic[ ]>> GetManageableCollectionListCompleted;

        /// <summary>
        /// Extended counterpart of GetMatchInfo, with the same channel, collection and match ids
        /// and token.
        /// </summary>
        public virtual MatchExtended GetMatchExtendedInfo(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchExtendedInfo");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void GetMatchExtendedInfoAsync(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchExtendedInfoAsync");
        }

        /// <summary>
        /// Typed on MatchExtended.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<MatchExtended>> GetMatchExtendedInfoCompleted;

        /// <summary>
        /// Returns a MatchBasic, the element type of the match list reads.
        /// </summary>
        public virtual MatchBasic GetMatchInfo(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfo");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void GetMatchInfoAsync(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoAsync");
        }

        /// <summary>
        /// Typed on MatchBasic.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<MatchBasic>> GetMatchInfoCompleted;

        /// <summary>
        /// Takes the same arguments as GetMatchInfoList without the index range and returns a long.
        /// </summary>
        public virtual long GetMatchInfoCount(long channelId, long collectionId, SearchContext searchcontext, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoCount");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void GetMatchInfoCountAsync(long channelId, long collectionId, SearchContext searchcontext, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoCountAsync");
        }

        /// <summary>
        /// Typed on long.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long>> GetMatchInfoCountCompleted;

        /// <summary>
        /// Takes a long startIndex and endIndex and returns a MatchBasic array.
        /// </summary>
        public virtual MatchBasic[ ] GetMatchInfoList(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoList");
        }

        /// <summary>
        /// Takes a trailing nullable Document.KindEnum documentKind that the blocking form does not
        /// take, so the two forms cannot be implemented by simple forwarding without choosing a
        /// value for it.
        /// </summary>
        public virtual void GetMatchInfoListAsync(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken, object userState, Document.KindEnum? documentKind)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoListAsync");
        }

        /// <summary>
        /// Typed on MatchBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<MatchBasic[ ]>> GetMatchInfoListCompleted;

        /// <summary>
        /// Takes an array of match ids directly instead of a SearchContext and index range.
        /// </summary>
        public virtual MatchBasic[] GetMatchInfoListFromId(long[] matchIdList, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoListFromId");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void GetMatchInfoListFromIdAsync(long[] matchIdList, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoListFromIdAsync");
        }

        /// <summary>
        /// Typed on MatchBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<MatchBasic[ ]>> GetMatchInfoListFromIdCompleted;

        /// <summary>
        /// Same arguments as GetMatchInfoList, but it returns a MatchBasicListPage.
        /// </summary>
        public virtual Library.Web.MatchBasicListPage GetMatchInfoListPage(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoListPage");
        }

        /// <summary>
        /// Like GetMatchInfoListAsync, it takes both userState and a nullable documentKind that the
        /// blocking form lacks.
        /// </summary>
        public virtual void GetMatchInfoListPageAsync(long channelId, long collectionId, SearchContext searchcontext, long startIndex, long endIndex, string securityToken, object userState, Document.KindEnum? documentKind)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMatchInfoListPageAsync");
        }

        /// <summary>
        /// Typed on MatchBasicListPage.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Library.Web.MatchBasicListPage>> GetMatchInfoListPageCompleted;

        /// <summary>
        /// Takes an int index range and a ChannelAndCollectionAccessInfo.SortEnum, and returns an
        /// array of that access-info type.
        /// </summary>
        public virtual ChannelAndCollectionAccessInfo[] GetMySubscriptions(int startIndex, int endIndex, ChannelAndCollectionAccessInfo.SortEnum sort, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMySubscriptions");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void GetMySubscriptionsAsync(int startIndex, int endIndex, ChannelAndCollectionAccessInfo.SortEnum sort, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetMySubscriptionsAsync");
        }

        /// <summary>
        /// Typed on ChannelAndCollectionAccessInfo[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<ChannelAndCollectionAccessInfo[]>> GetMySubscriptionsCompleted;

        /// <summary>
        /// Takes a NavigationContext, whereas GetFilterList takes a NavigationPath; it also has the
        /// bool documentIsTarget.
        /// </summary>
        public virtual NavigationGroup[ ] GetNavigationGroupList(long channelId, NavigationContext navigationContext, string securityToken, bool documentIsTarget)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetNavigationGroupList");
        }

        /// <summary>
        /// Puts userState after documentIsTarget.
        /// </summary>
        public virtual void GetNavigationGroupListAsync(long channelId, NavigationContext navigationContext, string securityToken, bool documentIsTarget, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetNavigationGroupListAsync");
        }

        /// <summary>
        /// Typed on NavigationGroup[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<NavigationGroup[ ]>> GetNavigationGroupListCompleted;

        /// <summary>
        /// Returns a raw byte array; SetNavigationTreeDefinitionList takes a Byte array together
        /// with an EditionContext.
        /// </summary>
        public virtual byte[ ] GetNavigationTreeDefinitionList(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetNavigationTreeDefinitionList");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetNavigationTreeDefinitionListAsync(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetNavigationTreeDefinitionListAsync");
        }

        /// <summary>
        /// Typed on byte[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<byte[ ]>> GetNavigationTreeDefinitionListCompleted;

        /// <summary>
        /// Takes channel and collection ids plus a token and returns a long array.
        /// </summary>
        public virtual long[ ] GetPromoMatchesListInCollection(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetPromoMatchesListInCollection");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetPromoMatchesListInCollectionAsync(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetPromoMatchesListInCollectionAsync");
        }

        /// <summary>
        /// Typed on long[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long[ ]>> GetPromoMatchesListInCollectionCompleted;

        /// <summary>
        /// Takes a scene id and a token and returns a SceneExtended.
        /// </summary>
        public virtual SceneExtended GetSceneExtendedInfo(long sceneId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSceneExtendedInfo");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void GetSceneExtendedInfoAsync(long sceneId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSceneExtendedInfoAsync");
        }

        /// <summary>
        /// Typed on SceneExtended.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SceneExtended>> GetSceneExtendedInfoCompleted;

        /// <summary>
        /// Takes an array of scene ids and returns SceneExtendedWithId entries.
        /// </summary>
        public virtual Library.Web.SceneExtendedWithId[ ] GetSceneExtendedInfoList(long[ ] sceneIds, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSceneExtendedInfoList");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetSceneExtendedInfoListAsync(long[ ] sceneIds, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSceneExtendedInfoListAsync");
        }

        /// <summary>
        /// Typed on SceneExtendedWithId[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Library.Web.SceneExtendedWithId[ ]>> GetSceneExtendedInfoListCompleted;

        /// <summary>
        /// Selects scenes by collection and match ids; GetScenesInfoList, whose name differs by one
        /// letter, selects them by an array of scene ids.
        /// </summary>
        public virtual SceneBasic[ ] GetSceneInfoList(long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSceneInfoList");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetSceneInfoListAsync(long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSceneInfoListAsync");
        }

        /// <summary>
        /// Typed on SceneBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SceneBasic[ ]>> GetSceneInfoListCompleted;

        /// <summary>
        /// Takes a scene id array; returns the same SceneBasic array type as GetSceneInfoList.
        /// </summary>
        public virtual SceneBasic[ ] GetScenesInfoList(long[ ] sceneIds, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetScenesInfoList");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetScenesInfoListAsync(long[ ] sceneIds, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetScenesInfoListAsync");
        }

        /// <summary>
        /// Typed on SceneBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SceneBasic[ ]>> GetScenesInfoListCompleted;

        /// <summary>
        /// Takes a segment id and a token and returns a SegmentExtended.
        /// </summary>
        public virtual SegmentExtended GetSegmentExtendedInfo(long segmentId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentExtendedInfo");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void GetSegmentExtendedInfoAsync(long segmentId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentExtendedInfoAsync");
        }

        /// <summary>
        /// Typed on SegmentExtended.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SegmentExtended>> GetSegmentExtendedInfoCompleted;

        /// <summary>
        /// Takes a match id and the bool excludeCommentSegmentType but no collection id, unlike
        /// GetSegmentInfoList.
        /// </summary>
        public virtual SegmentExtended[] GetSegmentExtendedInfoList(long matchId, bool excludeCommentSegmentType, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentExtendedInfoList");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetSegmentExtendedInfoListAsync(long matchId, bool excludeCommentSegmentType, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentExtendedInfoListAsync");
        }

        /// <summary>
        /// Typed on SegmentExtended[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SegmentExtended[]>> GetSegmentExtendedInfoListCompleted;

        /// <summary>
        /// Takes collection and match ids plus excludeCommentSegmentType and returns a SegmentBasic
        /// array.
        /// </summary>
        public virtual SegmentBasic[] GetSegmentInfoList(long collectionId, long matchId, bool excludeCommentSegmentType, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentInfoList");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void GetSegmentInfoListAsync(long collectionId, long matchId, bool excludeCommentSegmentType, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentInfoListAsync");
        }

        /// <summary>
        /// Typed on SegmentBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SegmentBasic[]>> GetSegmentInfoListCompleted;

        /// <summary>
        /// Selects by match id and excludeCommentSegmentType and returns KeywordListWithId entries.
        /// </summary>
        public virtual Renmevik.Library.Base.KeywordListWithId[] GetSegmentKeywordListWithIdList(long matchId, bool excludeCommentSegmentType, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentKeywordListWithIdList");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetSegmentKeywordListWithIdListAsync(long matchId, bool excludeCommentSegmentType, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentKeywordListWithIdListAsync");
        }

        /// <summary>
        /// Typed on KeywordListWithId[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.KeywordListWithId[]>> GetSegmentKeywordListWithIdListCompleted;

        /// <summary>
        /// Same result type as GetSegmentKeywordListWithIdList, but selected by an array of segment
        /// ids instead of a match id.
        /// </summary>
        public virtual Renmevik.Library.Base.KeywordListWithId[] GetSegmentKeywordListWithIdListFromIdList(long[] segmentIdList, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentKeywordListWithIdListFromIdList");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetSegmentKeywordListWithIdListFromIdListAsync(long[] segmentIdList, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentKeywordListWithIdListFromIdListAsync");
        }

        /// <summary>
        /// Typed on KeywordListWithId[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.KeywordListWithId[]>> GetSegmentKeywordListWithIdListFromIdListCompleted;

        /// <summary>
        /// Segment counterpart of GetDocumentKeywordManager, with the same parameter and return
        /// types.
        /// </summary>
        public virtual KeywordManagerRawItem[] GetSegmentKeywordManager(EditionContext editionContext)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentKeywordManager");
        }

        /// <summary>
        /// Single-argument async form.
        /// </summary>
        public virtual void GetSegmentKeywordManagerAsync(EditionContext editionContext)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentKeywordManagerAsync");
        }

        /// <summary>
        /// Typed on KeywordManagerRawItem[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> GetSegmentKeywordManagerCompleted;

        /// <summary>
        /// Selects by an array of segment ids; the name differs by one letter from
        /// GetSegmentInfoList, which selects by collection and match.
        /// </summary>
        public virtual SegmentBasic[] GetSegmentsInfoList(long[] segmentIds, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentsInfoList");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetSegmentsInfoListAsync(long[] segmentIds, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSegmentsInfoListAsync");
        }

        /// <summary>
        /// Typed on SegmentBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SegmentBasic[]>> GetSegmentsInfoListCompleted;

        /// <summary>
        /// Returns a string, but GetSharedUrlCompleted is typed on GetSharedUrlResult, so the sync
        /// and async results are not the same type; it has two async overloads.
        /// </summary>
        public virtual string GetSharedUrl(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSharedUrl");
        }

        /// <summary>
        /// Overload with userstate; the two-argument overload near the end is separate and both
        /// raise the same event.
        /// </summary>
        public virtual void GetSharedUrlAsync(DCPReference contentReference, string securityToken, object userstate)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSharedUrlAsync");
        }

        /// <summary>
        /// Carries a GetSharedUrlResult, not the string that the blocking GetSharedUrl returns.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<GetSharedUrlResult>> GetSharedUrlCompleted;

        /// <summary>
        /// Takes a smart playlist id and a token and returns a SmartPlayList.
        /// </summary>
        public virtual Renmevik.Library.Base.SmartPlayList GetSmartPlaylistInfo(long smartPlaylistId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSmartPlaylistInfo");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetSmartPlaylistInfoAsync(long smartPlaylistId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSmartPlaylistInfoAsync");
        }

        /// <summary>
        /// Typed on SmartPlayList.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.SmartPlayList>> GetSmartPlaylistInfoCompleted;

        /// <summary>
        /// Same arguments as GetSourceCollectionList but returns only a long array rather than
        /// CollectionBasic entries.
        /// </summary>
        public virtual long[] GetSourceCollectionIdList(long channelId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSourceCollectionIdList");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetSourceCollectionIdListAsync(long channelId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSourceCollectionIdListAsync");
        }

        /// <summary>
        /// Typed on long[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long[]>> GetSourceCollectionIdListCompleted;

        /// <summary>
        /// Same channel, match and token arguments as GetSourceCollectionIdList; returns a
        /// CollectionBasic array.
        /// </summary>
        public virtual CollectionBasic[] GetSourceCollectionList(long channelId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSourceCollectionList");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetSourceCollectionListAsync(long channelId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSourceCollectionListAsync");
        }

        /// <summary>
        /// Typed on CollectionBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<CollectionBasic[]>> GetSourceCollectionListCompleted;

        /// <summary>
        /// Takes a static playlist id and a token and returns a StaticPlaylistExtended.
        /// </summary>
        public virtual Renmevik.Library.Base.StaticPlaylistExtended GetStaticPlaylistExtendedInfo(long staticPlaylistId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetStaticPlaylistExtendedInfo");
        }

        /// <summary>
        /// Same two arguments as the blocking form.
        /// </summary>
        public virtual void GetStaticPlaylistExtendedInfoAsync(long staticPlaylistId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetStaticPlaylistExtendedInfoAsync");
        }

        /// <summary>
        /// Typed on StaticPlaylistExtended.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.StaticPlaylistExtended>> GetStaticPlaylistExtendedInfoCompleted;

        /// <summary>
        /// Takes a playlist item id, not a playlist id, and returns a StaticPlaylistItemExtended.
        /// </summary>
        public virtual Renmevik.Library.Base.StaticPlaylistItemExtended GetStaticPlaylistItemExtendedInfo(long staticPlaylistItemId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetStaticPlaylistItemExtendedInfo");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetStaticPlaylistItemExtendedInfoAsync(long staticPlaylistItemId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetStaticPlaylistItemExtendedInfoAsync");
        }

        /// <summary>
        /// Typed on StaticPlaylistItemExtended.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.StaticPlaylistItemExtended>> GetStaticPlaylistItemExtendedInfoCompleted;

        /// <summary>
        /// Pages through a playlist's items with a long index range and returns
        /// StaticPlaylistItemBasic entries.
        /// </summary>
        public virtual Renmevik.Library.Base.StaticPlaylistItemBasic[] GetStaticPlaylistItemInfoList(long staticPlaylistId, long startIndex, long endIndex, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetStaticPlaylistItemInfoList");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void GetStaticPlaylistItemInfoListAsync(long staticPlaylistId, long startIndex, long endIndex, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetStaticPlaylistItemInfoListAsync");
        }

        /// <summary>
        /// Typed on StaticPlaylistItemBasic[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Base.StaticPlaylistItemBasic[]>> GetStaticPlaylistItemInfoListCompleted;

        /// <summary>
        /// Takes collection and match ids plus a token and returns an UploadParams.
        /// </summary>
        public virtual UploadParams GetUploadParams(long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUploadParams");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetUploadParamsAsync(long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUploadParamsAsync");
        }

        /// <summary>
        /// Typed on UploadParams.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<UploadParams>> GetUploadParamsCompleted;

        /// <summary>
        /// Returns a UserChannelRights value, although the member name says Bond.
        /// </summary>
        public virtual UserChannelRights GetUserChannelBond(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserChannelBond");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetUserChannelBondAsync(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserChannelBondAsync");
        }

        /// <summary>
        /// Typed on UserChannelRights.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<UserChannelRights>> GetUserChannelBondCompleted;

        /// <summary>
        /// Collection-level counterpart returning UserCollectionRights; it also needs the channel
        /// id.
        /// </summary>
        public virtual UserCollectionRights GetUserCollectionBond(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserCollectionBond");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void GetUserCollectionBondAsync(long channelId, long collectionId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserCollectionBondAsync");
        }

        /// <summary>
        /// Typed on UserCollectionRights.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<UserCollectionRights>> GetUserCollectionBondCompleted;

        /// <summary>
        /// Takes only a token and returns the unqualified UserInfo type.
        /// </summary>
        public virtual UserInfo GetUserInfo(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserInfo");
        }

        /// <summary>
        /// Single-argument async form.
        /// </summary>
        public virtual void GetUserInfoAsync(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserInfoAsync");
        }

        /// <summary>
        /// Typed on UserInfo.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<UserInfo>> GetUserInfoCompleted;

        /// <summary>
        /// The member name is spelled Personnal while its return type is
        /// UserPersonalChannelRelatedInfo; an override must match the member name exactly as
        /// written here.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo GetUserPersonnalChannelRelatedInfo(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserPersonnalChannelRelatedInfo");
        }

        /// <summary>
        /// Same spelling as the blocking form; overrides must match it.
        /// </summary>
        public virtual void GetUserPersonnalChannelRelatedInfoAsync(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetUserPersonnalChannelRelatedInfoAsync");
        }

        /// <summary>
        /// Typed on UserPersonalChannelRelatedInfo.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.UserPersonalChannelRelatedInfo>> GetUserPersonnalChannelRelatedInfoCompleted;

        /// <summary>
        /// Takes a channel id and a token and returns VideoPlayerSettings.
        /// </summary>
        public virtual VideoPlayerSettings GetVideoPlayerSettings(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetVideoPlayerSettings");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void GetVideoPlayerSettingsAsync(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetVideoPlayerSettingsAsync");
        }

        /// <summary>
        /// Typed on VideoPlayerSettings.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<VideoPlayerSettings>> GetVideoPlayerSettingsCompleted;

        /// <summary>
        /// Takes no arguments, not even a token, and returns a string.
        /// </summary>
        public virtual string GetWebServiceVersion()
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetWebServiceVersion");
        }

        /// <summary>
        /// No arguments; the result can only come back through the completed event.
        /// </summary>
        public virtual void GetWebServiceVersionAsync()
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetWebServiceVersionAsync");
        }

        /// <summary>
        /// Typed on string.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<string>> GetWebServiceVersionCompleted;

        /// <summary>
        /// Same signature as HasReadAccessRights, a DCPReference and a token returning bool; the
        /// two are distinct members and each must be overridden.
        /// </summary>
        public virtual bool HasPublicReadAccessRights(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::HasPublicReadAccessRights");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void HasPublicReadAccessRightsAsync(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::HasPublicReadAccessRightsAsync");
        }

        /// <summary>
        /// Typed on bool.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> HasPublicReadAccessRightsCompleted;

        /// <summary>
        /// Shares the signature of HasPublicReadAccessRights but is a separate virtual member.
        /// </summary>
        public virtual bool HasReadAccessRights(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::HasReadAccessRights");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void HasReadAccessRightsAsync(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::HasReadAccessRightsAsync");
        }

        /// <summary>
        /// Typed on bool.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> HasReadAccessRightsCompleted;

        /// <summary>
        /// Its first id is named poolId where the favorite members call that position channelId;
        /// then collection id, match id and token.
        /// </summary>
        public virtual void IncrementMatchViewCount(long poolId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IncrementMatchViewCount");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void IncrementMatchViewCountAsync(long poolId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IncrementMatchViewCountAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> IncrementMatchViewCountCompleted;

        /// <summary>
        /// Takes collection, match and segment ids plus a token, with no channel or pool id.
        /// </summary>
        public virtual void IncrementSegmentViewCount(long collectionId, long matchId, long segmentId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IncrementSegmentViewCount");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void IncrementSegmentViewCountAsync(long collectionId, long matchId, long segmentId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IncrementSegmentViewCountAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> IncrementSegmentViewCountCompleted;

        /// <summary>
        /// Takes the same four arguments as AddMatchToFavorite and RemoveMatchFromFavorite and
        /// returns a bool.
        /// </summary>
        public virtual bool IsMatchFavorite(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IsMatchFavorite");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void IsMatchFavoriteAsync(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IsMatchFavoriteAsync");
        }

        /// <summary>
        /// Typed on bool.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> IsMatchFavoriteCompleted;

        /// <summary>
        /// Takes a string named token and returns bool; SecurityTokenIsValid has the same shape but
        /// is a separate member with its own completed event.
        /// </summary>
        public virtual bool IsTokenStillValid(string token)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IsTokenStillValid");
        }

        /// <summary>
        /// Single-argument async form.
        /// </summary>
        public virtual void IsTokenStillValidAsync(string token)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::IsTokenStillValidAsync");
        }

        /// <summary>
        /// Typed on bool.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> IsTokenStillValidCompleted;

        /// <summary>
        /// Takes a channel id and a token and returns nothing.
        /// </summary>
        public virtual void LinkAccountToBrandedApp(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::LinkAccountToBrandedApp");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void LinkAccountToBrandedAppAsync(long channelId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::LinkAccountToBrandedAppAsync");
        }

        /// <summary>
        /// Uses the fully qualified System.ComponentModel.AsyncCompletedEventArgs; no result is
        /// carried.
        /// </summary>
        public virtual event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LinkAccountToBrandedAppCompleted;

        /// <summary>
        /// Takes a short name and a token and returns a String.
        /// </summary>
        public virtual String LookupShortURL(string shortname, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::LookupShortURL");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void LookupShortURLAsync(string shortname, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::LookupShortURLAsync");
        }

        /// <summary>
        /// Typed on String.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<String>> LookupShortURLCompleted;

        /// <summary>
        /// Takes a new name and a new description under an EditionContext and returns nothing.
        /// </summary>
        public virtual void ModifyMatchInfo(EditionContext editionContext, string newName, string newDescription)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifyMatchInfo");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void ModifyMatchInfoAsync(EditionContext editionContext, string newName, string newDescription)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifyMatchInfoAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifyMatchInfoCompleted;

        /// <summary>
        /// Takes a KeywordList under an EditionContext; the scene and segment variants add their
        /// own ids.
        /// </summary>
        public virtual void ModifyMatchKeywords(EditionContext editionContext, Renmevik.Library.Base.KeywordList keywordList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifyMatchKeywords");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void ModifyMatchKeywordsAsync(EditionContext editionContext, Renmevik.Library.Base.KeywordList keywordList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifyMatchKeywordsAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifyMatchKeywordsCompleted;

        /// <summary>
        /// Takes a scene id and a long videoPosition and returns a string, the only Modify* member
        /// here that returns a value.
        /// </summary>
        public virtual string ModifyMatchThumbnail(EditionContext editionContext, long sceneId, long videoPosition)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifyMatchThumbnail");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void ModifyMatchThumbnailAsync(EditionContext editionContext, long sceneId, long videoPosition)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifyMatchThumbnailAsync");
        }

        /// <summary>
        /// Typed on string, matching the blocking form.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<string>> ModifyMatchThumbnailCompleted;

        /// <summary>
        /// Scene-level counterpart of ModifyMatchInfo; it adds the scene id.
        /// </summary>
        public virtual void ModifySceneInfo(EditionContext editionContext, long sceneId, string newName, string newDescription)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySceneInfo");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void ModifySceneInfoAsync(EditionContext editionContext, long sceneId, string newName, string newDescription)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySceneInfoAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifySceneInfoCompleted;

        /// <summary>
        /// Takes a scene id and a KeywordList.
        /// </summary>
        public virtual void ModifySceneKeywords(EditionContext editionContext, long sceneId, Renmevik.Library.Base.KeywordList keywordList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySceneKeywords");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void ModifySceneKeywordsAsync(EditionContext editionContext, long sceneId, Renmevik.Library.Base.KeywordList keywordList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySceneKeywordsAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifySceneKeywordsCompleted;

        /// <summary>
        /// Takes the name and description of ModifySegmentInfo together with the cue-in and cue-out
        /// values of ModifySegmentCueInCueOut in one call.
        /// </summary>
        public virtual void ModifySegmentAllInfo(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription, long newCueIn, long newCueOut)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentAllInfo");
        }

        /// <summary>
        /// Same seven arguments, no userState.
        /// </summary>
        public virtual void ModifySegmentAllInfoAsync(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription, long newCueIn, long newCueOut)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentAllInfoAsync");
        }

        public virtual event EventHandler<AsyncCompletedEventArgs> ModifySegmentAllInfoCompleted;

        /// <summary>
        /// Takes the new color as a string.
        /// </summary>
        public virtual void ModifySegmentColor(EditionContext editionContext, long sceneId, long segmentId, string newColorString)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentColor");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void ModifySegmentColorAsync(EditionContext editionContext, long sceneId, long segmentId, string newColorString)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentColorAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifySegmentColorCompleted;

        /// <summary>
        /// Takes long newCueIn and newCueOut values for one segment under its scene.
        /// </summary>
        public virtual void ModifySegmentCueInCueOut(EditionContext editionContext, long sceneId, long segmentId, long newCueIn, long newCueOut)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentCueInCueOut");
        }

        /// <summary>
        /// Same five arguments, no userState.
        /// </summary>
        public virtual void ModifySegmentCueInCueOutAsync(EditionContext editionContext, long sceneId, long segmentId, long newCueIn, long newCueOut)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentCueInCueOutAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifySegmentCueInCueOutCompleted;

        /// <summary>
        /// Takes a new name and description for one segment under its scene.
        /// </summary>
        public virtual void ModifySegmentInfo(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentInfo");
        }

        /// <summary>
        /// Same five arguments, no userState.
        /// </summary>
        public virtual void ModifySegmentInfoAsync(EditionContext editionContext, long sceneId, long segmentId, string newName, string newDescription)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentInfoAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifySegmentInfoCompleted;

        /// <summary>
        /// Segment-level counterpart of ModifySceneKeywords; it adds the segment id.
        /// </summary>
        public virtual void ModifySegmentKeywords(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.KeywordList keywordList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentKeywords");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void ModifySegmentKeywordsAsync(EditionContext editionContext, long sceneId, long segmentId, Renmevik.Library.Base.KeywordList keywordList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ModifySegmentKeywordsAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> ModifySegmentKeywordsCompleted;

        /// <summary>
        /// Takes a match id array, a target collection id and a bool moveDontCopy; returns nothing.
        /// </summary>
        public virtual void MoveMatchesToCollection(EditionContext editionContext, long[] matchIdList, long targetCollectionId, bool moveDontCopy)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::MoveMatchesToCollection");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void MoveMatchesToCollectionAsync(EditionContext editionContext, long[] matchIdList, long targetCollectionId, bool moveDontCopy, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::MoveMatchesToCollectionAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> MoveMatchesToCollectionCompleted;

        /// <summary>
        /// Takes one match id and a bool promote; the array form is PromoteMatchesInCollection.
        /// </summary>
        public virtual void PromoteMatch(EditionContext editionContext, long matchId, bool promote)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::PromoteMatch");
        }

        /// <summary>
        /// No userState, unlike PromoteMatchesInCollectionAsync.
        /// </summary>
        public virtual void PromoteMatchAsync(EditionContext editionContext, long matchId, bool promote)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::PromoteMatchAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> PromoteMatchCompleted;

        /// <summary>
        /// Array form of PromoteMatch with the same bool promote flag.
        /// </summary>
        public virtual void PromoteMatchesInCollection(EditionContext editionContext, long[] matchIdList, bool promote)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::PromoteMatchesInCollection");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void PromoteMatchesInCollectionAsync(EditionContext editionContext, long[] matchIdList, bool promote, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::PromoteMatchesInCollectionAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> PromoteMatchesInCollectionCompleted;

        /// <summary>
        /// Same four arguments as AddMatchToFavorite.
        /// </summary>
        public virtual void RemoveMatchFromFavorite(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RemoveMatchFromFavorite");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void RemoveMatchFromFavoriteAsync(long channelId, long collectionId, long matchId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RemoveMatchFromFavoriteAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> RemoveMatchFromFavoriteCompleted;

        /// <summary>
        /// Returns a long array, the same shape as DeleteMatchesFromPool.
        /// </summary>
        public virtual long[] RemoveMatchesFromCollection(EditionContext editionContext, long[] matchIdList)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RemoveMatchesFromCollection");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void RemoveMatchesFromCollectionAsync(EditionContext editionContext, long[] matchIdList, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RemoveMatchesFromCollectionAsync");
        }

        /// <summary>
        /// Typed on long[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<long[]>> RemoveMatchesFromCollectionCompleted;

        /// <summary>
        /// Takes a WPException and a log context string and returns a bool; a caller that reports
        /// an error through an adapter that does not override this gets a NotSupportedException
        /// from the reporting call itself.
        /// </summary>
        public virtual bool ReportErrorOnServer(WPException exception, string logContext)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ReportErrorOnServer");
        }

        /// <summary>
        /// Same two arguments, no userState; it throws at the call just like the blocking form.
        /// </summary>
        public virtual void ReportErrorOnServerAsync(WPException exception, string logContext)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ReportErrorOnServerAsync");
        }

        /// <summary>
        /// Typed on bool.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> ReportErrorOnServerCompleted;

        /// <summary>
        /// Same four parameters as CreateActivation; returns a RevokeActivationResult.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.RevokeActivationResult RevokeActivation(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RevokeActivation");
        }

        /// <summary>
        /// Same four arguments, no userState.
        /// </summary>
        public virtual void RevokeActivationAsync(string deviceId, string deviceName, Guid productId, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RevokeActivationAsync");
        }

        /// <summary>
        /// Typed on RevokeActivationResult.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.RevokeActivationResult>> RevokeActivationCompleted;

        /// <summary>
        /// Takes a username, an unqualified ClientAppInfo and a token; CreateAccount writes
        /// ClientAppInfo with its namespace.
        /// </summary>
        public virtual void RevokeSecurityToken(string username, ClientAppInfo clientAppInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RevokeSecurityToken");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void RevokeSecurityTokenAsync(string username, ClientAppInfo clientAppInfo, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::RevokeSecurityTokenAsync");
        }

        /// <summary>
        /// Fully qualified non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> RevokeSecurityTokenCompleted;

        /// <summary>
        /// Takes an int start and stop index, a SearchPlayListFlagEnum, an optional search string,
        /// an optional nullable pool id, a sort order and a token; it has two async overloads, with
        /// and without userState.
        /// </summary>
        public virtual Renmevik.Library.Web.PlaylistInfoListPage SearchPlayList(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SearchPlayList");
        }

        /// <summary>
        /// Overload with userState; the seven-argument overload at the end of the class is a
        /// separate member.
        /// </summary>
        public virtual void SearchPlayListAsync(int startIndex1, int stopIndex1, Renmevik.LibraryCore.WebServices.SearchPlayListFlagEnum targetPlayList, string searchStringOpt, System.Nullable<long> poolIdOpt, Renmevik.LibraryCore.WebServices.PlayListSortOrderEnum sortOrder, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SearchPlayListAsync");
        }

        /// <summary>
        /// Shared by both SearchPlayListAsync overloads; typed on PlaylistInfoListPage.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.Library.Web.PlaylistInfoListPage>> SearchPlayListCompleted;

        /// <summary>
        /// Same shape as IsTokenStillValid but a separate member and event.
        /// </summary>
        public virtual bool SecurityTokenIsValid(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SecurityTokenIsValid");
        }

        /// <summary>
        /// Single-argument async form.
        /// </summary>
        public virtual void SecurityTokenIsValidAsync(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SecurityTokenIsValidAsync");
        }

        /// <summary>
        /// Typed on bool.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<bool>> SecurityTokenIsValidCompleted;

        /// <summary>
        /// Segment counterpart of DocumentKeywordManagerAddKeyword, with identical parameters.
        /// </summary>
        public virtual void SegmentKeywordManagerAddKeyword(EditionContext editionContext, Keyword newKeyword)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerAddKeyword");
        }

        /// <summary>
        /// No userState, as in the document group.
        /// </summary>
        public virtual void SegmentKeywordManagerAddKeywordAsync(EditionContext editionContext, Keyword newKeyword)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerAddKeywordAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerAddKeywordCompleted;

        /// <summary>
        /// Mirrors DocumentKeywordManagerDeleteKeywordTree.
        /// </summary>
        public virtual void SegmentKeywordManagerDeleteKeywordTree(EditionContext editionContext, Keyword keywordPrefixToDelete)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerDeleteKeywordTree");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void SegmentKeywordManagerDeleteKeywordTreeAsync(EditionContext editionContext, Keyword keywordPrefixToDelete)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerDeleteKeywordTreeAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerDeleteKeywordTreeCompleted;

        /// <summary>
        /// Mirrors DocumentKeywordManagerDeleteUnassignedKeywords, including the bool alsoRequired.
        /// </summary>
        public virtual void SegmentKeywordManagerDeleteUnassignedKeywords(EditionContext editionContext, bool alsoRequired)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerDeleteUnassignedKeywords");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void SegmentKeywordManagerDeleteUnassignedKeywordsAsync(EditionContext editionContext, bool alsoRequired)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerDeleteUnassignedKeywordsAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerDeleteUnassignedKeywordsCompleted;

        /// <summary>
        /// Mirrors the document variant and returns a KeywordManagerRawItem array.
        /// </summary>
        public virtual KeywordManagerRawItem[] SegmentKeywordManagerModifyKeywordPrefix(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerModifyKeywordPrefix");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void SegmentKeywordManagerModifyKeywordPrefixAsync(EditionContext editionContext, Keyword oldKeywordPrefix, Keyword newKeywordPrefix)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerModifyKeywordPrefixAsync");
        }

        /// <summary>
        /// Typed on KeywordManagerRawItem[].
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<KeywordManagerRawItem[]>> SegmentKeywordManagerModifyKeywordPrefixCompleted;

        /// <summary>
        /// Mirrors DocumentKeywordManagerSetOptions with a KMKeyword.RequiredEnum.
        /// </summary>
        public virtual void SegmentKeywordManagerSetOptions(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerSetOptions");
        }

        /// <summary>
        /// Same three arguments, no userState.
        /// </summary>
        public virtual void SegmentKeywordManagerSetOptionsAsync(EditionContext editionContext, Keyword keyword, KMKeyword.RequiredEnum requiredOption)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SegmentKeywordManagerSetOptionsAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> SegmentKeywordManagerSetOptionsCompleted;

        /// <summary>
        /// Takes sender, recipient, subject, body and two bools, bcc and sendCopyToAuthor, and no
        /// security token; it has async overloads with and without userState.
        /// </summary>
        public virtual void SendMail(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SendMail");
        }

        /// <summary>
        /// Overload with userState; the six-argument SendMailAsync near the end is separate and
        /// shares SendMailCompleted.
        /// </summary>
        public virtual void SendMailAsync(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SendMailAsync");
        }

        /// <summary>
        /// Shared by both SendMailAsync overloads; non-generic args.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> SendMailCompleted;

        /// <summary>
        /// Takes an EditionContext and a Byte array, the type GetNavigationTreeDefinitionList
        /// returns.
        /// </summary>
        public virtual void SetNavigationTreeDefinitionList(EditionContext editionContext, Byte[] newNavigationTree)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SetNavigationTreeDefinitionList");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void SetNavigationTreeDefinitionListAsync(EditionContext editionContext, Byte[] newNavigationTree)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SetNavigationTreeDefinitionListAsync");
        }

        /// <summary>
        /// Non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs> SetNavigationTreeDefinitionListCompleted;

        /// <summary>
        /// No blocking SignIn member exists; SignInAutomaticAsync, SignInDirectAsync and
        /// SignInExternalAsync are three async entry points that all pair with the single
        /// SignInCompleted event.
        /// </summary>
        public virtual void SignInAutomaticAsync(AutomaticLoginInfo automaticLoginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SignInAutomaticAsync");
        }

        /// <summary>
        /// The only completed event not named after one method: it is shared by the three
        /// SignIn*Async methods and carries a SignInResponse, not the CreateSecurityTokenResult of
        /// the token events.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<SignInResponse>> SignInCompleted;

        /// <summary>
        /// Takes a LoginInfo, the same type as CreateSecurityToken's first overload, but reports
        /// through SignInCompleted.
        /// </summary>
        public virtual void SignInDirectAsync(LoginInfo loginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SignInDirectAsync");
        }

        /// <summary>
        /// Takes an ExternalLoginInfo, like CreateExternalLoginSecurityToken, but reports through
        /// SignInCompleted.
        /// </summary>
        public virtual void SignInExternalAsync(ExternalLoginInfo externalLoginInfo)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SignInExternalAsync");
        }

        /// <summary>
        /// Counterpart of AddKeywordForMatches with keywordToDelete in place of newKeyword; returns
        /// an int.
        /// </summary>
        public virtual int UnassignKeywordForMatches(EditionContext editionContext, long[] matchIdList, Keyword keywordToDelete)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::UnassignKeywordForMatches");
        }

        /// <summary>
        /// Adds a trailing userState.
        /// </summary>
        public virtual void UnassignKeywordForMatchesAsync(EditionContext editionContext, long[] matchIdList, Keyword keywordToDelete, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::UnassignKeywordForMatchesAsync");
        }

        /// <summary>
        /// Typed on int.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<int>> UnassignKeywordForMatchesCompleted;

        /// <summary>
        /// Takes a token and a LimitedAccessRequest and returns nothing.
        /// </summary>
        public virtual void UpgradeSecurityTokenWithLimitedAccess(string token, LimitedAccessRequest limitedAccessRequest)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::UpgradeSecurityTokenWithLimitedAccess");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void UpgradeSecurityTokenWithLimitedAccessAsync(string token, LimitedAccessRequest limitedAccessRequest)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::UpgradeSecurityTokenWithLimitedAccessAsync");
        }

        /// <summary>
        /// Fully qualified non-generic args; no result.
        /// </summary>
        public virtual event EventHandler<System.ComponentModel.AsyncCompletedEventArgs> UpgradeSecurityTokenWithLimitedAccessCompleted;

        /// <summary>
        /// Takes a ValidateReceiptRequest and a token and returns a ValidateReceiptResult.
        /// </summary>
        public virtual Renmevik.DCPSecurity.Base.ValidateReceiptResult ValidateReceipt(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ValidateReceipt");
        }

        /// <summary>
        /// Same two arguments, no userState.
        /// </summary>
        public virtual void ValidateReceiptAsync(Renmevik.DCPSecurity.Base.ValidateReceiptRequest validateReceiptRequest, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::ValidateReceiptAsync");
        }

        /// <summary>
        /// Typed on ValidateReceiptResult.
        /// </summary>
        public virtual event EventHandler<AsyncCompletedEventArgs<Renmevik.DCPSecurity.Base.ValidateReceiptResult>> ValidateReceiptCompleted;

        /// <summary>
        /// Six-argument SendMailAsync without userState; an adapter that overrides only the
        /// userState overload still throws here.
        /// </summary>
        public virtual void SendMailAsync(string from, string to, string subject, string body, bool bcc, bool sendCopyToAuthor)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SendMailAsync");
        }

        /// <summary>
        /// Two-argument GetSharedUrlAsync without userstate; it is a separate member from the
        /// three-argument overload.
        /// </summary>
        public virtual void GetSharedUrlAsync(DCPReference contentReference, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetSharedUrlAsync");
        }

        /// <summary>
        /// Four-argument overload with userState; it names the id documentId where the
        /// three-argument overload says docId, and the name does not affect overload resolution.
        /// </summary>
        public virtual void GetDocumentFromCollectionAsync(long collectionId, long documentId, string securityToken, object userState)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetDocumentFromCollectionAsync");
        }

        /// <summary>
        /// Token-only CountFavoriteMatchAsync; it must be overridden apart from the userstate
        /// overload.
        /// </summary>
        public virtual void CountFavoriteMatchAsync(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::CountFavoriteMatchAsync");
        }

        /// <summary>
        /// Token-only GetFavoriteMatchListAsync; it must be overridden apart from the userstate
        /// overload.
        /// </summary>
        public virtual void GetFavoriteMatchListAsync(string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::GetFavoriteMatchListAsync");
        }

        /// <summary>
        /// SearchPlayListAsync without userState; long? here and System.Nullable&lt;long&gt; in the
        /// other overloads are the same type, so the two overloads differ only by the trailing
        /// userState.
        /// </summary>
        public virtual void SearchPlayListAsync(int startIndex1, int stopIndex1, SearchPlayListFlagEnum targetPlayList, string searchStringOpt, long? poolIdOpt, PlayListSortOrderEnum sortOrder, string securityToken)
        {
            throw new NotSupportedException("WebServiceClientAdapterBase::SearchPlayListAsync");
        }
    }
}
