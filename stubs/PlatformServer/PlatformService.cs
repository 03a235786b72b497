// The platform stand-in: the MobileDeviceService operations the app reaches, answered from accounts,
// sessions, channels and collections kept in memory and made from what clients send.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.LibraryCore.WebServices;
using Renmevik.WebService.Client.Security;
using schema.renmevik.com._2007._10.DCPSpecific;
using www.renmevik.com._2007._12.MobileDeviceService;

namespace PlatformServer
{
	public class PlatformService
	{
		const int INVALID_TOKEN = 1;
		const int NO_RIGHTS = 2;

		class Account
		{
			public int Id;
			public string UserName, Email, Password, AutomaticLoginId;
			public long PersonalChannelId;
		}

		class Session
		{
			public Account Account;
			public SecurityEncodingFull Cryptor;
		}

		class Collection
		{
			public long Id, ChannelId;
			public string Name;
			public int OwnerId;
		}

		class Template
		{
			public long Id, ChannelId;
			public string Body, Name;
			public DateTime Created;

			public DCPReference Reference { get { return new DCPReference (ChannelId, 0, Id); } }
		}

		RSA m_key;
		object m_lock = new object ();
		long m_nextId = 1000;
		List<Account> m_accounts = new List<Account> ();
		Dictionary<Guid, Session> m_sessions = new Dictionary<Guid, Session> ();
		List<Collection> m_collections = new List<Collection> ();
		Dictionary<long, string> m_channels = new Dictionary<long, string> ();
		Dictionary<long, Tuple<long, string>> m_documents = new Dictionary<long, Tuple<long, string>> ();
		List<Template> m_templates = new List<Template> ();

		public PlatformService (RSA key)
		{
			m_key = key;
		}

		public SecurityEncodingFull Cryptor (Guid token)
		{
			lock (m_lock)
				return m_sessions[token].Cryptor;
		}

		public string AutomaticLoginIdOf (string userName)
		{
			lock (m_lock)
				return m_accounts.FirstOrDefault (a => a.UserName == userName)?.AutomaticLoginId;
		}

