// Stand-in for the install-report server: prints each report posted to PPs.GCMLINK on this machine.
using System.Net;

var listener = new HttpListener();
listener.Prefixes.Add("http://localhost:8765/gcm/");
listener.Start();
while (true)
{
	var context = listener.GetContext();
	Console.WriteLine(WebUtility.UrlDecode(new StreamReader(context.Request.InputStream).ReadToEnd()));
	context.Response.Close();
}
