/*
 * Checks the client side of the message security layer and the web client's fault mapping. The
 * static constructor replaces the encoder's public RSA key with one from a key pair held here.
 * ServerCryptor can then decrypt the session key the client sent, using the private half, and
 * build a matching server-side encoder. The tests round-trip login credentials, pass a SOAP 1.2
 * request through BeforeSendRequest and an encrypted fault through AfterReceiveReply, map
 * exceptions to the client's error types, and force a timeout against a listener that never
 * replies.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml;
using Renmevik.Library.Base;
using Renmevik.Library.Web;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.WebService.Client.Security;
using Xunit;

namespace EasyNote.Tests
{
	public class WebClientTests
	{
		const string TOKEN_NS = "http://renmevik.tv/2010";
		static readonly RSA g_serverKey = RSA.Create (2048);

		static WebClientTests ()
		{
			// Runs once, before any test of this class, so the client's session key is encrypted
			// to g_serverKey.
			SecurityEncodingFull.PublicRSAKey = g_serverKey.ToXmlString (false);
		}

		// The server side of a login session: the AES key the client sent, opened with the private key.
		static SecurityEncodingFull ServerCryptor (ClientMessageSecurityBehavior client)
		{
			// The client's key arrives as Base64 text, RSA-encrypted with PKCS#1 v1.5 padding.
			// Decrypting it yields the raw key bytes for a server-side encoder.
			byte[] key = g_serverKey.Decrypt (Convert.FromBase64String (client.SymetricKey), RSAEncryptionPadding.Pkcs1);
			return new SecurityEncodingFull (null, key);
		}

		static string BodyText (Message message)
		{
			var text = new StringWriter ();
			using (XmlWriter writer = XmlWriter.Create (text))
				message.WriteMessage (writer);
			XmlDocument document = new XmlDocument ();
			document.LoadXml (text.ToString ());
			// Serializes the whole envelope and returns the inner XML of its last child, the Body,
			// which holds the encrypted payload.
			return document.DocumentElement.LastChild.InnerXml;
		}

		[Fact]
		public void LoginPayloadIsReadByTheKeyOwnerAndItsReplyDecoded ()
		{
			var client = new ClientMessageSecurityBehavior ();
			client.InitializeLoginSession ();
			// The password contains angle brackets so the test can show they arrive XML-escaped as
			// &lt;w&gt;.
			string payload = client.BuildCryptedCredentials ("ann@example.org", "p<w>d");
			SecurityEncodingFull server = ServerCryptor (client);

			string credentials = server.Decode (payload, false);
			Assert.Contains ("<a>ann@example.org</a><p>p&lt;w&gt;d</p>", credentials);
			// Checks the reply direction: text encoded by the server decodes back unchanged on the
			// client.
			Assert.Equal ("<r>token</r>", client.Decode (server.Encode ("<r>token</r>", false), false));
		}

		[Fact]
		public void InspectorSecuresSoap12MessagesAndRemapsFaultCodes ()
		{
			var client = new ClientMessageSecurityBehavior ();
			client.InitializeLoginSession ();
			Guid token = Guid.NewGuid ();
			client.SetSecurityToken (token);
			SecurityEncodingFull server = ServerCryptor (client);

			Message request = Message.CreateMessage (MessageVersion.Soap12WSAddressing10, "urn:op", XmlReader.Create (new StringReader ("<Op xmlns=\"urn:x\"><v>7</v></Op>")));
			client.BeforeSendRequest (ref request, null);
			// Both headers go out in clear text, with the token in "N" form (32 hex digits and no
			// dashes), while only the body is encrypted.
			Assert.Equal ("MonoDroid", request.Headers.GetHeader<string> ("ClientOSFact", TOKEN_NS));
			Assert.Equal (token.ToString ("N"), request.Headers.GetHeader<string> ("SecurityFact", TOKEN_NS));
			Assert.Contains ("<v>7</v>", server.Decode (BodyText (request), false));

			// The detail carries ErrorCode 30, which the mapping below reports as
			// ClientVersionIsOutdated.
			string fault = "<s:Fault><s:Code><s:Value>s:Receiver</s:Value></s:Code><s:Reason><s:Text xml:lang=\"en\">failed</s:Text></s:Reason><s:Detail>" +
				"<MobileWebServiceFault xmlns=\"http://schemas.datacontract.org/2004/07/MobileDeviceService\"><ErrorCode>30</ErrorCode><Message>old</Message></MobileWebServiceFault></s:Detail></s:Fault>";
			// Only the fault body is encrypted, and the header echoes the session token, as the
			// inspector expects of a reply.
			string envelope = "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\"><s:Header><SecurityFact xmlns=\"" + TOKEN_NS + "\">" + token.ToString ("N") +
				"</SecurityFact></s:Header><s:Body>" + server.Encode (fault, false) + "</s:Body></s:Envelope>";
			Message reply = Message.CreateMessage (XmlReader.Create (new StringReader (envelope)), int.MaxValue, MessageVersion.Soap12WSAddressing10);
			// The inspector decrypts the body in place, so the reply can afterwards be read as a
			// fault.
			client.AfterReceiveReply (ref reply, null);

			Assert.True (reply.IsFault);
			var error = FaultException.CreateFault (MessageFault.CreateFault (reply, int.MaxValue));
			var mapped = Assert.IsType<ServiceRemoteException> (WebServiceClientResultException.GetResultException (new AsyncCompletedEventArgs (error, false, null)));
			Assert.Equal (ServiceRemoteException.RemoteExceptionTypeEnum.ClientVersionIsOutdated, mapped.RemoteExceptionType);
		}

		[Fact]
		public void ResultExceptionReadsTheFaultCodes ()
		{
			// Wraps each exception the way an asynchronous call reports it, through
			// AsyncCompletedEventArgs.Error.
			Func<Exception, Exception> map = e => WebServiceClientResultException.GetResultException (new AsyncCompletedEventArgs (e, false, null));
			var typed = new FaultException<MobileDeviceService.MobileWebServiceFault> (new MobileDeviceService.MobileWebServiceFault { ErrorCode = 4106 }, "x");
			Assert.Equal (ServiceRemoteException.RemoteExceptionTypeEnum.ClientVersionIsOutdated, ((ServiceRemoteException)map (typed)).RemoteExceptionType);
			// Untyped faults are read by their reason text: "31" gives PresenterDataErrorException
			// and "5" gives the Other remote type.
			Assert.IsType<PresenterDataErrorException> (map (new FaultException ("31")));
			Assert.Equal (ServiceRemoteException.RemoteExceptionTypeEnum.Other, ((ServiceRemoteException)map (new FaultException ("5"))).RemoteExceptionType);
			// A plain timeout maps to ServiceConnectionException.
			Assert.IsType<ServiceConnectionException> (map (new TimeoutException ()));
		}

		[Fact]
		public void AdapterReportsATimeoutWhenTheServerDoesNotAnswer ()
		{
			// Port 0 lets the system choose a free port. The listener is started but never
			// accepts, so a connection can open yet nothing is ever answered.
			var silent = new TcpListener (IPAddress.Loopback, 0);
			silent.Start ();
			// Both values are static and shared by every adapter, so they are restored in finally
			// even when an assertion fails.
			string oldUrl = WebServiceClientMobileAdapter.ServerBaseUrl;
			int oldTimeout = WebServiceClientMobileAdapter.TIMEOUT;
			try
			{
				WebServiceClientMobileAdapter.ServerBaseUrl = "https://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port;
				WebServiceClientMobileAdapter.TIMEOUT = 1;
				var adapter = new WebServiceClientMobileAdapter ();
				var done = new ManualResetEventSlim ();
				Exception error = null;
				adapter.CheckContentAccessCompleted += (sender, e) => { error = e.Error; done.Set (); };
				adapter.CheckContentAccessAsync (new DCPReference (1), Guid.NewGuid ().ToString ());

				Assert.True (done.Wait (TimeSpan.FromSeconds (20)));
				// The adapter's own event reports the unmapped TimeoutException.
				Assert.IsType<TimeoutException> (error);
			}
			finally
			{
				WebServiceClientMobileAdapter.ServerBaseUrl = oldUrl;
				WebServiceClientMobileAdapter.TIMEOUT = oldTimeout;
				silent.Stop ();
			}
		}
	}
}
