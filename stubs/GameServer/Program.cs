// Stand-in for the game's server (the URLs of src/GSD.Settings.cs the jobs reach, under /Legacy/): answers
// each in the format its caller in src/ parses. What the game posts (ranking entries, transferred
// saves, cheat reports) is kept in memory; what the operator sets comes from the data file named
// with --data.
// Usage: GameServer [--port N] [--data FILE]   (no port or 0: a free one)
using System.Collections.Specialized;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using System.Web;

int port = 0;
string dataFile = null;
for (int i = 0; i + 1 < args.Length; i++)
{
	if (args[i] == "--port") port = int.Parse(args[++i]);
	else if (args[i] == "--data") dataFile = args[++i];
}
if (port == 0)
{
	var probe = new TcpListener(IPAddress.Loopback, 0);
	probe.Start();
	port = ((IPEndPoint)probe.LocalEndpoint).Port;
	probe.Stop();
}

// The operator's settings.
JsonElement data = dataFile == null ? default
	: JsonDocument.Parse(File.ReadAllText(dataFile), new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true }).RootElement;
string Setting(string name) => data.ValueKind == JsonValueKind.Object && data.TryGetProperty(name, out var v) ? v.ToString() : "";
bool Listed(string name, string value) => data.ValueKind == JsonValueKind.Object && data.TryGetProperty(name, out var v) && v.EnumerateArray().Any(e => e.GetString() == value);
var gifts = new Dictionary<string, Queue<string>>();
var golds = new Dictionary<string, string>();
if (data.ValueKind == JsonValueKind.Object)
{
	if (data.TryGetProperty("gifts", out var g))
		foreach (var p in g.EnumerateObject()) gifts[p.Name] = new Queue<string>(p.Value.EnumerateArray().Select(e => e.GetString()));
	if (data.TryGetProperty("goldCorrections", out var c))
		foreach (var p in c.EnumerateObject()) golds[p.Name] = p.Value.ToString();
}
int transferLimit = int.TryParse(Setting("transferLimit"), out var tl) ? tl : 1;

// What the game has posted.
var ranking = new Dictionary<string, NameValueCollection>();   // by pno
var updated = new Dictionary<string, long>();                  // pno -> order of its last post
long posts = 0;
var saves = new Dictionary<string, NameValueCollection>();      // transferred saves by pid
var restores = new Dictionary<string, int>();                   // pid -> times restored
var reports = new List<string>();

var listener = new HttpListener();
listener.Prefixes.Add($"http://127.0.0.1:{port}/");
listener.Start();
Console.WriteLine($"listening on http://127.0.0.1:{port}/");

while (true)
{
	var ctx = listener.GetContext();
	var q = HttpUtility.ParseQueryString(ctx.Request.Url.Query);
	var form = ctx.Request.HasEntityBody
		? HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd())
		: new NameValueCollection();
	string answer = Answer(ctx.Request.Url.AbsolutePath, q, form);
	ctx.Response.StatusCode = answer == null ? 404 : 200;
	ctx.Response.ContentType = "text/plain; charset=utf-8";
	var body = Encoding.UTF8.GetBytes(answer ?? "not found");
	ctx.Response.OutputStream.Write(body);
	ctx.Response.Close();
}

