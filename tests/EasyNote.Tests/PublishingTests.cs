/*
 * Integration tests of upload jobs against moto_server, an S3 emulator. The Storage fixture starts
 * the emulator on a free port and creates the bucket. It also runs an HttpListener relay on a
 * second port that forwards each request to the emulator. AWS_ENDPOINT_URL_S3 sends the jobs
 * through the relay, and tests steer it with the shared fields Fail, Hold, PartHeld and
 * PartTwoCalls. Tests build jobs with UploadJob or the uploaders, run them with RunToEnd, and read
 * results directly from the emulator through the fixture's Client. Storage lives for the whole
 * class, so a test that changes Fail or Hold puts it back when it is done.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Threading;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Renmevik.Common;
using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Library.Publishing;
using Renmevik.MediaServerUploadService.Core;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.Publishing.BackgroundTransferService;
using Xunit;

namespace EasyNote.Tests
{
	// Transfer jobs against moto_server, reached through a relay that can fail or hold requests.
	[Collection ("WebSession")]
	public class PublishingTests : IClassFixture<PublishingTests.Storage>, IClassFixture<PlatformServerTests.StandIn>
	{
		// A panel as the library hands it to the uploader.
		class Panel : ITaggingTemplate
		{
			/// <summary>
			/// Set once at construction; Clone copies fields member by member, so a clone keeps the
			/// same Guid.
			/// </summary>
			public Guid Guid { get; } = Guid.NewGuid ();
			public string Thumbnail { get; set; }
			public string MediaRootDir { get; set; }
			public string GenerateWebServiceSerializedForm () { return "<TaggingTemplate Thumbnail=\"" + Thumbnail + "\" />"; }
			public TaggingTemplateKindEnum Kind { get; set; }
			/// <summary>
			/// Reads back only the Thumbnail attribute; the explicit string conversion of a missing
			/// XAttribute gives null.
			/// </summary>
			public void CreateFromWebServiceSerializedForm (string serializedForm) { Thumbnail = (string)System.Xml.Linq.XElement.Parse (serializedForm).Attribute ("Thumbnail"); }
			public ITaggingTemplate Clone () { return (ITaggingTemplate)MemberwiseClone (); }
		}

		public class Storage : IDisposable
		{
			Process m_moto;
			HttpListener m_relay = new HttpListener ();
			public AmazonS3Client Client;
			public string Bucket = "easynote-media";
			/// <summary>
			/// Decides per request whether the relay answers 500 instead of forwarding; the default
			/// passes everything.
			/// </summary>
			public Func<HttpListenerRequest, bool> Fail = r => false;
			/// <summary>
			/// Hold starts set, so requests flow until a test resets it; PartHeld tells the test
			/// that a part upload is being held.
			/// </summary>
			public ManualResetEventSlim Hold = new ManualResetEventSlim (true), PartHeld = new ManualResetEventSlim ();
			/// <summary>
			/// Counts requests whose query names part 2; relayed requests run on their own threads,
			/// hence the Interlocked increment.
			/// </summary>
			public int PartTwoCalls;

			/// <summary>
			/// Binding to port 0 lets the operating system pick a free port; stopping the probe
			/// releases it for the caller to bind.
			/// </summary>
			public static int FreePort ()
			{
				TcpListener probe = new TcpListener (IPAddress.Loopback, 0);
				probe.Start ();
				int port = ((IPEndPoint)probe.LocalEndpoint).Port;
				probe.Stop ();
				return port;
			}

			public Storage ()
			{
				int motoPort = FreePort (), relayPort = FreePort ();
				// Standard error is redirected and drained by BeginErrorReadLine so the child
				// cannot stall on a full pipe.
				var motoStart = new ProcessStartInfo ("moto_server", "-H 127.0.0.1 -p " + motoPort) { UseShellExecute = false, RedirectStandardError = true };
				motoStart.Environment["HOME"] = AppDevice.UserHome;
				m_moto = Process.Start (motoStart);
				m_moto.BeginErrorReadLine ();
				string moto = "http://127.0.0.1:" + motoPort;
				// Path-style addressing keeps the bucket in the URL path, so the relay can forward
				// RawUrl unchanged to the emulator's host and port.
				Client = new AmazonS3Client (new BasicAWSCredentials ("stand-in", "stand-in"), new AmazonS3Config { ServiceURL = moto, ForcePathStyle = true });
				// Creating the bucket also waits for the emulator to start: attempts at i = 0 to
				// 119 fail into a 500 ms sleep, so about 60 s in all; a failure at i = 120 kills
				// the process tree and rethrows.
				for (int i = 0; ; i++)
				{
					try { Client.PutBucketAsync (Bucket).Wait (); break; }
					catch (Exception) when (i < 120) { Thread.Sleep (500); }
					catch (Exception) { m_moto.Kill (true); throw; }
				}
				// One HttpClient forwards every relayed request.
				HttpClient forward = new HttpClient ();
				m_relay.Prefixes.Add ("http://127.0.0.1:" + relayPort + "/");
				m_relay.Start ();
				// The accept loop ends when GetContext throws, which happens once Dispose closes
				// the listener. Each request is relayed on its own thread so a held part does not
				// block the others.
				new Thread (() =>
				{
					while (m_relay.IsListening)
					{
						HttpListenerContext context;
						try { context = m_relay.GetContext (); } catch (Exception) { return; }
						// A request the client gave up on (a cancelled job) ends in an exception here.
						new Thread (() => { try { Relay (context, forward, moto); } catch (Exception) { } }) { IsBackground = true }.Start ();
					}
				}) { IsBackground = true }.Start ();
				// The setting the S3 jobs take their service address from.
				Environment.SetEnvironmentVariable ("AWS_ENDPOINT_URL_S3", "http://127.0.0.1:" + relayPort);
			}

			/// <summary>
			/// The order matters. Part 2 is counted first, so failed attempts still count. A held
			/// part then waits for up to 60 s before Fail is checked, so a held request can still
			/// be failed.
			/// </summary>
			void Relay (HttpListenerContext context, HttpClient forward, string moto)
			{
				if (context.Request.Url.Query.Contains ("partNumber=2"))
					Interlocked.Increment (ref PartTwoCalls);
				if (context.Request.Url.Query.Contains ("partNumber=") && !Hold.IsSet)
				{
					PartHeld.Set ();
					Hold.Wait (TimeSpan.FromSeconds (60));
				}
				if (Fail (context.Request))
				{
					context.Response.StatusCode = 500;
					context.Response.Close ();
					return;
				}
				// The request is rebuilt with the same method, path and query against the
				// emulator, and the body is fully buffered first.
				HttpRequestMessage request = new HttpRequestMessage (new HttpMethod (context.Request.HttpMethod), moto + context.Request.RawUrl);
				MemoryStream body = new MemoryStream ();
				context.Request.InputStream.CopyTo (body);
				request.Content = new ByteArrayContent (body.ToArray ());
				// Host, Content-Length and Transfer-Encoding are left for HttpClient to set for
				// the new target and buffered body. Headers that request headers refuse, such as
				// Content-Type, are added to the content instead.
				foreach (string name in context.Request.Headers.AllKeys.Where (n => n != "Host" && n != "Content-Length" && n != "Transfer-Encoding"))
					if (!request.Headers.TryAddWithoutValidation (name, context.Request.Headers [name]))
						request.Content.Headers.TryAddWithoutValidation (name, context.Request.Headers [name]);
				HttpResponseMessage reply = forward.Send (request);
				context.Response.StatusCode = (int)reply.StatusCode;
				// Transfer-Encoding is dropped because the body is sent in one piece with an
				// explicit ContentLength64.
				foreach (var header in reply.Headers.Where (h => h.Key != "Transfer-Encoding"))
					context.Response.Headers [header.Key] = string.Join (",", header.Value);
				byte[] content = reply.Content.ReadAsByteArrayAsync ().Result;
				context.Response.ContentLength64 = content.Length;
				context.Response.OutputStream.Write (content);
				context.Response.Close ();
			}

			public void Dispose ()
			{
				// Closing the relay first ends the accept loop before the emulator goes away.
				m_relay.Close ();
				m_moto.Kill (true);
				m_moto.Dispose ();
			}
		}

		Storage m_storage;

		/// <summary>
		/// Only the Storage fixture is kept; the platform fixture is taken so it is running for the
		/// tests that sign in.
		/// </summary>
		public PublishingTests (Storage storage, PlatformServerTests.StandIn server)
		{
			m_storage = storage;
		}

		IBackgroundTransferJob UploadJob (int size, string target)
		{
			string file = Path.GetTempFileName ();
			// The file holds the byte pattern 0, 1, …, 255 repeated, since the cast to byte keeps
			// i modulo 256.
			File.WriteAllBytes (file, Enumerable.Range (0, size).Select (i => (byte)i).ToArray ());
			IBackgroundTransferJob job = AmazonS3UploadManager.Instance.CreateJobInSession (Guid.NewGuid ());
			// ValidatedRootFolder "jobs" puts the stored object under jobs/ plus the job's target,
			// which the size checks rely on.
			job.Credentials = new AmazonS3TransferCredentials { AWSAccessKeyId = "stand-in", AWSSecretAccessKey = "stand-in",
				BucketName = m_storage.Bucket, RegionEndPoint = Amazon.RegionEndpoint.USEast1, ValidatedRootFolder = "jobs" };
			job.Assign (file, target);
			return job;
		}

		/// <summary>
		/// Completion, failure, and a modification that leaves the state Cancelled all count as an
		/// end. The handlers are attached before Resume so an end is never missed. whileRunning
		/// runs on the test thread while the job works.
		/// </summary>
		static void RunToEnd (IBackgroundWorker job, Action whileRunning)
		{
			ManualResetEventSlim ended = new ManualResetEventSlim ();
			job.BackgroundWorkCompleted += w => ended.Set ();
			job.BackgroundWorkFailed += w => ended.Set ();
			job.BackgroundWorkModified += (w, p) => { if (w.State == BackgroundWorkerState.Cancelled) ended.Set (); };
			job.Resume ();
			whileRunning ();
			Assert.True (ended.Wait (TimeSpan.FromMinutes (3)), "the job did not end");
		}

		/// <summary>
		/// listen receives done.Set so the caller can attach its handler before call starts the
		/// request.
		/// </summary>
		static void Await (Action<Action> listen, Action call)
		{
			ManualResetEventSlim done = new ManualResetEventSlim ();
			listen (done.Set);
			call ();
			Assert.True (done.Wait (TimeSpan.FromSeconds (60)), "no reply");
		}

		// A new account, signed in.
		static SessionManager SignIn (string name)
		{
			AccountManager accounts = new AccountManager (new SessionManager ());
			// Account creation goes through its own SessionManager; the returned session is signed
			// in separately with the same password.
			Await (done => accounts.AccountCreationCompleted += (s, r) => done (), () => accounts.CreateAccount (name, name + "@example.org", "secret1", null, new Renmevik.DCPSecurity.Base.ClientAppInfo ()));
			SessionManager session = new SessionManager ();
			Await (done => session.PropertyChanged += (s, e) => { if (e.PropertyName == "UserInfo" && session.UserInfo != null) done (); }, () => session.Login (name, "secret1"));
			return session;
		}

		[Fact]
		public void PanelWithThumbnailIsPublishedToTheChannel ()
		{
			string name = "pub" + Guid.NewGuid ().ToString ("N").Substring (0, 8);
			SessionManager session = SignIn (name);

			string thumbnail = Path.Combine (Path.GetTempPath (), name + " thumb.png");
			File.WriteAllBytes (thumbnail, new byte[] { 137, 80, 78, 71 });
			Panel panel = new Panel { Thumbnail = new Uri (thumbnail).AbsoluteUri };
			// The uploader publishes to the new account's personal channel with the session's
			// security token.
			TaggingTemplateUploader job = new TaggingTemplateUploader (panel, new MediaManager (), session.UserInfo.PersonalChannelId, session.SecurityToken);
			RunToEnd (job, () => { });
			File.Delete (thumbnail);

			Assert.Equal (BackgroundWorkerState.Completed, job.State);
			// After the upload the panel's MediaRootDir is expected under the channel id, and its
			// Thumbnail to name the stored file relative to that root, four bytes long.
			Assert.StartsWith (session.UserInfo.PersonalChannelId + "/", panel.MediaRootDir);
			Assert.Equal (4, m_storage.Client.GetObjectMetadataAsync (m_storage.Bucket, panel.MediaRootDir + "/" + panel.Thumbnail).Result.ContentLength);
		}

		[Fact]
		public void NotebookWithItsMediaIsPublishedToACollection ()
		{
			SessionManager session = SignIn ("nb" + Guid.NewGuid ().ToString ("N").Substring (0, 8));
			WebServiceClient client = WebServiceClient.Create ();
			long collectionId = 0;
			// The new account is expected to have at least one subscription; the first one's
			// collection is the publishing target.
			Await (done => client.GetMySubscriptionsCompleted += (s, e) => { collectionId = e.Result[0].CollectionId; done (); },
				() => client.GetMySubscriptionsAsync (0, 9, Renmevik.DCPSecurity.Base.ChannelAndCollectionAccessInfo.SortEnum.SortByChannelNameASC, session.SecurityToken));
			// A notebook kept on the device, its media in its folder.
			string folder = Directory.CreateTempSubdirectory ().FullName;
			var context = new Renmevik.Model.LocalPresenter.PresenterContext (folder);
			var match = (Renmevik.Model.LocalPresenter.PIMatch)context.GlobalCacheManager.PresenterItemFactory.CreateTempMatch (true);
			context.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem (match, true);
			var scene = (Renmevik.Model.LocalPresenter.PIScene)context.GlobalCacheManager.PresenterItemFactory.CreateTempScene (true);
			match.AddScene (scene);
			// The clip and the image get different sizes, 1000 and 3 bytes, so each stored object
			// can be told apart by its length.
			File.WriteAllBytes (Path.Combine (match.MediaRootDir, "first clip.mp4"), new byte[1000]);
			File.WriteAllBytes (Path.Combine (match.MediaRootDir, "scene.png"), new byte[3]);
			match.Thumbnail = scene.Thumbnail = "scene.png";
			scene.MediaPath = "first clip.mp4";
			// A deep copy of the match's document is uploaded, and later compared by Uuid with
			// what the collection returns.
			Document notebook = match.Match.GetBaseDeepCopy ();

			DocumentUploader job = new DocumentUploader { Document = notebook, MediaManager = new MediaManager (), SessionManager = session, TargetCollection = collectionId };
			RunToEnd (job, () => { });
			Directory.Delete (folder, true);

			Assert.Equal (BackgroundWorkerState.Completed, job.State);
			Document published = new Document ();
			Await (done => client.GetDocumentFromCollectionCompleted += (s, e) => { published.CreateFromWebServiceSerializedForm (e.Result); done (); },
				() => client.GetDocumentFromCollectionAsync (collectionId, long.Parse (job.RemoteDocumentURL), session.SecurityToken));
			Assert.Equal (notebook.Uuid, published.Uuid);
			Assert.Equal ("scene.png", published.SceneList[0].Thumbnail);
			Assert.Equal (3, m_storage.Client.GetObjectMetadataAsync (m_storage.Bucket, published.MediaRootDir + "/" + published.Thumbnail).Result.ContentLength);
			Assert.Equal (1000, m_storage.Client.GetObjectMetadataAsync (m_storage.Bucket, published.MediaRootDir + "/" + published.SceneList[0].Media.LocalURL).Result.ContentLength);
		}

		[Fact]
		public void ExpiredUploadContextIsReported ()
		{
			// A media server whose upload context has expired answers a file start with no result.
			HttpListener server = new HttpListener ();
			int port = Storage.FreePort ();
			server.Prefixes.Add ("http://127.0.0.1:" + port + "/");
			server.Start ();
			// Only the first request gets an answer; its reply is an empty StartFileUploadResponse
			// with no result.
			server.GetContextAsync ().ContinueWith (t =>
			{
				byte[] reply = System.Text.Encoding.UTF8.GetBytes ("<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" +
					"<StartFileUploadResponse xmlns=\"http://uploads.example/2012/03/MediaServerUploadService\"/></s:Body></s:Envelope>");
				t.Result.Response.ContentType = "text/xml; charset=utf-8";
				t.Result.Response.OutputStream.Write (reply);
				t.Result.Response.Close ();
			});
			// Hostaddress is static, so every adapter created after this line talks to the local
			// listener.
			UploadFileServiceClientAdapter.Hostaddress = "127.0.0.1:" + port;
			UploadFileServiceClientAdapter adapter = new UploadFileServiceClientAdapter ();
			Exception error = null;
			Await (done => adapter.StartFileUploadCompleted += (s, e) => { error = e.Error; done (); },
				() => adapter.StartFileUploadAsync (Guid.NewGuid (), new byte[24], new FileUploadRequest ()));
			server.Close ();

			Assert.Equal (MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_CONTEXTSESSION_EXPIRED, Assert.IsType<UploadServiceException> (error).Code);
		}

		[Fact]
		public void LargeFileGoesUpInPartsAndAFailedPartIsRetried ()
		{
			int failures = 0;
			// The && stops non-part-2 requests from touching the counter, and Increment returns 1
			// only the first time. So the first part-2 request gets a 500 and the retry goes
			// through.
			m_storage.Fail = r => r.Url.Query.Contains ("partNumber=2") && Interlocked.Increment (ref failures) == 1;
			// 11 × 1024 × 1024 + 17 = 11534353 bytes, large enough for the job to send more than
			// one part.
			IBackgroundTransferJob job = UploadJob (11 * 1024 * 1024 + 17, "large clip.mp4");
			RunToEnd (job, () => { });
			// Fail is shared by the whole class, so it is restored before any assertion can throw.
			m_storage.Fail = r => false;

			Assert.Equal (BackgroundWorkerState.Completed, job.State);
			// At least two part-2 requests show the failed part was sent again.
			Assert.True (m_storage.PartTwoCalls >= 2);
			GetObjectMetadataResponse stored = m_storage.Client.GetObjectMetadataAsync (m_storage.Bucket, "jobs/" + job.Target).Result;
			Assert.Equal (11 * 1024 * 1024 + 17, stored.ContentLength);
			// The job's Target is expected with the space in "large clip.mp4" replaced by an
			// underscore.
			Assert.Equal ("large_clip.mp4", job.Target);
			File.Delete (job.Source);
		}

		[Fact]
		public void CancelledJobStopsAndAbortsItsUpload ()
		{
			IBackgroundTransferJob job = UploadJob (6 * 1024 * 1024, "cancelled.mp4");
			// With Hold reset, the first part request stalls in the relay and sets PartHeld.
			m_storage.Hold.Reset ();
			RunToEnd (job, () =>
			{
				Assert.True (m_storage.PartHeld.Wait (TimeSpan.FromSeconds (60)));
				// The job is cancelled while a part is in flight; Hold is set again afterwards,
				// which frees the held relay thread and leaves later tests unblocked.
				job.Cancel ();
				m_storage.Hold.Set ();
			});

			File.Delete (job.Source);
			Assert.Equal (BackgroundWorkerState.Cancelled, job.State);
			// Neither an unfinished multipart upload nor an object under jobs/cancelled may
			// remain; ?? treats a null list as empty.
			Assert.Empty (m_storage.Client.ListMultipartUploadsAsync (m_storage.Bucket).Result.MultipartUploads ?? new System.Collections.Generic.List<MultipartUpload> ());
			Assert.Empty (m_storage.Client.ListObjectsV2Async (new ListObjectsV2Request { BucketName = m_storage.Bucket, Prefix = "jobs/cancelled" }).Result.S3Objects ?? new System.Collections.Generic.List<S3Object> ());
		}
	}
}