		public void Answer (SoapCall call)
		{
			lock (m_lock)
			{
				switch (call.Operation)
				{
				case "GetServiceVersion":
					call.Reply ("3.0");
					return;
				case "GetAnonymousToken":
					call.Reply (new SessionSecurityToken { Id = Open (null, null) });
					return;
				case "CreateAccount":
					CreateAccount (call);
					return;
				case "CreateSecurityToken2":
					SignIn (call, "accountPassword", "securityMagic", text =>
					{
						XmlDocument credentials = new XmlDocument ();
						credentials.LoadXml (text);
						return Login (credentials.SelectSingleNode ("/m/a").InnerText, credentials.SelectSingleNode ("/m/p").InnerText);
					});
					return;
				case "CreateSecurityTokenExt":
				case "SignInDirect":
					SignIn (call, "allTheStuff", "securityMagic", text =>
					{
						LoginInfo login = LoginInfo.CreateFromSerializedString (text);
						return Login (login.UserNameOrEmail, login.Password);
					});
					return;
				case "CreateAutomaticSecurityToken":
					SignIn (call, "data", "magicGlue", AutomaticLogin);
					return;
				case "CreateAutomaticSecurityTokenExt":
				case "SignInAutomatic":
					SignIn (call, "allTheStuff", "securityMagic", text => AutomaticLogin (AutomaticLoginInfo.CreateFromSerializedString (text).AutomaticLoginId));
					return;
				}
				Session session;
				if (!m_sessions.TryGetValue (call.Arg<SessionSecurityToken> (call.Has ("token") ? "token" : "securityToken").Id, out session))
				{
					call.Fault (INVALID_TOKEN, "Invalid security token");
					return;
				}
				Account account = session.Account;
				switch (call.Operation)
				{
				case "RevokeSecurityToken":
					m_sessions.Remove (call.Arg<SessionSecurityToken> ("token").Id);
					call.ReplyVoid ();
					return;
				case "GetUserInfo":
					if (account == null)
						break;
					call.Reply (UserInfoOf (account));
					return;
				case "CountGetContentPoolInfoList":
					call.Reply (Channels (account, call.Arg<GetPoolCollectionServiceKindEnum> ("serviceKind")).Length);
					return;
				case "GetContentPoolInfoListWithPaging":
					call.Reply (Page (Channels (account, call.Arg<GetPoolCollectionServiceKindEnum> ("serviceKind")), call).Select (id => new ContentPoolShortInfo { Id = id, Name = m_channels[id] }).ToArray ());
					return;
				case "CountGetPoolCollectionInfo":
					call.Reply (Collections (account, call).Length);
					return;
				case "GetPoolCollectionInfo":
					call.Reply (Page (Collections (account, call), call).Select (c => new PoolCollectionInfo { Id = c.Id, PoolId = c.ChannelId, Name = c.Name }).ToArray ());
					return;
				case "GetUserCollectionRights":
					bool owner = Owned (account, call.Arg<long> ("collectionId")) != null;
					call.Reply (new UserCollectionRights { CanEditMyComment = owner, CanDownload = owner, CanPromoteMatch = owner, CanEditMatch = owner, CanRemoveMatch = owner,
						CanCopyMatch = owner, CanInviteSubscriber = owner, IsSubscribed = owner, CanSubscribe = !owner });
					return;
				case "CreateCollection":
					CreateCollectionResult created = new CreateCollectionResult { OperationStatus = CreateCollectionOperationStatusEnum.NotOk };
					long channelId = call.Arg<long> ("channelId");
					if (Channels (account, GetPoolCollectionServiceKindEnum.ChannelContent).Contains (channelId))
					{
						created.CollectionId = m_nextId++;
						created.OperationStatus = CreateCollectionOperationStatusEnum.Ok;
						m_collections.Add (new Collection { Id = created.CollectionId, ChannelId = channelId, Name = call.Arg<string> ("collectionName"), OwnerId = account.Id });
					}
					call.Reply (created);
					return;
				case "GetMySubscriptions":
					// The owner of a collection is its subscriber with every right.
					call.Reply (Page (m_collections.Where (c => c.OwnerId == account?.Id).ToArray (), call).Select (c => new ChannelAndCollectionAccessInfo { MemberId = account.Id,
						ChannelId = c.ChannelId, ChannelName = m_channels[c.ChannelId], CollectionId = c.Id, CollectionName = c.Name, StartDate = DateTime.UtcNow, EndDate = DateTime.MaxValue,
						IsPersonal = c.ChannelId == account.PersonalChannelId, AccessRightsValue = AccessRightsEnum.AllRights, AccessRightsValueAsLong = (long)AccessRightsEnum.AllRights,
						AdminRightsValueAsLong = (long)AdminRightsEnum.CanAdminChannel }).ToArray ());
					return;
				case "CreatePersonalChannel":
					// A further channel of the account, with its default collection; a name in use is refused.
					if (account == null)
						break;
					CreateChannelRequest channelRequest = call.Arg<CreateChannelRequest> ("channelCreationInfo");
					CreateChannelResult channel = new CreateChannelResult { OperationStatus = CreateChannelOperationStatusEnum.ChannelNameAlreadyInUse };
					if (!m_channels.ContainsValue (channelRequest.ChannelName))
					{
						channel.ChannelId = m_nextId++;
						channel.OperationStatus = CreateChannelOperationStatusEnum.Ok;
						m_channels[channel.ChannelId] = channelRequest.ChannelName;
						m_collections.Add (new Collection { Id = m_nextId++, ChannelId = channel.ChannelId, Name = channelRequest.DefaultCollectionName ?? channelRequest.ChannelName, OwnerId = account.Id });
					}
					call.Reply (channel);
					return;
				case "GetSharedUrl":
					DCPReference content = call.Arg<DCPReference> ("contentReference");
					call.Reply (new GetSharedUrlResult { OperationStatus = GetSharedUrlOperationStatusEnum.Ok,
						SharedUrl = call.BaseUrl + "/shared/" + content.PoolId + "/" + content.CollectionId + "/" + content.MatchId });
					return;
				case "AddDocumentToCollection":
					Collection target = Owned (account, call.Arg<long> ("collectionId"));
					if (target == null)
						break;
					long documentId = m_nextId++;
					m_documents[documentId] = Tuple.Create (target.Id, call.Arg<string> ("document"));
					call.Reply (documentId.ToString ());
					return;
				case "GetDocumentFromCollection":
					Tuple<long, string> document;
					if (Owned (account, call.Arg<long> ("collectionId")) == null || !m_documents.TryGetValue (call.Arg<long> ("docId"), out document) || document.Item1 != call.Arg<long> ("collectionId"))
						break;
					call.Reply (document.Item2);
					return;
				case "AddTaggingTemplateToChannel":
					long templateChannel = call.Arg<long> ("channelId");
					if (!Channels (account, GetPoolCollectionServiceKindEnum.ChannelContent).Contains (templateChannel))
						break;
					string body = call.Arg<string> ("taggingTemplate");
					m_templates.Add (new Template { Id = m_nextId++, ChannelId = templateChannel, Body = body, Name = (string)XElement.Parse (body).Attribute ("Name"), Created = DateTime.UtcNow });
					call.ReplyVoid ();
					return;
				case "GetTaggingTemplateInfoList":
					long listedChannel = call.Arg<long> ("channelId");
					if (!Channels (account, GetPoolCollectionServiceKindEnum.MemberContent).Contains (listedChannel))
						break;
					call.Reply (Page (m_templates.Where (t => t.ChannelId == listedChannel).ToArray (), call).Select (t => new TaggingTemplateBasic { Reference = t.Reference, Name = t.Name, CreatedDate = t.Created }).ToArray ());
					return;
				case "GetTaggingTemplate":
					Template template = m_templates.FirstOrDefault (t => t.Reference.ToPathStringForm () == call.Arg<string> ("tagginTemplateRef"));
					if (template == null || !Channels (account, GetPoolCollectionServiceKindEnum.MemberContent).Contains (template.ChannelId))
						break;
					call.Reply (template.Body);
					return;
				case "CreateMediaUploadSessionContext":
					Collection uploadCollection = Owned (account, call.Arg<long> ("collectionId"));
					if (uploadCollection == null)
						break;
					call.Reply (UploadContext (uploadCollection.ChannelId + "/" + uploadCollection.Id));
					return;
				case "CreateMediaUploadSessionContextForContentPool":
					long uploadChannel = call.Arg<long> ("poolId");
					if (!Channels (account, GetPoolCollectionServiceKindEnum.ChannelContent).Contains (uploadChannel))
						break;
					call.Reply (UploadContext (uploadChannel.ToString ()));
					return;
				case "GetUserPersonnalChannelRelatedInfo":
					if (account == null)
						break;
					call.Reply (new UserPersonalChannelRelatedInfo { PersonnalChannelId = account.PersonalChannelId, PersonalChannelName = account.UserName });
					return;
				case "GetChannelStatus":
					long statusChannel = call.Arg<long> ("channelId");
					if (!Channels (account, GetPoolCollectionServiceKindEnum.ChannelContent).Contains (statusChannel))
						break;
					// The storage a channel uses is what was published to it; its quota is the setting EASYNOTE_CHANNEL_QUOTA_MB,
					// and the setting EASYNOTE_CHANNEL_EXPIRED (1) makes every channel's validity expired.
					long usedMB = (m_documents.Values.Where (d => m_collections.Any (c => c.Id == d.Item1 && c.ChannelId == statusChannel)).Sum (d => (long)d.Item2.Length)
						+ m_templates.Where (t => t.ChannelId == statusChannel).Sum (t => (long)t.Body.Length)) >> 20;
					long quotaMB = long.Parse (Environment.GetEnvironmentVariable ("EASYNOTE_CHANNEL_QUOTA_MB") ?? "1024");
					bool expired = Environment.GetEnvironmentVariable ("EASYNOTE_CHANNEL_EXPIRED") == "1";
					call.Reply (new ChannelStatus { State = expired ? ChannelStatusStateEnum.ChannelValidityHasExpired : usedMB >= quotaMB ? ChannelStatusStateEnum.QuotaHasBeenReached : ChannelStatusStateEnum.ChannelIsOk,
						MaximalQuotaInMB = quotaMB, CurrentQuotaInMB = usedMB, CanUpload = true, CanCreateCollection = true, ChannelOwnerName = account.UserName,
						ExpirationDate = expired ? DateTime.UtcNow.AddDays (-1) : DateTime.MaxValue });
					return;
				case "CreateActivation":
					// Activation is a licence check: the stand-in holds no licence and refuses it.
					call.Reply (new CreateActivationResult { ActivationCode = string.Empty, OperationStatusAsInt = (int)CreateActivationOperationStatusEnum.LicenseMissing });
					return;
				}
				// An operation the stand-in does not answer, or content the account has no right to.
				call.Fault (NO_RIGHTS, call.Operation + " refused");
			}
		}

