/*
 * Starts the web application on a free loopback port through the Web/serve script, waits until the
 * index page renders, and stops it when disposed; xUnit shares one Site among the tests in the
 * "site" collection. Browser wraps a cookie-keeping HttpClient and remembers the URL and HTML of
 * the last response, and Click, Text and Value read that stored page. Click rebuilds a Web Forms
 * postback from the page's hidden inputs, the control names it renders and its form action. Test
 * parallelization is off for the assembly, so the tests use the one server in turn.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FinalProject.Tests
{
    /// <summary>The web application, started with Web/serve on a free port for the tests and stopped after them.</summary>
    public sealed class Site : IDisposable
    {
        public static readonly string Root = FindRoot();
        public readonly string Address;
        readonly int port;

        public Site()
        {
            // Port 0 makes the system choose a free port; the listener is stopped again before the
            // script starts, so the server can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Address = "http://127.0.0.1:" + port;
            Serve("start");
            try
            {
                using (Browser browser = new Browser(this))
                {
                    // The first request compiles the pages, which takes a while.
                    for (int i = 0; ; i++)
                    {
                        // Each try is followed by a 500 ms sleep. A failed connection is ignored
                        // only while i < 120, so after about a minute of failures the
                        // HttpRequestException goes on. A page without "indexContent" keeps the
                        // loop going, and a failed status ends it through Load's assertion.
                        try
                        {
                            if (browser.Get("/WebContent/Page/indexPage.aspx").Contains("indexContent"))
                                break;
                        }
                        catch (HttpRequestException) when (i < 120)
                        {
                        }
                        Thread.Sleep(500);
                    }
                }
            }
            catch
            {
                // A constructor that throws is never disposed, so the server is stopped here
                // before the exception is rethrown.
                Serve("stop");
                throw;
            }
        }

        static string FindRoot()
        {
            // Climbs from the test binaries' folder to the first one holding FinalProject.slnx; if
            // none is found, GetDirectoryName eventually returns null and Path.Combine throws.
            string dir = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "FinalProject.slnx")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }

        void Serve(string command)
        {
            // Runs the script with the command and port as separate arguments and blocks until it
            // exits.
            using (Process serve = Process.Start("bash", new[] { Path.Combine(Root, "Web", "serve"), command, port.ToString() }))
                serve.WaitForExit();
        }

        public void Dispose()
        {
            Serve("stop");
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }

    /// <summary>One visitor: cookies, redirects followed, and Web Forms postbacks.</summary>
    public sealed class Browser : IDisposable
    {
        readonly HttpClient client;
        readonly Site site;
        public string Url;
        public string Html;

        public Browser(Site site)
        {
            this.site = site;
            // The cookie container keeps the session between requests, and the handler follows
            // redirects, so Load records the final address.
            SocketsHttpHandler handler = new SocketsHttpHandler
            {
                CookieContainer = new CookieContainer()
            };
            // The long timeout allows for the slow first request that compiles the pages.
            client = new HttpClient(handler) { Timeout = TimeSpan.FromMinutes(2) };
        }

        /// <summary>A path on the site, with the query values escaped.</summary>
        public static string Path(string path, params (string Name, object Value)[] query)
        {
            // Only values are escaped: Path("/p.aspx", ("id", 3), ("q", "a b")) gives
            // "/p.aspx?id=3&q=a%20b".
            return path + (query.Length == 0 ? "" : "?" + string.Join("&", query.Select(q => q.Name + "=" + Uri.EscapeDataString(q.Value.ToString()))));
        }

        public string Get(string path)
        {
            return Load(client.GetAsync(site.Address + path).Result);
        }

        /// <summary>Posts a form to a path: plain, or multipart when files (field name, file name, bytes) come with it.</summary>
        public string Post(string path, (string Name, string Value)[] fields, params (string Name, string FileName, byte[] Bytes)[] files)
        {
            HttpContent content;
            if (files.Length == 0)
                content = new FormUrlEncodedContent(fields.Select(f => new KeyValuePair<string, string>(f.Name, f.Value)));
            else
            {
                MultipartFormDataContent multipart = new MultipartFormDataContent();
                foreach ((string name, string value) in fields)
                    multipart.Add(new StringContent(value), name);
                foreach ((string name, string fileName, byte[] bytes) in files)
                    multipart.Add(new ByteArrayContent(bytes), name, fileName);
                content = multipart;
            }
            return Load(client.PostAsync(site.Address + path, content).Result);
        }

        /// <summary>Posts the current page's form to its action as the named button would, with the fields given by control ID.</summary>
        public string Click(string button, params (string Id, string Value)[] fields)
        {
            Dictionary<string, string> form = new Dictionary<string, string>();
            // Every hidden input is copied, including the state fields Web Forms renders, so the
            // server accepts the post as a postback.
            foreach (Match input in Regex.Matches(Html, "<input[^>]*type=\"hidden\"[^>]*>"))
                form[Attribute(input.Value, "name")] = WebUtility.HtmlDecode(Attribute(input.Value, "value"));
            // The button's name with any value marks it as the control that posted; the given
            // fields are set after the hidden ones and replace any with the same name.
            form[Name(button)] = "x";
            foreach ((string id, string value) in fields)
                form[Name(id)] = value;
            // The action is resolved against the current page's address, so a relative action
            // posts back to the right path.
            string action = WebUtility.HtmlDecode(Attribute(Regex.Match(Html, "<form[^>]*>").Value, "action"));
            return Load(client.PostAsync(new Uri(new Uri(Url), action), new FormUrlEncodedContent(form)).Result);
        }

        /// <summary>The form name of a control from its ID, as the page renders it.</summary>
        string Name(string id)
        {
            // For example, the ID "Save" matches a rendered name such as "Main$Save"; only the
            // first match is used.
            Match named = Regex.Match(Html, "name=\"([^\"]*\\$" + Regex.Escape(id) + ")\"");
            Assert.True(named.Success, "no control " + id + " on " + Url);
            return named.Groups[1].Value;
        }

        static string Attribute(string tag, string name)
        {
            // A missing attribute gives "", because Groups[1] of a failed match is empty.
            return Regex.Match(tag, name + "=\"([^\"]*)\"").Groups[1].Value;
        }

        string Load(HttpResponseMessage response)
        {
            // Url and Html are stored before the status check, so the failure message shows the
            // page and later calls read it.
            Url = response.RequestMessage.RequestUri.ToString();
            Html = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.IsSuccessStatusCode, (int)response.StatusCode + " " + Url + "\n" + Html);
            return Html;
        }

        /// <summary>The text of the element whose ID ends in the control's ID.</summary>
        public string Text(string id)
        {
            // Only the text before the element's first child tag is captured.
            Match element = Regex.Match(Html, "id=\"[^\"]*_" + Regex.Escape(id) + "\"[^>]*>([^<]*)<");
            Assert.True(element.Success, "no element " + id + " on " + Url);
            return WebUtility.HtmlDecode(element.Groups[1].Value);
        }

        /// <summary>The value of the input whose ID ends in the control's ID.</summary>
        public string Value(string id)
        {
            Match input = Regex.Match(Html, "<input[^>]*id=\"[^\"]*_" + Regex.Escape(id) + "\"[^>]*>");
            Assert.True(input.Success, "no input " + id + " on " + Url);
            return WebUtility.HtmlDecode(Attribute(input.Value, "value"));
        }

        /// <summary>The alerts that the page's scripts show.</summary>
        public IEnumerable<string> Alerts => Regex.Matches(Html, @"alert\('([^']*)'\)").Select(m => m.Groups[1].Value);

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
