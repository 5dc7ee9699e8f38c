// Stand-in for the game's native Android activity (com.unity3d.player.UnityPlayer.currentActivity)
// and the platform SDK behind it: permissions, device language, sign-in, pay, ads and statistics,
// local push. The engine's AndroidJavaClass finds this class by its Java name. The activity reads
// each request the game sends ({"mainId","subId","callback","data"}) and answers as the native side
// does, on the next frame, with the JSON {"errorcode","callback","data"} sent to the method
// connectSDKToUnity of the main camera object that carries the game's WCGUnitySDKAccess:
// permissions are granted, with the device's language; the device configuration is this machine's;
// the downloads from the web back end (the login config, the notices before login, the goods
// list) fetch the URL the game gives, with the request's other values as query parameters, and
// answer with what came back, or are refused when the fetch fails; a game order id is a new one
// made here, and the pay asks for one first; pay is always unpaid (only a test may call setPaid);
// there is no sign-in service here, so a login is refused, as is every other request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net.Http;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace com.unity3d.player
{
    public class UnityPlayer
    {
        public static UnityPlayerActivity currentActivity = new UnityPlayerActivity();
    }

    public class UnityPlayerActivity
    {
        /// <summary>The object the answers go to, and its method.</summary>
        public const string unityObjectName = "Main Camera";
        public const string unityMethodName = "connectSDKToUnity";

        /// <summary>The error codes of the refused requests.</summary>
        public const int ERROR_UNSUPPORTED = 1;
        public const int ERROR_UNPAID = 2;
        public const int ERROR_DOWNLOAD = 3;

        /// <summary>
        /// The downloads (main id 1) by sub id: the request's field that holds the URL, and the
        /// answer's field that takes what came back.
        /// </summary>
        private static readonly Dictionary<int, string[]> _g_downloads = new Dictionary<int, string[]>
        {
            { 5, new string[] { "phpUrlForLogin", "phpUrlForLoginConfig" } },
            { 6, new string[] { "url", "gameBeforeNotice" } },
            { 12, new string[] { "url", "gameGoodsConfig" } },
        };
        private static readonly HttpClient _g_http = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        private static int _g_iLastOrderId;

        private static bool _g_bPaid;

        /// <summary>Only a test's own call sets the pay answer to paid.</summary>
        public static void setPaid(bool _paid) { _g_bPaid = _paid; }

        public void connectUnityToSDK(string _json)
        {
            JsonNode request = JsonNode.Parse(_json);
            int mainId = (int)request["mainId"];
            int subId = (int)request["subId"];
            int callback = (int)request["callback"];
            string data = (string)request["data"];

            int errorcode = ERROR_UNSUPPORTED;
            JsonObject answer = new JsonObject();
            string language = string.IsNullOrEmpty(CultureInfo.CurrentUICulture.Name) ? "en-US" : CultureInfo.CurrentUICulture.Name;
            if (1 == mainId && 1 == subId)
            {
                // Permissions granted, with the device language.
                errorcode = 0;
                answer["language"] = language;
            }
            else if (1 == mainId && 4 == subId)
            {
                // The device's configuration, as far as this machine tells it.
                errorcode = 0;
                answer["osVersion"] = Environment.OSVersion.VersionString;
                answer["deviceResolution"] = Screen.width + "x" + Screen.height;
                answer["language"] = language;
                answer["totalMemory"] = SystemInfo.systemMemorySize.ToString();
                answer["numCores"] = Environment.ProcessorCount;
            }
            else if (5 == mainId && 3 == subId)
            {
                // A single runtime permission: granted, for the id the game asked with.
                errorcode = 0;
                answer["callbackId"] = (int)JsonNode.Parse(data)["callbackId"];
            }
            else if (1 == mainId && _g_downloads.ContainsKey(subId))
            {
                // A download: answered when it has come back.
                _download(JsonNode.Parse(data).AsObject(), _g_downloads[subId], callback);
                return;
            }
            else if (3 == mainId && 7 == subId)
            {
                // The pay asks for a game order id first.
                errorcode = 0;
                answer["IsGetGameOrderId"] = 1;
            }
            else if (3 == mainId && 3 == subId)
            {
                // A new game order id.
                errorcode = 0;
                answer["orderId"] = DateTime.UtcNow.ToString("yyyyMMddHHmmss") + Interlocked.Increment(ref _g_iLastOrderId);
                answer["sdkValue"] = string.Empty;
            }
            else if (3 == mainId && (2 == subId || 6 == subId))
            {
                // Buying goods and checking a pay.
                errorcode = _g_bPaid ? 0 : ERROR_UNPAID;
            }
            _reply(callback, errorcode, answer);
        }

        /// <summary>
        /// Fetches the URL in the request's field _fields[0], the request's other values as query
        /// parameters, and answers with the body in the field _fields[1], or refuses on an error.
        /// </summary>
        private static void _download(JsonObject _request, string[] _fields, int _callback)
        {
            StringBuilder url = new StringBuilder((string)_request[_fields[0]]);
            char separator = '?';
            foreach (KeyValuePair<string, JsonNode> field in _request)
            {
                if (field.Key != _fields[0])
                {
                    url.Append(separator).Append(field.Key).Append('=').Append(Uri.EscapeDataString(null == field.Value ? string.Empty : field.Value.ToString()));
                    separator = '&';
                }
            }
            Task.Run(async () =>
            {
                int errorcode = ERROR_DOWNLOAD;
                JsonObject answer = new JsonObject();
                try
                {
                    HttpResponseMessage response = await _g_http.GetAsync(url.ToString());
                    if (response.IsSuccessStatusCode)
                    {
                        answer[_fields[1]] = await response.Content.ReadAsStringAsync();
                        errorcode = 0;
                    }
                }
                catch (Exception)
                {
                    // No answer from there (or no such address): refused.
                }
                _reply(_callback, errorcode, answer);
            });
        }

        private static void _reply(int _callback, int _errorcode, JsonObject _answer)
        {
            // A request with no callback wants no answer.
            if (0 == _callback)
            {
                return;
            }
            JsonObject reply = new JsonObject();
            reply["errorcode"] = _errorcode;
            reply["callback"] = _callback;
            reply["data"] = _answer.ToJsonString();
            UnityPlayerMessages.post(unityObjectName, unityMethodName, reply.ToJsonString());
        }
    }

    /// <summary>
    /// Hands the activity's messages to the game on the next frame, as UnitySendMessage does.
    /// </summary>
    public class UnityPlayerMessages : MonoBehaviour
    {
        private static UnityPlayerMessages _g_pump;
        private readonly List<string[]> _m_lMessages = new List<string[]>();

        /// <summary>
        /// The first message comes from the game's frame (the permissions' answer); later ones may
        /// come from a download's thread.
        /// </summary>
        public static void post(string _objName, string _method, string _param)
        {
            if (null == _g_pump)
            {
                GameObject go = new GameObject("UnityPlayerMessages");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _g_pump = go.AddComponent<UnityPlayerMessages>();
            }
            lock (_g_pump._m_lMessages)
            {
                _g_pump._m_lMessages.Add(new string[] { _objName, _method, _param });
            }
        }

        void Update()
        {
            string[][] messages;
            lock (_m_lMessages)
            {
                messages = _m_lMessages.ToArray();
                _m_lMessages.Clear();
            }
            foreach (string[] message in messages)
            {
                GameObject target = GameObject.Find(message[0]);
                if (null != target)
                {
                    target.SendMessage(message[1], message[2]);
                }
            }
        }
    }
}
