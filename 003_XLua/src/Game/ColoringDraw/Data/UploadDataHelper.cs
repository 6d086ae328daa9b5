using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using TORVILOR;
using MainApp.Scripts.Common;
using UnityEngine;
#if UNITY_5_3_OR_NEWER
using UnityEngine.SceneManagement;
#endif

namespace Game.ColoringDraw.Data
{
    // 画图数据上传
    public class UploadDataHelper : MonoBehaviour
    {
        public static float ResentIntervals = 1.0f;

        private const string _baseTestUrl = "http://203.0.113.26:8090/doodle";
        private const string _baseUrl = "http://coloring.example/doodle205";

        // 图片上传地址
        private const string _imgUrl = "/client/img/upload";
        // 绘图日志上传
        private const string _drawUrl = "/client/log/color";
        // 安装日志上传
        private const string _installUrl = "/client/log/install";
        // 时间获取地址
        private const string _timeUrl = "/client/server/time";

        private static UploadDataHelper _instance = null;
        public enum UploadType
        {
            Image,
            DrawMessage,
            InstallMessage,
            Time
        };

        public const string _preBundleId = "com.example.";

        private Queue<SJson> qJson = new Queue<SJson>();
        private Queue<SForm> qForm = new Queue<SForm>();
        private struct SForm
        {
            public string url;
            public WWWForm form;
        }

        private struct SJson
        {
            public string url;
            public string jsonStr;
        }

        void Start()
        {
            UploadInstallMessage();
        }

        // 安装打点
        private void UploadInstallMessage()
        {
            InstallData data = new InstallData()
            {
                bundleId = GetBundleId(),
                platform = Application.platform.ToString(),
                channel = LBNative.Instance.GetChannelName(),
                deviceCode = LBNative.Instance.GetDeviceUID(),
                language = WJChannelUtils.GetLanguageByChannel().ToString().ToLower(),
                os = LBNative.Instance.GetDeviceOSFullname(),
                deviceType = SystemInfo.deviceType.ToString(),
                appVersion = Application.version,
                configVersion = GetConfVersion()
            };

            UploadMessage(GetUrl(UploadType.InstallMessage), data);
        }

        #region Function

        public static string GetConfVersion()
        {
            var configVersion = Application.version.Replace(".", "");
            configVersion +=
#if MANUAL_AB
                "1";
#else
                "0";
#endif
            if (WJChannelUtils.IsForceGetFreeItem())
            {
                if (LBNative.Instance.GetChannelName() == "TOUTIAO")
                {
                    configVersion = "1400";
                }
                Debug.Log("MT getConfVersion IsForceGetFreeItem version : " + configVersion);
            }
            return configVersion;
        }

        public static void Init()
        {

            if (!_instance)
            {
                _instance =
                    new GameObject("__Upload__Data__Helper__").
                        AddComponent<UploadDataHelper>();
                _instance.gameObject.AddComponent<KeyBoardEventsHandler>();

                DontDestroyOnLoad(_instance.gameObject);
            }
            Debug.Log("UploadDataHelper Init!");
        }

        public static UploadDataHelper GetInstance()
        {
            if (!_instance)
            {
                Init();
            }
            return _instance;
        }

        public static string GetBundleId()
        {
            return _preBundleId + SettingReader.ScriptableObject.GameName.ToLower();
        }

        public static string GetUrl(UploadType uploadType)
        {
            bool isDebug = Debug.isDebugBuild;
            string url;
            if (!isDebug || (isDebug && SettingReader.ScriptableObject.isUseProductionServerInDebug))
            {
                url = _baseUrl;
            }
            else
            {
                url = _baseTestUrl;
            }

            switch (uploadType)
            {
                case UploadType.Image:
                    url = url + _imgUrl;
                    break;
                case UploadType.DrawMessage:
                    url = url + _drawUrl;
                    break;
                case UploadType.InstallMessage:
                    url = url + _installUrl;
                    break;
                case UploadType.Time:
                    url = url + _timeUrl;
                    break;
            }

            return url;
        }

        public static void UploadMessage(string url, object value)
        {

            if (!_instance)
            {
                Debug.LogError("Update Data Helper Is Not Init!");
                return;
            }

            if (value is string)
            {
                var strValue = value.ToString();
                if (JsonSplit.IsJson(strValue))
                {
                    Hashtable headers = new Hashtable();
                    headers.Add("Content-Type", "application/json");
                    var postBytes = Encoding.UTF8.GetBytes(strValue);
                    Debug.Log("upload data = " + strValue);
                    _instance.StartCoroutine(Post(url, postBytes, headers));
                }
            }
            else if (JsonToString(value, out var jsonStr))
            {
                Hashtable headers = new Hashtable();
                headers.Add("Content-Type", "application/json");
                var postBytes = Encoding.UTF8.GetBytes(jsonStr);
                Debug.Log("upload data = " + jsonStr);
                _instance.StartCoroutine(Post(url, postBytes, headers));
            }
        }

