// Stand-in for the game server (the "gamecenter" servlet NetController talks to): an HTTP server on
// 127.0.0.1 that keeps what it is sent (players, scores) and answers msg, match, race, score, ranking
// and reward from it, in the JSON names of the game's Entity/Request/Response classes.
// Run: dotnet GameServer.dll [--port N] [--notice TEXT] [--battle closed]; prints its base URL first.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

public class GameServer
{
    private const int BATTLE_ID = 1;
    private static readonly int[] MATCH_TYPES = { 1, 2, 5 };  // the battle's races: time attack, impact, drift
    private const int AI_COUNT = 5;
    private const int HEAD_COUNT = 12;  // the AI players' heads: 1 to 12

    private class Score
    {
        public int battleId, matchType, userId, headId, score, time;
        public string name;
        public JsonNode car;
        public bool rewarded;
    }

    private readonly HttpListener listener = new HttpListener();
    private readonly List<Score> scores = new List<Score>();
    private string notice = string.Empty;
    private bool open = true;
    private int lastUserId;

    public string Url { get; private set; }

    public static void Main(string[] args)
    {
        Console.WriteLine(Start(args).Url);
        Thread.Sleep(Timeout.Infinite);
    }

    public static GameServer Start(string[] args)
    {
        GameServer server = new GameServer();
        int port = 0;
        for (int i = 0; i + 1 < args.Length; i++)
        {
            switch (args[i])
            {
                case "--port": port = int.Parse(args[++i]); break;
                case "--notice": server.notice = args[++i]; break;
                case "--battle": server.open = args[++i] != "closed"; break;
            }
        }
        if (port == 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
        }
        server.Url = "http://127.0.0.1:" + port + "/gamecenter/";
        server.listener.Prefixes.Add(server.Url);
        server.listener.Start();
        new Thread(server.Serve) { IsBackground = true }.Start();
        return server;
    }

    public void Stop()
    {
        listener.Close();
    }

    // One request at a time: no locking. No answer (an unknown user or score) is a 404, a bad request a 400.
    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            JsonNode answer;
            try
            {
                string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                answer = Answer(context.Request.Url.Segments.Last(), body.Length > 0 ? JsonNode.Parse(body) : null);
                context.Response.StatusCode = answer != null ? 200 : 404;
            }
            catch (Exception)
            {
                answer = null;
                context.Response.StatusCode = 400;
            }
            byte[] bytes = Encoding.UTF8.GetBytes(answer != null ? answer.ToJsonString() : string.Empty);
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }

    private JsonNode Answer(string name, JsonNode request)
    {
        switch (name)
        {
            case "msg":
                return new JsonObject { ["content"] = notice };
            case "match":
                JsonArray races = new JsonArray();
                foreach (int matchType in MATCH_TYPES)
                {
                    races.Add(new JsonObject { ["matchType"] = matchType });
                }
                return new JsonObject { ["id"] = BATTLE_ID, ["ready"] = !open, ["raceList"] = races };
            case "race":
                return Race((int)request["userId"], (int)request["battleId"], (int)request["matchType"], (int)request["classType"]);
            case "score":
                return Upload(request);
            case "ranking":
                return Rank((int)request["battleId"], (int)request["matchType"], (int)request["userId"]);
            case "reward":
                Score last = scores.LastOrDefault(s => s.userId == (int)request["userId"] && !s.rewarded);
                if (last == null)
                {
                    return null;
                }
                last.rewarded = true;
                return new JsonObject { ["matchType"] = last.matchType, ["rank"] = RankOf(last) };
        }
        return null;
    }

    // The best players of the race with a car of the class, then generated ones (no car: the game gives
    // them the requester's), the better the smarter.
    private JsonNode Race(int userId, int battleId, int matchType, int classType)
    {
        JsonArray ais = new JsonArray();
        foreach (Score s in Ranked(battleId, matchType).Where(s => s.userId != userId && (int)s.car["classType"] == classType).Take(AI_COUNT))
        {
            ais.Add(new JsonObject { ["name"] = s.name, ["headId"] = s.headId, ["intelligent"] = 90 - 5 * ais.Count, ["car"] = s.car.DeepClone() });
        }
        while (ais.Count < AI_COUNT)
        {
            ais.Add(new JsonObject { ["headId"] = 1 + ais.Count % HEAD_COUNT, ["intelligent"] = 90 - 5 * ais.Count });
        }
        return new JsonObject { ["aiArray"] = ais };
    }

    private JsonNode Upload(JsonNode request)
    {
        JsonNode user = request["user"];
        Score score = new Score
        {
            battleId = (int)request["matchId"], matchType = (int)request["matchType"], userId = (int)user["userId"],
            name = (string)user["name"], headId = (int)user["headId"], car = request["car"].DeepClone(),
            score = (int)request["score"], time = (int)request["time"],
        };
        if (score.userId <= 0)
        {
            score.userId = lastUserId + 1;
        }
        lastUserId = Math.Max(lastUserId, score.userId);
        scores.RemoveAll(s => s.userId == score.userId && s.battleId == score.battleId && s.matchType == score.matchType);
        scores.Add(score);
        return new JsonObject { ["userId"] = score.userId };
    }

    private JsonNode Rank(int battleId, int matchType, int userId)
    {
        Score score = scores.Find(s => s.userId == userId && s.battleId == battleId && s.matchType == matchType);
        if (score == null)
        {
            return null;
        }
        return new JsonObject { ["rank"] = RankOf(score), ["total"] = Ranked(battleId, matchType).Count() };
    }

    private IEnumerable<Score> Ranked(int battleId, int matchType)
    {
        return scores.Where(s => s.battleId == battleId && s.matchType == matchType).OrderByDescending(s => s.score).ThenBy(s => s.time);
    }

    private int RankOf(Score score)
    {
        return Ranked(score.battleId, score.matchType).ToList().IndexOf(score) + 1;
    }
}
