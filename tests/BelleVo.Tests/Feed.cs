using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using BelleVo;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace BelleVo.Tests
{
	/// <summary>
	/// The store-list server replacement on a free local port for the whole test run, with
	/// STORE_LIST_URL pointed at it before anything reads SSConstants.
	/// </summary>
	static class Feed
	{
		public static int Port;
		static StoreServer server;

		[ModuleInitializer]
		internal static void Init ()
		{
			var probe = new TcpListener (IPAddress.Loopback, 0);
			probe.Start ();
			Port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop ();
			Environment.SetEnvironmentVariable ("STORE_LIST_URL", "http://127.0.0.1:" + Port + "/getDataJson");
			Up ();
		}

		public static void Up () { if (server == null) server = new StoreServer (Port); }
		public static void Down () { if (server != null) server.Stop (); server = null; }

		public static string NewDir () { return Directory.CreateTempSubdirectory ("bellevo").FullName; }
	}

	/// <summary>A file-backed cache in a folder, counting its writes.</summary>
	class FolderFileManager : ISSFileManager
	{
		readonly string path;
		public int Writes;
		public FolderFileManager (string dir) { path = Path.Combine (dir, "data.json"); }
		public string ReadFile (object lck) { lock (lck) return File.Exists (path) ? File.ReadAllText (path) : null; }
		public void WriteFile (string content, object lck) { lock (lck) { Writes++; File.WriteAllText (path, content); } }
	}

	class Connection : INetworkConnection
	{
		public bool Online = true;
		public bool CheckNetworkConnection () { return Online; }
	}
}