		Guid Open (Account account, SecurityEncodingFull cryptor)
		{
			Guid token = Guid.NewGuid ();
			m_sessions[token] = new Session { Account = account, Cryptor = cryptor };
			return token;
		}

		// The AES key the client sent with a login, opened with the private key.
		SecurityEncodingFull LoginCryptor (SoapCall call, string magic)
		{
			return new SecurityEncodingFull (null, m_key.Decrypt (Convert.FromBase64String (call.Arg<string> (magic)), RSAEncryptionPadding.Pkcs1));
		}

		void SignIn (SoapCall call, string payload, string magic, Func<string, CreateSecurityTokenResult> login)
		{
			SecurityEncodingFull cryptor = LoginCryptor (call, magic);
			CreateSecurityTokenResult result = login (cryptor.Decode (call.Arg<string> (payload), false));
			Account account = m_accounts.FirstOrDefault (a => result.OperationStatusAsInt == (int)CreateSecurityTokenOperationStatusEnum.TokenOk && a.UserName == result.UserName);
			if (account != null)
			{
				result.SecurityToken = Open (account, cryptor);
				result.AutomaticLoginId = account.AutomaticLoginId;
				result.IsPasswordDefined = true;
			}
			// The web sign-in answers with the user's info; its statuses have the login's numbers.
			if (call.Operation.StartsWith ("SignIn"))
				call.Reply (cryptor.Encode (new SignInResponse { OperationStatusAsInt = result.OperationStatusAsInt, SecurityToken = result.SecurityToken, AutomaticLoginId = result.AutomaticLoginId,
					SignedInUserInfo = account == null ? null : UserInfoOf (account) }.WriteToSerializedString (), false));
			else
				call.Reply (cryptor.Encode (result.WriteToSerializedString (), false));
		}

