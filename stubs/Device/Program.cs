// The device program of the Android stand-in: launches the app's MainLauncher activity, then runs
// one typed command a line from standard input (see the README's command table) and prints what it did.
using System;
using StandIn;

// The store list comes from this machine: the store-list server replacement's port unless set.
if (Environment.GetEnvironmentVariable ("STORE_LIST_URL") == null)
	Environment.SetEnvironmentVariable ("STORE_LIST_URL", "http://127.0.0.1:5080/getDataJson");
var device = Device.Start (typeof (BelleVo.Droid.Resource).Assembly);
Console.WriteLine ("device started");
string line;
while ((line = Console.ReadLine ()) != null) {
	Console.WriteLine ("> " + line);
	Console.WriteLine (device.Run (line));
	if (line.Trim () == "quit")
		break;
}
