/*
 * A browser-like test client that drives the running WebForms site over HTTP, with helpers that
 * seed and query its Postgres database and read an SMS outbox file. Web holds one HttpClient with
 * a cookie container, so the sign-in session carries across calls, and each Send wraps the
 * response in a Page that is also kept as Last. Page parses the HTML with AngleSharp and rebuilds
 * the values the first form would submit. Post starts from those values, overlays the caller's
 * values, sets the event fields and the pressed button, then posts to the form's action. Change,
 * Click and ClickText are Post with different event targets, so every postback needs a Page from
 * an earlier Get or Post.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using AngleSharp.Dom;
using AngleSharp.Html.Dom;
using AngleSharp.Html.Parser;
using Npgsql;

namespace CalroMex.Tests
{
    // A browser-like client for the running site: cookies, the form's own fields, postbacks and uploads.
    public class Web
    {
        public const string Site = "http://localhost:3720/";
        /// <summary>
        /// Found by walking up from the test binary's folder, and used only to place Outbox.
        /// </summary>
        static readonly string Root = FindRoot();
        public static readonly string Outbox = Path.Combine(Root, "run", "sms-outbox.txt");
        public static readonly string Drive = "/tmp/calromex-drive";
        readonly HttpClient http;
        public Page Last;

        public Web()
        {
            // The cookie container keeps session cookies between requests, and redirects are
            // followed, so a Page's Url is the address that finally answered.
            http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = true }) { BaseAddress = new Uri(Site), Timeout = TimeSpan.FromSeconds(100) };
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "run.sh"))) dir = dir.Parent;
            return dir?.FullName ?? ".";
        }

        public Page Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, path));

        Page Send(HttpRequestMessage request)
        {
            // The send is synchronous and error statuses are not thrown; they end up in
            // Page.Status.
            var response = http.Send(request);
            var html = response.Content.ReadAsStringAsync().Result;
            // RequestUri here is the last request after redirects, which Post then uses as the
            // base for the form's action.
            Last = new Page(response.StatusCode, response.RequestMessage.RequestUri, html);
            return Last;
        }

        // Signs in through frm_Login and lands on the hub.
        public Page SignIn(string user = "testuser", string password = "Test@123")
        {
            var login = Get("frm_Login.aspx");
            return Post(login, "btnLogin", new() { ["txtUsername"] = user, ["txtPassword"] = password });
        }

        // A login user of the test's own, so that the hub's lists hold only that test's applications.
        public static string NewUser(string prefix)
        {
            // Eight hex digits from a new GUID, so prefix "hub" gives a name such as
            // "hub3f9a1c2e".
            var user = prefix + Guid.NewGuid().ToString("N").Substring(0, 8);
            // The md5 of Test@123 matches SignIn's default password, so the new user can sign in
            // without giving one.
            Exec("insert into mhror_pde.pde_users(username,password,roleid,refkey) values (@u, md5('Test@123'), '1', 'R')", ("u", user));
            return user;
        }

        /// <summary>
        /// The upper bound of NextInt64 is exclusive, so the result is "9" followed by nine digits
        /// from 100000000 to 999999998: always ten digits.
        /// </summary>
        public static string NewMobile() => "9" + Random.Shared.NextInt64(100000000, 999999999);

        /// <summary>
        /// Only a PDF header, the caller's text as a comment line, and the end marker.
        /// </summary>
        public static byte[] Pdf(string text = "test") => Encoding.ASCII.GetBytes("%PDF-1.4\n%" + text + "\n%%EOF\n");

        // Signs in, opens a new application and chooses the seeded village (district 25, taluka 1).
        public Page Village(string user = "testuser", string ccode = "272500010001")
        {
            var hub = SignIn(user);
            // Each step posts the page returned by the step before, with the form state that page
            // carried.
            hub = Post(hub, "newapln");
            hub = Change(hub, "ddlDistrict", "25");
            hub = Change(hub, "ddlTaluka", "1");
            return Change(hub, "ddlVillage", ccode);
        }

        // Posts the page's form as a browser does: every field with its value, the changes given, and the pressed button.
        public Page Post(Page page, string button, Dictionary<string, string> values = null, string eventTarget = "", string eventArgument = "", Dictionary<string, (string name, byte[] data)> files = null)
        {
            // The form's own fields, hidden ones included, go back unchanged unless overridden.
            var fields = page.Fields();
            if (values != null)
                foreach (var kv in values) fields[page.Name(kv.Key)] = kv.Value;
            fields["__EVENTTARGET"] = eventTarget;
            fields["__EVENTARGUMENT"] = eventArgument;
            if (button != null)
            {
                // Only the pressed button is added, because Fields leaves out every submit input.
                var b = page.Find(button);
                fields[b.GetAttribute("name")] = b.GetAttribute("value") ?? "";
            }
            // With no form, it posts back to the page's own path and query; the action is
            // HTML-decoded (&amp; back to &) and resolved against the page's final URL.
            var action = page.Form?.GetAttribute("action") ?? page.Url.PathAndQuery;
            var target = new Uri(page.Url, WebUtility.HtmlDecode(action));
            var request = new HttpRequestMessage(HttpMethod.Post, target);
            if (files == null)
                request.Content = new FormUrlEncodedContent(fields);
            else
            {
                var multi = new MultipartFormDataContent();
                // In multipart mode each text field becomes its own part; each file part takes its
                // content type from the file name's extension alone.
                foreach (var kv in fields) multi.Add(new StringContent(kv.Value, Encoding.UTF8), kv.Key);
                foreach (var kv in files)
                {
                    var part = new ByteArrayContent(kv.Value.data);
                    part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(kv.Value.name.EndsWith(".pdf") ? "application/pdf" : "application/octet-stream");
                    multi.Add(part, page.Name(kv.Key), kv.Value.name);
                }
                request.Content = multi;
            }
            return Send(request);
        }

        // A change of an AutoPostBack list or box: the field's new value with the control as event target.
        public Page Change(Page page, string id, string value, Dictionary<string, string> values = null)
        {
            // A copy, so the caller's dictionary is not changed.
            var all = values == null ? new Dictionary<string, string>() : new Dictionary<string, string>(values);
            all[id] = value;
            // The control's posted name is the event target, and no button is added.
            return Post(page, null, all, page.Name(id));
        }

        // A LinkButton or grid command: __doPostBack(target, argument) as written in its href.
        public Page Click(Page page, string id, Dictionary<string, string> values = null)
        {
            var link = page.Find(id);
            // The href is read first, then onclick.
            var href = WebUtility.HtmlDecode(link.GetAttribute("href") ?? link.GetAttribute("onclick") ?? "");
            // For javascript:__doPostBack('gv$ctl02$lnk','') the target is gv$ctl02$lnk and the
            // argument is empty; only single-quoted arguments without quotes inside match.
            var m = Regex.Match(href, @"__doPostBack\('([^']*)','([^']*)'\)");
            if (!m.Success) throw new Exception("no postback in " + id + ": " + href);
            return Post(page, null, values, m.Groups[1].Value, m.Groups[2].Value);
        }

        // A link without an id of its own (a grid's Edit, Update, Delete): the n-th link with that text inside the element.
        public Page ClickText(Page page, string within, string text, int n = 0, Dictionary<string, string> values = null)
        {
            // ElementAt(n) throws when fewer than n+1 links carry that exact trimmed text; n = 1
            // takes the second.
            var link = page.Find(within).QuerySelectorAll("a").Where(a => a.TextContent.Trim() == text).ElementAt(n);
            // If the href holds no __doPostBack, both groups are empty and the post is sent with
            // empty event fields.
            var m = Regex.Match(WebUtility.HtmlDecode(link.GetAttribute("href") ?? ""), @"__doPostBack\('([^']*)','([^']*)'\)");
            return Post(page, null, values, m.Groups[1].Value, m.Groups[2].Value);
        }

        // A page method or JSON service call (PageMethods.x(...) in the browser): POST path with a JSON body; returns the response text.
        public string PostJson(string path, string json)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, path) { Content = new StringContent(json, Encoding.UTF8, "application/json") };
            // The response is returned as text and does not replace Last, though the same cookies
            // are sent.
            return http.Send(request).Content.ReadAsStringAsync().Result;
        }

        // A file posted by page script to an upload handler (XMLHttpRequest with FormData): returns the response text.
        public string PostFile(string path, string field, string name, byte[] data)
        {
            var multi = new MultipartFormDataContent();
            var part = new ByteArrayContent(data);
            part.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue(name.EndsWith(".pdf") ? "application/pdf" : "application/octet-stream");
            multi.Add(part, field, name);
            return http.Send(new HttpRequestMessage(HttpMethod.Post, path) { Content = multi }).Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// A missing outbox reads as no messages.
        /// </summary>
        public static string[] Sms() => File.Exists(Outbox) ? File.ReadAllLines(Outbox) : new string[0];

        public static string LastOtp(string mobile)
        {
            // Takes the newest line that starts with the number and throws if there is none; the
            // number is cut off first so its own digits cannot match. For "9123456789 Your OTP is
            // 482913" the result is "482913".
            var line = Sms().Last(l => l.StartsWith(mobile));
            return Regex.Match(line.Substring(mobile.Length), @"\d{4,8}").Value;
        }

        public static NpgsqlConnection Db()
        {
            // Each call opens a new connection, and the caller must dispose it.
            var con = new NpgsqlConnection("Host=127.0.0.1;Port=3722;Database=pdedb;Username=postgres");
            con.Open();
            return con;
        }

        public static object Scalar(string sql, params (string, object)[] args)
        {
            using var con = Db();
            using var cmd = new NpgsqlCommand(sql, con);
            // Names are given without the @, matching placeholders such as @u in the SQL.
            foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v);
            // Returns the first column of the first row: null when there are no rows, DBNull for
            // an SQL null.
            return cmd.ExecuteScalar();
        }

        public static void Exec(string sql, params (string, object)[] args)
        {
            using var con = Db();
            using var cmd = new NpgsqlCommand(sql, con);
            foreach (var (n, v) in args) cmd.Parameters.AddWithValue(n, v);
            cmd.ExecuteNonQuery();
        }
    }

    public class Page
    {
        public readonly HttpStatusCode Status;
        public readonly Uri Url;
        public readonly string Html;
        public readonly IHtmlDocument Doc;

        public Page(HttpStatusCode status, Uri url, string html)
        {
            Status = status; Url = url; Html = html;
            Doc = new HtmlParser().ParseDocument(html);
        }

        /// <summary>
        /// Only the first form on the page is used.
        /// </summary>
        public IHtmlFormElement Form => Doc.Forms.FirstOrDefault();

        // The element whose id is the control's ID or ends with _ID (controls inside naming containers).
        public IElement Find(string id)
        {
            // An exact id is tried first, then the first element in document order whose id ends
            // in _id, so "btnLogin" also finds "Main_btnLogin".
            var e = Doc.GetElementById(id) ?? Doc.All.FirstOrDefault(x => x.Id != null && x.Id.EndsWith("_" + id));
            if (e == null) throw new Exception("no element " + id + " on " + Url + "\n" + Text);
            return e;
        }

        /// <summary>
        /// Uses the same two lookups as Find but returns false instead of throwing.
        /// </summary>
        public bool Has(string id) => Doc.GetElementById(id) != null || Doc.All.Any(x => x.Id != null && x.Id.EndsWith("_" + id));

        public string Name(string idOrName)
        {
            // A string already used as a name attribute is returned as it is, before any id
            // lookup.
            if (Doc.All.Any(x => x.GetAttribute("name") == idOrName)) return idOrName;
            return Find(idOrName).GetAttribute("name");
        }

        public string Value(string id)
        {
            var e = Find(id);
            // A select gives its selected option, or its first when none is selected.
            if (e is IHtmlSelectElement s) return s.SelectedOptions.FirstOrDefault()?.Value ?? s.Options.FirstOrDefault()?.Value;
            if (e is IHtmlTextAreaElement t) return t.Value;
            // An input gives its value attribute; other elements, such as labels, give their text.
            return e.GetAttribute("value") ?? e.TextContent;
        }

        /// <summary>
        /// The cast throws when the element is not a select list.
        /// </summary>
        public string[] Options(string id) => ((IHtmlSelectElement)Find(id)).Options.Select(o => o.Value).ToArray();

        public string Text => Doc.Body?.TextContent ?? Html;

        // The application id a saved draft shows through setApplnID; fails when the page saved none.
        public long ApplnId
        {
            get
            {
                // The first setApplnID(digits) anywhere in the raw HTML, scripts included.
                var m = Regex.Match(Html, @"setApplnID\((\d+)\)");
                if (!m.Success) throw new Exception("no application id on " + Url + "\n" + Text);
                return long.Parse(m.Groups[1].Value);
            }
        }

        public Dictionary<string, string> Fields()
        {
            var fields = new Dictionary<string, string>();
            if (Form == null) return fields;
            foreach (var e in Form.Elements)
            {
                var name = e.GetAttribute("name");
                // Unnamed and disabled controls are skipped, as a browser skips them.
                if (string.IsNullOrEmpty(name) || e.HasAttribute("disabled")) continue;
                switch (e)
                {
                    case IHtmlInputElement i:
                        var type = (i.GetAttribute("type") ?? "text").ToLowerInvariant();
                        // Buttons are left for Post to add; file inputs are sent only through
                        // Post's files.
                        if (type == "submit" || type == "button" || type == "image" || type == "file" || type == "reset") break;
                        if ((type == "checkbox" || type == "radio") && !i.HasAttribute("checked")) break;
                        // A checked box or radio with no value attribute posts "on".
                        fields[name] = i.GetAttribute("value") ?? (type == "checkbox" || type == "radio" ? "on" : "");
                        break;
                    case IHtmlSelectElement s:
                        // The option marked selected, or else the first; a multi-select still
                        // posts only one value.
                        var opt = s.Options.FirstOrDefault(o => o.HasAttribute("selected")) ?? s.Options.FirstOrDefault();
                        if (opt != null) fields[name] = opt.Value;
                        break;
                    case IHtmlTextAreaElement t:
                        // The text between the textarea tags as the markup gave it.
                        fields[name] = t.TextContent;
                        break;
                }
            }
            return fields;
        }
    }
}
