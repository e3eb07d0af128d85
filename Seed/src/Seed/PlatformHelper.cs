// Stand-in for the device's native SDK bridge (platform sign-in, payment, push token, ad and
// analytics SDKs). This machine has no SDK, so every call answers as a device without one: the
// sign-in and the platform's friends list go over HTTP to the sign-in server, nothing is ever paid, the ad and analytics calls
// are accepted and do nothing.
using System.Collections;
using System.Collections.Generic;
using Boomlagoon.JSON;
using UnityEngine;

namespace Seed
{
    class PlatformHelper
    {
        public delegate void PlatformCallBack(JSONObject obj);

        private static Dictionary<PLATFORM_CALLBACK_FUN, PlatformCallBack> callBacks = new Dictionary<PLATFORM_CALLBACK_FUN, PlatformCallBack>();

        public static void RegisterFunc(PLATFORM_CALLBACK_FUN fun, PlatformCallBack callBack)
        {
            callBacks[fun] = callBack;
        }

        /// <summary>
        /// The SDK's answer: runs the callback registered for fun. A test may answer with it as a
        /// device with an SDK would (a payment, say).
        /// </summary>
        public static void Answer(PLATFORM_CALLBACK_FUN fun, JSONObject obj)
        {
            PlatformCallBack callBack;
            if (callBacks.TryGetValue(fun, out callBack))
            {
                callBack(obj);
            }
        }

        public static bool IsSDK()
        {
            return false;
        }

        public static void call(string name)
        {
            call(name, null);
        }

        /// <summary>
        /// "login" fails at once, there being no SDK to sign in with; "friends" is answered from
        /// the sign-in server; "exitgame" quits; any other call is accepted and gets no answer.
        /// </summary>
        public static void call(string name, JSONObject param)
        {
            Debuger.Log("platform call " + name + (param == null ? string.Empty : " " + param));
            if (name == "login")
            {
                Answer(PLATFORM_CALLBACK_FUN.LOGINFAILED, null);
            }
            else if (name == "friends")
            {
                Main.Instance.StartCoroutine(Friends());
            }
            else if (name == "exitgame")
            {
                Application.Quit();
            }
        }

        static IEnumerator Friends()
        {
            WWW www = new WWW("http://" + SysDef.GAME_SERVER_IP + ":" + SysDef.GAME_SERVER_IP_PORT + "/platform/Friends");
            yield return www;
            Answer(PLATFORM_CALLBACK_FUN.FRIENDS, string.IsNullOrEmpty(www.error) ? SeedJsonTool.ReaderJsonData(www.text) : null);
        }

        public static string Getdeviceinfo()
        {
            return SystemInfo.deviceUniqueIdentifier;
        }

        public static string getPersisitentDataPath()
        {
            return System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData);
        }

        /// <summary>
        /// No payment SDK: the order stays unpaid and no callback comes.
        /// </summary>
        public static void PayByRechargeInfo(string orderId, s_recharge_info.s_recharge_info_data data, int vcamount, string sign)
        {
            Debuger.Log("no payment SDK, order " + orderId + " stays unpaid");
        }

        public static void ApplePayResponse(int orderId, bool result)
        {
        }

        public static void KoreaPayResponse(string orderId, bool result)
        {
        }

        public static void RequestInfoFromChannel()
        {
        }

        public static void EnterServer()
        {
        }

        public static void SetExtData(string type)
        {
        }

        public static void SendTJPlacement(string placement)
        {
        }

        public static void SendTapjoyEvent(string category, string name, string parameter1, string parameter2, Dictionary<string, long> values = null)
        {
        }

        public static void SetCohortVariable(int index, string value)
        {
        }
    }
}