        public static void UploadTexture(string patternCode, string themeCode, string endTime, Texture2D texture)
        {
            if (!_instance)
            {
                Debug.LogError("Update Data Helper Is Not Init!");
                return;
            }

            WWWForm form = new WWWForm();
            form.AddField("bundleId", GetBundleId());
            form.AddField("deviceCode", LBNative.Instance.GetDeviceUID());
            form.AddField("themeCode", themeCode);
            form.AddField("patternCode", patternCode);
            form.AddField("endTime", endTime);
            var bytes = texture.EncodeToPNG();
            form.AddBinaryData("file", bytes, texture.name + ".png");
            Debug.Log("upload data = {" + form + "}");
            _instance.StartCoroutine(Post(GetUrl(UploadType.Image), form));
        }

        public static void GetDateTime(Action<string> callback)
        {
            if (!_instance)
            {
                Debug.LogError("Update Data Helper Is Not Init!");
                return;
            }

            _instance.StartCoroutine(GetTime(GetUrl(UploadType.Time), callback));
        }

        static IEnumerator GetTime(string url, Action<string> callback)
        {
            WWW w = new WWW(url);
            yield return w;

            if (string.IsNullOrEmpty(w.error))
            {
                Debug.Log("Post successed!" + url);

                TimeRequest req = new TimeRequest();

                if (StringToJson(w.text, ref req) && req.code == 200)
                {
                    callback(req.data);

                    Debug.Log("Get time successed:" + req.data);
                }
                else
                {
                    callback(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                    Debug.Log("Get time fail:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                }
            }
            else
            {
                Debug.Log("Post fail! " + url);
                callback(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                Debug.Log("Get time fail:" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            }

            Debug.Log(w.text);
            w.Dispose();
        }

        static string CreateGetData(string url, Dictionary<string, object> formData)
        {
            StringBuilder sb = new StringBuilder();

            if (formData != null && formData.Count > 0)
            {
                foreach (var kv in formData)
                {
                    sb.Append(kv.Key);
                    sb.Append("=");
                    sb.Append(kv.Value);
                    sb.Append("&");
                }
            }

            if (url.IndexOf("?") == -1)
            {
                url += "?";
            }
            else
            {
                url += "&";
            }

            url += sb.ToString().TrimEnd('&');

            return url;
        }

        static IEnumerator Get(string getData)
        {
            WWW w = new WWW(getData);
            yield return w;

            if (string.IsNullOrEmpty(w.error))
            {
                Debug.Log("Post successed!");
            }
            else
            {
                Debug.Log("Post fail!");
            }

            Debug.Log(w.text);
            w.Dispose();
        }

        static IEnumerator Post(string url, WWWForm form)
        {
            WWW w = new WWW(url, form);
            yield return w;

            if (string.IsNullOrEmpty(w.error))
            {
                Debug.Log("Post successed! " + url);
            }
            else
            {
                Debug.Log("Post fail! " + url);
            }

            Debug.Log(w.text);
            w.Dispose();
        }

        static IEnumerator Post(string url, byte[] bytes, Hashtable headers)
        {
            WWW w = new WWW(url, bytes, headers);
            yield return w;

            if (string.IsNullOrEmpty(w.error))
            {
                Debug.Log("Post successed! " + url);
            }
            else
            {
                Debug.Log("Post fail! " + url);
            }

            Debug.Log(w.text);
            w.Dispose();
        }

        private static bool JsonToString(object json, out string str)
        {
            str = null;
            try
            {
                str = SimpleJson.SimpleJson.SerializeObject(json);
                return true;
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.Message);
            }
            return false;
        }

        private static bool StringToJson<T>(string str, ref T json)
        {

            try
            {
                json = SimpleJson.SimpleJson.DeserializeObject<T>(str);
                return true;
            }
            catch (Exception ex)
            {
                Debug.LogError(ex.Message);
            }

            return false;
        }

        private void AddJsonToQueue(string url, string json)
        {
            qJson.Enqueue(new SJson()
            {
                url = url,
                jsonStr = json
            });
        }

        private void AddFormToQueue(string url, WWWForm form)
        {
            qForm.Enqueue(new SForm()
            {
                url = url,
                form = form
            });
        }

        IEnumerator DOResent()
        {
            while (true)
            {
                if ((qJson.Count > 0) && (Application.internetReachability != NetworkReachability.NotReachable))
                {
                    var temp = qJson.Dequeue();
                    UploadMessage(temp.url, temp.jsonStr);
                }

                yield return new WaitForSeconds(ResentIntervals);
            }
        }

        #endregion
    }
}
