// Replacement for the store-list server, which can't be had here. On 127.0.0.1:PORT it serves
// GET /getDataJson: {"md5_stores": md5 of the stores, "stores": [...]} from stores.json beside it,
// and GET /getDataJson/<md5>: 304 Not Modified while that md5 is the current one, else the same.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

public class StoreServer
{
	readonly HttpListener listener = new HttpListener ();

	public static void Main (string[] args)
	{
		var server = new StoreServer (int.Parse (args [0]));
		Console.WriteLine ("serving http://127.0.0.1:" + args [0] + "/getDataJson; Enter stops");
		Console.ReadLine ();
		server.Stop ();
	}

	public StoreServer (int port)
	{
		listener.Prefixes.Add ("http://127.0.0.1:" + port + "/");
		listener.Start ();
		listener.BeginGetContext (Serve, null);
	}

	public void Stop () { listener.Close (); }

	void Serve (IAsyncResult ar)
	{
		HttpListenerContext context;
		try {
			context = listener.EndGetContext (ar);
			listener.BeginGetContext (Serve, null);
		} catch (Exception) {
			return;
		}
		var stores = JArray.Parse (File.ReadAllText (Path.Combine (AppContext.BaseDirectory, "stores.json")));
		var text = stores.ToString (Formatting.None);
		var md5 = Convert.ToHexString (MD5.HashData (Encoding.UTF8.GetBytes (text))).ToLowerInvariant ();
		var path = context.Request.Url.AbsolutePath.TrimEnd ('/');
		if (path == "/getDataJson/" + md5) {
			context.Response.StatusCode = 304;
		} else if (path.StartsWith ("/getDataJson")) {
			var body = Encoding.UTF8.GetBytes (new JObject { ["md5_stores"] = md5, ["stores"] = stores }.ToString (Formatting.None));
			context.Response.ContentType = "application/json";
			context.Response.OutputStream.Write (body, 0, body.Length);
		} else {
			context.Response.StatusCode = 404;
		}
		context.Response.Close ();
	}
}