string Answer(string path, NameValueCollection q, NameValueCollection form)
{
	switch (path)
	{
		// LoadingTitleScript, RankScript.RCHECKSIE, ShopBuyScript: "var;LATEST;NOTICE".
		case "/Legacy/VGetA3.php":
			return "var;" + Setting("latestVersion") + ";" + Setting("notice");
		// RankScript.vStrFunc: the update information, shown when it holds "Ver".
		case "/Legacy/Vstr.php":
			return Setting("updateInfo");
		// CodeInputScript.ClearIE: "OK" or "NG".
		case "/Legacy/CodeCheck.php":
			return Listed("codes", q["code"]) ? "OK" : "NG";
		// RankScript.RANKINSERTIE: one entry per player, replaced by its next post. It reports on the
		// player too (flga-flgc, arta ending in ADI and the device id), so GET /reports lists it.
		case "/Legacy/RankInsupGetN3.php":
			if (string.IsNullOrEmpty(form["pno"])) return "NG";
			ranking[form["pno"]] = form;
			updated[form["pno"]] = ++posts;
			reports.Add("RankInsupGetN3.php " + form);
			return "OK";
		// RankScript.RANKGETIE: "OK$" then per player "pno,pname,plv,pgold,ptime,pgen@peq#", top 50
		// (the list scrolls to 50 rows, BottomMove).
		case "/Legacy/RankgetN2.php":
			return "OK$" + string.Concat(Ranked(q["elem"], q["clfl"]).Take(50).Select(e =>
				e["pno"] + "," + e["pname"] + "," + e["plv"] + "," + Gold(e).ToString(CultureInfo.InvariantCulture) + "," + e["ptime"] + "," + e["pgen"] + "@" + e["peq"] + "#"));
		// RankScript.PRANKGETIE: "RANK;COUNT", or "NG" for a player with no entry.
		case "/Legacy/PRankGetN.php":
		{
			var list = Ranked(q["elem"], q["clfl"]);
			int at = list.FindIndex(e => e["pno"] == q["pno"]);
			return at < 0 ? "NG" : (at + 1) + ";" + list.Count;
		}
		// TelScript.HOTENGET: the player's next gift, once; "NG" when none.
		case "/Legacy/PREGET.php":
			return gifts.TryGetValue(q["nreb"] ?? "", out var gq) && gq.Count > 0 ? gq.Dequeue() : "NG";
		// RankScript.gldPuIE: "PID;GOLD", once; "NG" when none.
		case "/Legacy/gold.php":
			return golds.Remove(q["pn"] ?? "", out var gold) ? q["pn"] + ";" + gold : "NG";
		// Cheat reports: RankScript.ngPuIE (gGet.php?elm=PID), RePutIE/MacRFuncIE/MacRFuncIE2/
		// SekiRFuncIE (RePut.php), SPDCSFuncIE (shchPut.php). Kept; GET /reports lists them.
		case "/Legacy/gGet.php":
		case "/Legacy/RePut.php":
		case "/Legacy/shchPut.php":
			reports.Add(path.Substring("/Legacy/".Length) + " " + (form.Count > 0 ? form : q));
			return "OK";
		case "/reports":
			return string.Concat(reports.Select(r => r + "\n"));
		// RankScript.GenIE: the uploaded save, kept by pid with its password pidp; "OK".
		case "/Legacy/LegTover2.php":
			if (string.IsNullOrEmpty(form["pid"])) return "NG";
			saves[form["pid"]] = form;
			restores[form["pid"]] = 0;
			return "OK";
		// RankScript.GenKickBackIE: "OK#common#sslist#invlist#petlist#arclist#artlist#maplist#eqlist#slatelist",
		// "NG" (no such save or password) or "NG2" (restored transferLimit times already).
		case "/Legacy/LegToverGet2.php":
		{
			string pid = q["elem"] ?? "";
			if (!saves.TryGetValue(pid, out var s) || s["pidp"] != q["pidp"]) return "NG";
			if (restores[pid] >= transferLimit) return "NG2";
			restores[pid]++;
			return string.Join("#", "OK", s["common"], s["sslist"], s["invlist"], s["petlist"], s["arclist"], s["artlist"], s["maplist"], s["eqlist"], s["slatelist"]);
		}
	}
	return null;
}

// Entries of one platform (clfl), by gold (elem 0), level (1), generation (2) or newest post (3).
List<NameValueCollection> Ranked(string elem, string clfl)
{
	var list = ranking.Values.Where(e => e["clfl"] == clfl);
	switch (elem)
	{
		case "1": list = list.OrderByDescending(e => Number(e["plv"])); break;
		case "2": list = list.OrderByDescending(e => Number(e["pgen"])); break;
		case "3": list = list.OrderByDescending(e => updated[e["pno"]]); break;
		default: list = list.OrderByDescending(Gold); break;
	}
	return list.ToList();
}

// The caller reads whole numbers (long.Parse), as a number column of the real server would hold them.
decimal Gold(NameValueCollection e) => decimal.Truncate(Number(e["pgold"]));

decimal Number(string s) => decimal.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : 0;
