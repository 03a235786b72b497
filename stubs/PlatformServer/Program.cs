// The platform stand-in: the MobileDeviceService (SOAP 1.2 + WS-Addressing over https) and the relay
// sign-in page, on 127.0.0.1, with its data in memory.
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;

namespace PlatformServer
{
	public static class Program
	{
		public static void Main (string[] args)
		{
			WebApplicationBuilder builder = WebApplication.CreateBuilder (args);
			if (string.IsNullOrEmpty (builder.Configuration["urls"]))
				builder.WebHost.UseUrls ("https://127.0.0.1:8443");
			// The certificate made and trusted by cert.sh.
			X509Certificate2 certificate = X509Certificate2.CreateFromPemFile ("/etc/easynote/platform-server.crt", "/etc/easynote/platform-server.key");
			builder.WebHost.ConfigureKestrel (kestrel => kestrel.ConfigureHttpsDefaults (https => https.ServerCertificate = certificate));
			WebApplication app = builder.Build ();

			// The key pair the login payloads are decoded with; clients get the public half through EASYNOTE_RSA_PUBLIC_KEY.
			RSA key = RSA.Create (2048);
			PlatformService service = new PlatformService (key);

			app.MapPost ("/MobileDeviceService.svc", async context =>
			{
				string request = await new StreamReader (context.Request.Body).ReadToEndAsync ();
				SoapCall call = new SoapCall (request, service, context.Request.Scheme + "://" + context.Request.Host);
				service.Answer (call);
				context.Response.StatusCode = call.IsFault ? 500 : 200;
				context.Response.ContentType = "application/soap+xml; charset=utf-8";
				await context.Response.WriteAsync (call.ReplyText);
			});
			// The relay sign-in page: sends the browser back to the app's callback with the account's automatic login id.
			// Opened without an account (as the app opens it) the page asks for one; with signup=true it
			// creates that account first.
			app.MapGet ("/relay/signin", context =>
			{
				if (string.IsNullOrEmpty (context.Request.Query["account"]))
					return context.Response.WriteAsync ("<form><input name=\"account\"/></form>");
				string automaticLoginId = context.Request.Query["signup"] == "true" ? service.SignUp (context.Request.Query["account"]) : service.AutomaticLoginIdOf (context.Request.Query["account"]);
				if (automaticLoginId == null)
					context.Response.StatusCode = 404;
				else
					context.Response.Redirect (context.Request.Query["redirect_uri"] + "?al=" + Uri.EscapeDataString (automaticLoginId));
				return System.Threading.Tasks.Task.CompletedTask;
			});
			app.Lifetime.ApplicationStarted.Register (() =>
			{
				Console.WriteLine ("EASYNOTE_RSA_PUBLIC_KEY=" + key.ToXmlString (false));
				Console.WriteLine ("EASYNOTE_SERVER_URL=" + System.Linq.Enumerable.First (app.Urls));
			});
			app.Run ();
		}
	}
}
