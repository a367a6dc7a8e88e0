// Stand-in for the game's PHP web backend: the version check, sign-in and global chat endpoints,
// in memory, at the paths the game calls. It listens for HTTP and for HTTPS with a certificate for
// auth.example made at start; the host connects the game's host names to it, so it answers any of them.
// Sign-in is answered over HTTPS only.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace WebServer
{
	public class WebBackend
	{
		/// <summary>The game's current version, as VersionOfGame.php answers it.</summary>
		public string Version = "1";
		readonly Dictionary<string, string> passwords = new Dictionary<string, string>();
		readonly List<string> messages = new List<string>();
		readonly object sync = new object();
		WebApplication app;

		public int Port { get; private set; }
		public int HttpsPort { get; private set; }
		public X509Certificate2 Certificate { get; private set; }

		/// <summary>Starts on two free loopback ports, HTTP and HTTPS.</summary>
		public void Start()
		{
			using (RSA key = RSA.Create(2048))
			{
				CertificateRequest request = new CertificateRequest("CN=auth.example", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
				SubjectAlternativeNameBuilder names = new SubjectAlternativeNameBuilder();
				names.AddDnsName("auth.example");
				request.CertificateExtensions.Add(names.Build());
				Certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
			}
			WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
			builder.Logging.ClearProviders();
			builder.WebHost.ConfigureKestrel(k =>
			{
				k.Listen(IPAddress.Loopback, 0);
				k.Listen(IPAddress.Loopback, 0, o => o.UseHttps(Certificate));
			});
			app = builder.Build();
			app.MapGet("/Unity/Angels3/VersionOfGame/VersionOfGame.php", () => Version);
			app.MapPost("/Unity/Plugins/Authorization/AuthorizationFromUnity.php", (HttpRequest r) => r.IsHttps ? Results.Text(Authorize(r.Form["name"], r.Form["password"])) : Results.StatusCode(403));
			app.MapGet("/Unity/Global chat/GetLastMessageId.php", () => { lock (sync) return messages.Count.ToString(); });
			app.MapPost("/Unity/Global chat/GetMesageById.php", (HttpRequest r) => MessageById(r.Form["nextMessageId"]));
			app.MapPost("/Unity/Global chat/SendMessage.php", (HttpRequest r) => { lock (sync) messages.Add(r.Form["message"]); return string.Empty; });
			app.StartAsync().GetAwaiter().GetResult();
			Port = new Uri(app.Urls.First(u => u.StartsWith("http:"))).Port;
			HttpsPort = new Uri(app.Urls.First(u => u.StartsWith("https:"))).Port;
		}

		/// <summary>
		/// A new name with a password is registered with a new number, which is the answer; a
		/// registered full name with its password answers empty; anything else answers an error.
		/// </summary>
		string Authorize(string name, string password)
		{
			lock (sync)
			{
				if (string.IsNullOrEmpty(name)) return "Error: empty name";
				if (string.IsNullOrEmpty(password)) return "Error: empty password";
				string known;
				if (passwords.TryGetValue(name, out known)) return known == password ? string.Empty : "Error: wrong password";
				int number = passwords.Count + 1;
				while (passwords.ContainsKey(name + number)) number++;
				passwords[name + number] = password;
				return number.ToString();
			}
		}

		string MessageById(string id)
		{
			int n;
			lock (sync) return int.TryParse(id, out n) && n >= 1 && n <= messages.Count ? messages[n - 1] : string.Empty;
		}
	}
}
