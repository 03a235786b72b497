/*
 * Checks the security contracts in memory, with no server. It covers a sign-in response read from
 * base64-encoded UTF-8 XML and written back, operation statuses that are held as integers but
 * serialized by name, and how raw access and admin right bits become access flags and collection
 * rights.
 */
using System;
using System.Text;
using Renmevik.DCPSecurity.Base;
using Xunit;

namespace EasyNote.Tests
{
	public class DCPSecurityTests
	{
		[Fact]
		public void SignInResponseFromServerReadsNestedUserInfoAndRoundTrips ()
		{
			// The server writes every contract, nested ones included, in one namespace.
			string xml = "<SignInResponse xmlns=\"http://www.renmevik.com/2013/PlatformServices2013\">"
				+ "<al>auto</al><os>0</os><st>" + Guid.NewGuid () + "</st>"
				+ "<ui><aid>7</aid><ue>bob@mail.test</ue><un>bob</un></ui></SignInResponse>";
			// CreateFromSerializedString takes base64 text, so the hand-written XML is UTF-8
			// encoded and base64 wrapped first. The second read shows that the nested user info
			// survives a write and a re-read.
			var response = SignInResponse.CreateFromSerializedString (Convert.ToBase64String (Encoding.UTF8.GetBytes (xml)));
			var back = SignInResponse.CreateFromSerializedString (response.WriteToSerializedString ());

			Assert.Equal ("bob", back.SignedInUserInfo.UserName);
			Assert.Equal (7, back.SignedInUserInfo.AccountId);
			Assert.Equal ("auto", back.AutomaticLoginId);
		}

		[Fact]
		public void StatusAliasesReadTheServerValueAndWriteTheOriginalName ()
		{
			// Status 3 is set through the integer property. The written XML is expected to carry
			// the name AccountIsLocked, and reading it back gives the enum member LockedUser.
			string data = new CreateSecurityTokenResult { OperationStatusAsInt = 3 }.WriteToSerializedString ();

			Assert.Contains ("<os>AccountIsLocked</os>", Encoding.UTF8.GetString (Convert.FromBase64String (data)));
			Assert.Equal (CreateSecurityTokenOperationStatusEnum.LockedUser, CreateSecurityTokenResult.CreateFromSerializedString (data).OperationStatusFromInt);
		}

		[Fact]
		public void AccessAndAdminRightBitsGiveTheAccess ()
		{
			// Grants browse, upload and promote rights plus the channel admin right, with a start
			// date one day in the past.
			var info = new ChannelAndCollectionAccessInfo {
				CollectionId = 5, StartDate = DateTime.UtcNow.AddDays (-1), EndDate = Setting.NULL_DATETIME,
				AccessRightsValueAsLong = (long)(AccessRightsEnum.CanBrowseInColl | AccessRightsEnum.CanUploadInColl | AccessRightsEnum.CanPromoteMatchInColl),
				AdminRightsValueAsLong = (long)AdminRightsEnum.CanAdminChannel };

			// Upload also needs the pool upload right.
			Assert.Equal (ChannelAndCollectionAccessInfo.AccessEnum.View | ChannelAndCollectionAccessInfo.AccessEnum.Administrate, info.Access);
			Assert.True (info.UserCollectionRights.CanPromoteMatch);
		}

		[Fact]
		public void RightsKeepOnlyDefinedBitsAndNonPositiveMeansNone ()
		{
			// Bit 40 lies outside the defined access rights, and the admin rights are -1. The test
			// expects the undefined bit to be dropped and the non-positive value to read as None.
			var subscriber = new CollectionSubscriberInfo {
				AccessRightsValueAsLong = (long)AccessRightsEnum.CanDownloadInColl | (1L << 40),
				AdminRightsValueAsLong = -1 };

			Assert.Equal (AccessRightsEnum.CanDownloadInColl, subscriber.AccessRightsValue);
			Assert.True (subscriber.HasDownloadRight);
			Assert.Equal (AdminRightsEnum.None, subscriber.AdminRightsValue);
		}
	}
}
