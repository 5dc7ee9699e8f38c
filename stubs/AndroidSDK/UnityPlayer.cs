// Stand-in for the game's native Android activity (com.unity3d.player.UnityPlayer.currentActivity)
// and the platform SDK behind it: permissions, device language, sign-in, pay, ads and statistics,
// local push. The engine's AndroidJavaClass finds this class by its Java name. The activity reads
// each request the game sends ({"mainId","subId","callback","data"}) and answers as the native side
// does, on the next frame, with the JSON {"errorcode","callback","data"} sent to the method
// connectSDKToUnity of the main camera object that carries the game's WCGUnitySDKAccess:
// permissions are granted, with the device's language; the device configuration is this machine's;
// pay is always unpaid (only a test may call setPaid); there is no sign-in service here, so a login
// is refused, as is every other request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Nodes;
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
            else if (3 == mainId && (2 == subId || 6 == subId))
            {
                // Buying goods and checking a pay.
                errorcode = _g_bPaid ? 0 : ERROR_UNPAID;
            }

            // A request with no callback wants no answer.
            if (0 == callback)
            {
                return;
            }
            JsonObject reply = new JsonObject();
            reply["errorcode"] = errorcode;
            reply["callback"] = callback;
            reply["data"] = answer.ToJsonString();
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

        public static void post(string _objName, string _method, string _param)
        {
            if (null == _g_pump)
            {
                GameObject go = new GameObject("UnityPlayerMessages");
                UnityEngine.Object.DontDestroyOnLoad(go);
                _g_pump = go.AddComponent<UnityPlayerMessages>();
            }
            _g_pump._m_lMessages.Add(new string[] { _objName, _method, _param });
        }

        void Update()
        {
            string[][] messages = _m_lMessages.ToArray();
            _m_lMessages.Clear();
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
