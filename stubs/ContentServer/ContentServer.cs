// Stand-in for the app's content API server: JSON envelopes under /Api/1.0 and image files under
// /images, answered from a content folder read on each request:
//   articles/<Id>.json, categories.json, generic/<UrlName>.html, images/<file>.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Threading;

public class ContentServer
{
	const string API = "/Api/1.0";
	const string SINCE = "/DynamicContent/resource/SinceUtc/";
	const string RESOURCE = "/DynamicContent/resource/";
	/// <summary>The app's Utils.DEFAULT_TIMESTAMP form.</summary>
	const string TIMESTAMP = "yyyyMMdd'T'HHmmss";

	readonly HttpListener listener = new HttpListener ();
	readonly string address;
	readonly string content;

	public ContentServer (int port, string content)
	{
		address = "http://127.0.0.1:" + port;
		this.content = content;
		listener.Prefixes.Add (address + "/");
	}

	public static void Main (string[] args)
	{
		int port = 8642;
		string content = Path.Combine (AppContext.BaseDirectory, "content");
		for (int i = 0; i + 1 < args.Length; i += 2) {
			if (args [i] == "--port")
				port = int.Parse (args [i + 1]);
			else if (args [i] == "--content")
				content = args [i + 1];
		}
		new ContentServer (port, content).Start ();
		Console.WriteLine ("Content server on http://127.0.0.1:" + port + API + ", content from " + Path.GetFullPath (content));
		Thread.Sleep (Timeout.Infinite);
	}

	public void Start ()
	{
		listener.Start ();
		new Thread (Serve) { IsBackground = true }.Start ();
	}

	public void Stop ()
	{
		listener.Close ();
	}

	void Serve ()
	{
		while (true) {
			HttpListenerContext context;
			try {
				context = listener.GetContext ();
			} catch (Exception) {
				return;
			}
			try {
				Answer (context.Request.Url.AbsolutePath, context.Response);
			} catch (Exception e) {
				Write (context.Response, 500, Error (e.Message));
			}
		}
	}

	void Answer (string path, HttpListenerResponse response)
	{
		if (path.StartsWith ("/images/")) {
			var file = Path.Combine (content, "images", Path.GetFileName (path));
			if (File.Exists (file))
				Write (response, 200, File.ReadAllBytes (file));
			else
				Write (response, 404, new byte [0]);
			return;
		}
		var request = path.StartsWith (API) ? path.Substring (API.Length) : path;
		var articles = new DirectoryInfo (Path.Combine (content, "articles")).GetFiles ("*.json").OrderBy (f => f.Name).ToList ();
		JsonObject result = null;
		if (request == RESOURCE + "AvailableIds") {
			result = List (articles.Select (f => (JsonNode)Path.GetFileNameWithoutExtension (f.Name)));
		} else if (request == "/Taxonomy/category") {
			result = List (Read (Path.Combine (content, "categories.json")).AsArray ().Select (c => c.DeepClone ()));
		} else if (request == "/GenericContent") {
			result = List (new DirectoryInfo (Path.Combine (content, "generic")).GetFiles ("*.html").Select (f => (JsonNode)new JsonObject {
				["UrlName"] = Path.GetFileNameWithoutExtension (f.Name),
				["Content"] = Absolute (File.ReadAllText (f.FullName))
			}));
		} else if (request.StartsWith (SINCE)) {
			var now = DateTime.UtcNow;
			var since = DateTime.ParseExact (request.Substring (SINCE.Length), TIMESTAMP, null, System.Globalization.DateTimeStyles.AdjustToUniversal | System.Globalization.DateTimeStyles.AssumeUniversal);
			result = List (articles.Where (f => f.LastWriteTimeUtc > since).Select (f => (JsonNode)Info (Read (f.FullName))));
			result ["RequestUtc"] = now.ToString (TIMESTAMP);
		} else if (request.StartsWith (RESOURCE)) {
			var file = articles.FirstOrDefault (f => Path.GetFileNameWithoutExtension (f.Name) == request.Substring (RESOURCE.Length));
			if (file != null)
				result = Read (file.FullName).AsObject ();
		}
		if (result == null)
			Write (response, 404, Error ("Not found: " + path));
		else
			Write (response, 200, new JsonObject { ["Success"] = true, ["Result"] = result });
	}

	/// <summary>An article as ArticleInfo: without its content and author fields.</summary>
	static JsonNode Info (JsonNode article)
	{
		var fields = article ["Fields"].AsArray ();
		foreach (var field in fields.ToList ()) {
			var key = (string)field ["Key"];
			if (key == "content" || key.StartsWith ("author-"))
				fields.Remove (field);
		}
		return article;
	}

	static JsonObject List (System.Collections.Generic.IEnumerable<JsonNode> items)
	{
		var array = new JsonArray (items.ToArray ());
		return new JsonObject { ["TotalCount"] = array.Count, ["Items"] = array };
	}

	static JsonObject Error (string message)
	{
		return new JsonObject { ["Success"] = false, ["Message"] = message };
	}

	JsonNode Read (string file)
	{
		return JsonNode.Parse (Absolute (File.ReadAllText (file)));
	}

	/// <summary>src="/images/..." becomes an absolute link on this server (the app takes only those).</summary>
	string Absolute (string text)
	{
		return Regex.Replace (text, "(src=\\\\?\")/images/", "$1" + address + "/images/");
	}

	static void Write (HttpListenerResponse response, int status, JsonObject body)
	{
		var options = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
		response.ContentType = "application/json; charset=utf-8";
		Write (response, status, Encoding.UTF8.GetBytes (body.ToJsonString (options)));
	}

	static void Write (HttpListenerResponse response, int status, byte[] body)
	{
		response.StatusCode = status;
		response.OutputStream.Write (body, 0, body.Length);
		response.Close ();
	}
}
