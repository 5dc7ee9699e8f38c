// Stand-in for the platform's web back end (not part of this project), which the game reaches
// through the platform SDK's downloads (WCGPHPConfigMgr, WCGGameBeforeNoticeMgr,
// WCGPHPGoodsConfigMgr): an HTTP server on 127.0.0.1 that answers GET requests with its own data.
//   /login_config            the login config (the game's phpUrlForLogin): status, the login
//                            server's address it is given, its own URL as the login and purchase
//                            URL, game id, platform, channel, server id; no update, no ads
//   /Source/index/type/501   the notices before login: none
//   /Source/index/type/402   the recharge goods: the SDK goods id to game goods id list, then each
//                            goods' config by game goods id
// Any other path is not found.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;

namespace Servers
{
    public class WebBackEnd : IDisposable
    {
        /// <summary>The path of the login config, below url.</summary>
        public const string LOGIN_CONFIG_PATH = "/login_config";

        /// <summary>The goods it sells: SDK goods id, game goods id, gems, price.</summary>
        private static readonly string[][] _g_goods =
        {
            new string[] { "wcg_gems_60", "1001", "60", "0.99" },
            new string[] { "wcg_gems_330", "1002", "330", "4.99" },
        };

        private TcpListener _m_tlListener;
        private string _m_sServerIp;
        private int _m_iServerPort;

        /// <summary>
        /// Listens on 127.0.0.1:_port (0 takes any free port); the login config names the login
        /// server at _serverIp:_serverPort.
        /// </summary>
        public WebBackEnd(int _port, string _serverIp, int _serverPort)
        {
            _m_sServerIp = _serverIp;
            _m_iServerPort = _serverPort;
            _m_tlListener = new TcpListener(IPAddress.Loopback, _port);
            _m_tlListener.Start();
            Thread thread = new Thread(_acceptLoop);
            thread.IsBackground = true;
            thread.Start();
        }

        public int port { get { return ((IPEndPoint)_m_tlListener.LocalEndpoint).Port; } }

        public string url { get { return "http://127.0.0.1:" + port; } }

        /// <summary>The address the game's phpUrlForLogin setting takes.</summary>
        public string loginConfigUrl { get { return url + LOGIN_CONFIG_PATH; } }

        public void Dispose()
        {
            _m_tlListener.Stop();
        }

        private void _acceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = _m_tlListener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return;
                }
                ThreadPool.QueueUserWorkItem(_ => _serve(client));
            }
        }

        private void _serve(TcpClient _client)
        {
            using (_client)
            {
                try
                {
                    NetworkStream stream = _client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    // "GET /path?query HTTP/1.1", then the headers up to an empty line
                    string[] requestLine = (reader.ReadLine() ?? string.Empty).Split(' ');
                    while (!string.IsNullOrEmpty(reader.ReadLine()))
                    {
                    }
                    string path = requestLine.Length > 1 ? requestLine[1].Split('?')[0] : string.Empty;
                    string body = _answer(path);
                    byte[] content = Encoding.UTF8.GetBytes(body ?? "not found");
                    string head = (null != body ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found")
                        + "\r\nContent-Type: application/json; charset=utf-8\r\nContent-Length: " + content.Length + "\r\nConnection: close\r\n\r\n";
                    byte[] headBytes = Encoding.ASCII.GetBytes(head);
                    stream.Write(headBytes, 0, headBytes.Length);
                    stream.Write(content, 0, content.Length);
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        /// <summary>The body for the path, or null when there is none.</summary>
        private string _answer(string _path)
        {
            if (LOGIN_CONFIG_PATH == _path)
            {
                JsonObject config = new JsonObject();
                config["status"] = true;
                config["forceUpdate"] = false;
                config["ifshowUpdate"] = false;
                config["platform"] = 1;
                config["ip4"] = _m_sServerIp;
                config["ip6"] = _m_sServerIp;
                config["serverPort"] = _m_iServerPort;
                config["loginUrl"] = url;
                config["purchaseUrl"] = url;
                config["gameid"] = "1";
                config["carrier"] = "self";
                config["channel"] = "self";
                config["serverId"] = "1";
                config["accS"] = false;
                config["ifpush"] = false;
                return config.ToJsonString();
            }
            if ("/Source/index/type/501" == _path)
            {
                return "[]";
            }
            if ("/Source/index/type/402" == _path)
            {
                JsonArray relations = new JsonArray();
                JsonObject goods = new JsonObject();
                for (int i = 0; i < _g_goods.Length; i++)
                {
                    JsonObject relation = new JsonObject();
                    relation["AppGoodID"] = _g_goods[i][0];
                    relation["GameGoodID"] = _g_goods[i][1];
                    relations.Add(relation);

                    JsonObject info = new JsonObject();
                    info["Sort"] = i + 1;
                    info["GameGoodID"] = _g_goods[i][1];
                    info["GamesName"] = "#*recharge_gems_" + _g_goods[i][2];
                    info["icon"] = "1:1";
                    info["des"] = string.Empty;
                    info["goodsStyleId"] = 0;
                    info["shopTagStyleId"] = 0;
                    info["goodsStateType"] = 0;
                    info["showPrice"] = _g_goods[i][3];
                    info["RechargePrice"] = _g_goods[i][3];
                    info["rechargePricePercent"] = "0";
                    info["gemCount"] = int.Parse(_g_goods[i][2]);
                    info["rewardList"] = string.Empty;
                    info["activityId"] = string.Empty;
                    // 1: sold in the recharge shop
                    info["goodsChannel"] = 1;
                    goods[_g_goods[i][1]] = info;
                }
                return new JsonArray(relations, goods).ToJsonString();
            }
            return null;
        }
    }
}