		static UserInfo UserInfoOf (Account account)
		{
			return new UserInfo { AccountId = account.Id, UserName = account.UserName, UserEmail = account.Email, PersonalChannelId = account.PersonalChannelId };
		}

		CreateSecurityTokenResult Login (string userNameOrEmail, string password)
		{
			Account account = m_accounts.FirstOrDefault (a => a.UserName == userNameOrEmail || a.Email == userNameOrEmail);
			if (account == null)
				return Status (CreateSecurityTokenOperationStatusEnum.InvalidUserName);
			if (account.Password != password)
				return Status (CreateSecurityTokenOperationStatusEnum.InvalidPassword);
			return new CreateSecurityTokenResult { UserName = account.UserName };
		}

		CreateSecurityTokenResult AutomaticLogin (string automaticLoginId)
		{
			Account account = m_accounts.FirstOrDefault (a => a.AutomaticLoginId == automaticLoginId);
			if (account == null)
				return Status (CreateSecurityTokenOperationStatusEnum.AutomaticLoginFailed);
			return new CreateSecurityTokenResult { UserName = account.UserName };
		}

		static CreateSecurityTokenResult Status (CreateSecurityTokenOperationStatusEnum status)
		{
			return new CreateSecurityTokenResult { OperationStatusAsInt = (int)status };
		}

