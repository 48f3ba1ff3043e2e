/*
 * Runs start.sh against a temporary copy of the source tree and gives tests direct SQLite access
 * and cookie-keeping HTTP clients for that running site. The constructor must go in order: copy
 * the files, pick two loopback ports, run the script with them in its environment, then poll
 * Test.aspx until it answers. xUnit builds one Site for every class in the "Site" collection and
 * disposes it after them, which runs the script with "stop". Each Browser holds its own cookies,
 * so separate Browsers act as separate sessions. Posts first re-read the page so the server's
 * current hidden fields go back with the form.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

namespace DraleLio.Tests
{
    /// <summary>
    /// The real host (start.sh: fastcgi-mono-server4 behind nginx) on free loopback ports, over a
    /// copy of the built site with a fresh database made from the script. Stopped at the end.
    /// </summary>
    public class Site : IDisposable
    {
        /// <summary>
        /// A new Guid per instance keeps each run's copy in its own temp folder.
        /// </summary>
        public readonly string Root = Path.Combine(Path.GetTempPath(), "draleliosite-" + Guid.NewGuid().ToString("N"));
        public readonly string BaseUrl;
        private readonly string run;

        public Site()
        {
            // start.sh sits one level above the src folder that TestDatabase finds.
            string repo = Directory.GetParent(TestDatabase.SourceRoot).FullName;
            CopyFolder(TestDatabase.SourceRoot, Root);
            run = Path.Combine(Root, "run");
            int port = FreePort(), fcgiPort = FreePort();
            BaseUrl = "http://127.0.0.1:" + port + "/";
            Script(Path.Combine(repo, "start.sh"), "", port, fcgiPort);
            // The first request compiles the pages; wait until the site answers.
            using (var browser = new Browser(this))
            {
                // 240 tries with 500 ms sleeps wait about two minutes, plus the time each request
                // takes.
                for (int i = 0; i < 240; i++)
                {
                    // Connection errors are swallowed because the server refuses connections until
                    // it is up.
                    try { if (browser.Get("Test.aspx").Status == HttpStatusCode.OK) return; }
                    catch (Exception) { }
                    Thread.Sleep(500);
                }
            }
            throw new InvalidOperationException("the site did not start");
        }

        public string Mail => Path.Combine(Root, "App_Data", "mail");

        public object Scalar(string sql, params object[] args)
        {
            using (var connection = new SQLiteConnection("Data Source=" + Path.Combine(Root, "App_Data", "IxlaTro.db")))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    for (int i = 0; i < args.Length; i++)
                        command.Parameters.AddWithValue("@p" + i, args[i]);
                    return command.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// Convert.ToInt64 turns the SQLite integer (or a null result) into a long; null gives 0.
        /// </summary>
        public long Count(string sql, params object[] args) => Convert.ToInt64(Scalar(sql, args));

        public void Dispose()
        {
            // The ports are passed as 0 because only the stop argument matters here.
            Script(Path.Combine(Directory.GetParent(TestDatabase.SourceRoot).FullName, "start.sh"), "stop", 0, 0);
            // A leftover locked file must not fail the whole test run.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }

        private void Script(string script, string args, int port, int fcgiPort)
        {
            // The script path is quoted so paths with spaces work. UseShellExecute must be false
            // for EnvironmentVariables to apply.
            var info = new ProcessStartInfo("bash", "\"" + script + "\" " + args) { UseShellExecute = false };
            info.EnvironmentVariables["SITE"] = Root;
            info.EnvironmentVariables["RUN"] = run;
            info.EnvironmentVariables["PORT"] = port.ToString();
            info.EnvironmentVariables["FCGI_PORT"] = fcgiPort.ToString();
            info.EnvironmentVariables["NO_BUILD"] = "1";
            // Blocks until the script exits, so the constructor polls only after start.sh returns.
            using (var process = Process.Start(info))
                process.WaitForExit();
        }

        private static int FreePort()
        {
            // Port 0 lets the OS choose a free port. Stopping the listener releases it so the
            // server can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>
        /// Copies recursively, skipping .db files and the obj and mail folders, so the copy carries
        /// no database file or mail from the source tree.
        /// </summary>
        private static void CopyFolder(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (var file in Directory.GetFiles(from))
                if (!file.EndsWith(".db"))
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)));
            foreach (var dir in Directory.GetDirectories(from))
                if (Path.GetFileName(dir) != "obj" && Path.GetFileName(dir) != "mail")
                    CopyFolder(dir, Path.Combine(to, Path.GetFileName(dir)));
        }
    }

    [CollectionDefinition("Site")]
    public class SiteCollection : ICollectionFixture<Site> { }

    /// <summary>One visitor: a cookie-aware client that does not follow redirects.</summary>
    public class Browser : IDisposable
    {
        public class Page
        {
            public HttpStatusCode Status;
            public string Body;
            public string Location;
            public string Cookies;
            /// <summary>
            /// Tags become spaces, whitespace runs collapse, then entities decode; for example,
            /// "&lt;td&gt;A&amp;amp;B&lt;/td&gt;\n&lt;td&gt;C&lt;/td&gt;" becomes " A&amp;B C ".
            /// </summary>
            public string Text => WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(Body, "<[^>]+>", " "), @"\s+", " "));
        }

        private readonly HttpClient client;
        private readonly Site site;

        public Browser(Site site)
        {
            this.site = site;
            // Redirects are not followed so tests can assert on Location. The CookieContainer
            // keeps the session cookie across this Browser's requests.
            client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
            {
                // Relative URLs resolve against the site root. The three-minute timeout leaves
                // room for first-request page compilation.
                BaseAddress = new Uri(site.BaseUrl),
                Timeout = TimeSpan.FromMinutes(3)
            };
        }

        public Page Get(string url) => Read(client.GetAsync(url).Result);

        /// <summary>Follows redirects, as a browser would.</summary>
        public Page Open(string url)
        {
            var page = Get(url);
            // At most five hops are followed; a relative Location resolves against BaseAddress.
            for (int i = 0; i < 5 && page.Location != null; i++)
                page = Get(page.Location);
            return page;
        }

        /// <summary>Loads the page, then posts its form back with its hidden fields and these values.</summary>
        public Page Post(string url, params string[] fields) =>
            Read(client.PostAsync(url, new FormUrlEncodedContent(FormFields(url, fields))).Result);

        public Page PostFiles(string url, string[] fields, params Tuple<string, string>[] files)
        {
            var content = new MultipartFormDataContent();
            foreach (var value in FormFields(url, fields))
                content.Add(new StringContent(value.Value), value.Key);
            foreach (var file in files)
                content.Add(new ByteArrayContent(new byte[] { 137, 80, 78, 71 }), file.Item1, file.Item2);
            return Read(client.PostAsync(url, content).Result);
        }

        /// <summary>The page's hidden fields, as loaded now, with these values set over them.</summary>
        private Dictionary<string, string> FormFields(string url, string[] fields)
        {
            // Only hidden inputs written in exactly the type, name, id, value attribute order
            // match. ToDictionary throws if two of them share a name.
            var data = Regex.Matches(Get(url).Body, "<input type=\"hidden\" name=\"([^\"]+)\" id=\"[^\"]*\" value=\"([^\"]*)\"")
                .Cast<Match>().ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
            foreach (var field in fields)
            {
                // Splitting at the first '=' lets values contain '='. A field with no '=' makes
                // Substring throw.
                int i = field.IndexOf('=');
                data[field.Substring(0, i)] = field.Substring(i + 1);
            }
            return data;
        }

        /// <summary>Deletes as Admin.Master's DeleteItems does: a POST that carries the session's token.</summary>
        public Page Delete(string url)
        {
            // The token is scraped from the admin home page's script, so this Browser must already
            // be logged in.
            string token = Regex.Match(Get("Admin/Account/Home.aspx").Body, "adminToken = '([^']*)'").Groups[1].Value;
            return Read(client.PostAsync(url, new FormUrlEncodedContent(new Dictionary<string, string> { { "token", token } })).Result);
        }

        /// <summary>Calls a page method with a JSON body and returns its "d".</summary>
        public string PageMethod(string url, string json)
        {
            var content = new StringContent(json, System.Text.Encoding.UTF8, "application/json");
            var body = client.PostAsync(url, content).Result.Content.ReadAsStringAsync().Result;
            // Returns the raw JSON of "d", quotes included for strings, or an empty string when
            // the body has another shape.
            return Regex.Match(body, "^\\{\"d\":(.*)\\}$").Groups[1].Value;
        }

        public Browser LogInAdmin(string user = "admin", string password = "admin123")
        {
            var page = Post("Administrator", "txtUserName=" + user, "txtPassword=" + password, "btnLogin=Đăng nhập");
            // Location is resolved against the base URL, so relative and absolute redirects
            // compare the same way.
            Assert.Equal("/Admin/Account/Home.aspx", new Uri(new Uri(site.BaseUrl), page.Location).AbsolutePath);
            return this;
        }

        private static Page Read(HttpResponseMessage response)
        {
            return new Page
            {
                Status = response.StatusCode,
                Body = response.Content.ReadAsStringAsync().Result,
                Location = response.Headers.Location == null ? null : response.Headers.Location.ToString(),
                Cookies = response.Headers.TryGetValues("Set-Cookie", out var cookies) ? string.Join("; ", cookies) : ""
            };
        }

        public void Dispose() => client.Dispose();
    }
}