		// A new account comes with its personal channel and a first collection in it.
		Account AddAccount (string userName, string email, string password)
		{
			Account account = new Account { Id = m_accounts.Count + 1, UserName = userName, Email = email, Password = password,
				AutomaticLoginId = Guid.NewGuid ().ToString ("N"), PersonalChannelId = m_nextId++ };
			m_accounts.Add (account);
			m_channels[account.PersonalChannelId] = account.UserName;
			m_collections.Add (new Collection { Id = m_nextId++, ChannelId = account.PersonalChannelId, Name = account.UserName, OwnerId = account.Id });
			return account;
		}

		/// <summary>The relay page's sign-up: a new account of that name (also its e-mail), none when the name is taken.</summary>
		public string SignUp (string userName)
		{
			lock (m_lock)
				return m_accounts.Any (a => a.UserName == userName || a.Email == userName) ? null : AddAccount (userName, userName, null).AutomaticLoginId;
		}

		void CreateAccount (SoapCall call)
		{
			SecurityEncodingFull cryptor = LoginCryptor (call, "securityMagic");
			CreateAccountRequest request = CreateAccountRequest.CreateFromSerializedString (cryptor.Decode (call.Arg<string> ("createAccountRequest"), false));
			// Without a user name the e-mail address is the login.
			request.UserName = request.UserName ?? request.EmailAddress;
			CreateAccountResult result = new CreateAccountResult { OperationStatus = CreateAccountOperationStatusEnum.AccountOk };
			if (m_accounts.Any (a => a.UserName == request.UserName))
				result.OperationStatus = CreateAccountOperationStatusEnum.UsernameAlreadyInUse;
			else if (m_accounts.Any (a => a.Email == request.EmailAddress))
				result.OperationStatus = CreateAccountOperationStatusEnum.EmailAlreadyInUse;
			else
			{
				Account account = AddAccount (request.UserName, request.EmailAddress, request.Password);
				result.SecurityToken = Open (account, cryptor);
				result.UserName = account.UserName;
				result.AutomaticLoginId = account.AutomaticLoginId;
				result.IsPasswordDefined = true;
			}
			call.Reply (cryptor.Encode (result.WriteToSerializedString (), false));
		}

		// The account publishes to its own channels and is a member of them; content of other channels needs a membership the stand-in never grants.
		long[] Channels (Account account, GetPoolCollectionServiceKindEnum kind)
		{
			if (account == null || (kind != GetPoolCollectionServiceKindEnum.ChannelUserContent && kind != GetPoolCollectionServiceKindEnum.ChannelContent && kind != GetPoolCollectionServiceKindEnum.MemberContent))
				return new long[0];
			return m_collections.Where (c => c.OwnerId == account.Id).Select (c => c.ChannelId).Distinct ().ToArray ();
		}

		Collection[] Collections (Account account, SoapCall call)
		{
			long[] channels = Channels (account, call.Arg<GetPoolCollectionServiceKindEnum> ("serviceKind"));
			long[] asked = call.Arg<long[]> ("poolIdList") ?? channels;
			return m_collections.Where (c => channels.Contains (c.ChannelId) && asked.Contains (c.ChannelId)).ToArray ();
		}

		// An upload goes under a folder of its own in the channel (and collection) it is for, with its own key.
		static CBSUploadContextAck UploadContext (string folder)
		{
			return new CBSUploadContextAck { SessionSecurityToken = Guid.NewGuid (), SymetricEncryptionKey = RandomNumberGenerator.GetBytes (24),
				ValidatedRootFolder = folder + "/" + Guid.NewGuid ().ToString ("N"),
				// Storage keys for the S3 jobs: the bucket the stand-in storage (moto) holds, named by a setting.
				AWSCredentials = new CBSAWSCredentials { AccessKeyId = "stand-in", SecretAccessKey = "stand-in", Region = "us-east-1",
					BucketName = Environment.GetEnvironmentVariable ("EASYNOTE_S3_BUCKET") ?? "easynote-media" } };
		}

		Collection Owned (Account account, long collectionId)
		{
			return m_collections.FirstOrDefault (c => c.Id == collectionId && c.OwnerId == account?.Id);
		}

		static IEnumerable<T> Page<T> (T[] items, SoapCall call)
		{
			int start = call.Arg<int> ("startIndex"), end = call.Arg<int> ("endIndex");
			return items.Where ((item, i) => i >= start && i <= end);
		}
	}
}
