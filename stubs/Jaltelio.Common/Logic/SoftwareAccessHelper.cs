// Stand-in for the maker's access-helper library: JSON requests to the local access service.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace Jaltelio.Common.Logic.SoftwareAccessHelper
{
    /// <summary>
    /// Functions a user can be granted; the service sends and reads them as names.
    /// </summary>
    public enum SoftwareFunctions
    {
        NONE,
        GENERAL_SETUP,
        GENERAL_ALARM,
        GENERAL_REGISTER_STORE,
        GENERAL_TEMP_METER,
        GENERAL_STREAM_QUALITY,
        GENERAL_FIRMWARE_UPDATE,
        GENERAL_LUT_UPDATE,
        GENERAL_LUT_MANAGEMENT,
        GENERAL_PRESSURE_LOG,
        GENERAL_PULS_CONFIG,
        LAA_PASSWORD,
        LAA_REGISTER_HISTORY,
        LAA_PARAMETERIZATION,
        LAA_PROCESS_PARAMETER,
        LAA_MAPPING_NA,
        DEV_LEGACY_TEST_APP,
        DEV_FILE_CONTROL,
        DEV_FILE_SPLIT,
        DEV_LOW_LEVEL_TOOLS
    }

    /// <summary>
    /// Login request body for a user name and password sign-in.
    /// </summary>
    public class UserLoginModel
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string Assembly { get; set; }
        public int MajorV { get; set; }
        public int MinorV { get; set; }
        public int BuildV { get; set; }
    }

    /// <summary>
    /// Headers a caller may set on a request.
    /// </summary>
    public class RequestHeaders
    {
        public string Authorization { get; set; }
    }

    /// <summary>
    /// Status, the body read as T on success, and the field errors the service sent otherwise.
    /// </summary>
    public class LocalWebResponse<T>
    {
        public HttpStatusCode HttpStatusCode { get; set; }
        public T Value { get; set; }
        public Dictionary<string, string> Errors { get; set; } = new Dictionary<string, string>();
    }

    public static class LocalWebRequest
    {
        public static LocalWebResponse<T> PostAsJson<T>(object body, string requestUri, Action<RequestHeaders> headers = null) =>
            Send<T>("POST", requestUri, body, headers);

        public static LocalWebResponse<T> PutAsJson<T>(object body, string requestUri, Action<RequestHeaders> headers = null) =>
            Send<T>("PUT", requestUri, body, headers);

        public static LocalWebResponse<T> GetAsJson<T>(string requestUri, IDictionary<string, string> query = null, Action<RequestHeaders> headers = null)
        {
            if (query != null && query.Count > 0)
                requestUri += (requestUri.Contains("?") ? "&" : "?") + string.Join("&", query.Select(q => Uri.EscapeDataString(q.Key) + "=" + Uri.EscapeDataString(q.Value)));
            return Send<T>("GET", requestUri, null, headers);
        }

        /// <summary>The body of a GET; a failed request throws, or gives null without throwOnError.</summary>
        public static string GetRequest(string requestUri, int? timeoutMs = null, Action<RequestHeaders> headers = null, bool throwOnError = true)
        {
            var text = GetRequest(requestUri, timeoutMs ?? 100000, out var code, headers);
            if ((int)code >= 200 && (int)code < 300)
                return text;
            if (throwOnError)
                throw new WebException($"GET {requestUri} answered {(int)code}: {text}");
            return null;
        }

        public static string GetRequest(string requestUri, int timeoutMs, out HttpStatusCode code, Action<RequestHeaders> headers = null)
        {
            var (status, text) = Exchange("GET", requestUri, null, timeoutMs, headers);
            code = status;
            return text;
        }

        public static Task<string> PostRequestAsync(string requestUri, object body, Action<RequestHeaders> headers = null) =>
            PostRequestAsync(requestUri, 100000, body, headers);

        public static Task<string> PostRequestAsync(string requestUri, int timeoutMs, object body, Action<RequestHeaders> headers)
        {
            int statusCode = 0;
            Exception exception = null;
            return PostRequestAsync(requestUri, ref statusCode, ref exception, timeoutMs, body, headers);
        }

        /// <summary>
        /// Posts the body (a string as it is, anything else as JSON) and hands back the status and
        /// any failure; the returned task holds the answer.
        /// </summary>
        public static Task<string> PostRequestAsync(string requestUri, ref int statusCode, ref Exception exception, int timeoutMs, object body, Action<RequestHeaders> headers)
        {
            try
            {
                var (status, text) = Exchange("POST", requestUri, body, timeoutMs, headers);
                statusCode = (int)status;
                return Task.FromResult(text);
            }
            catch (Exception ex)
            {
                exception = ex;
                return Task.FromException<string>(ex);
            }
        }

        private static LocalWebResponse<T> Send<T>(string method, string requestUri, object body, Action<RequestHeaders> headers)
        {
            var response = new LocalWebResponse<T>();
            try
            {
                var (status, text) = Exchange(method, requestUri, body, 100000, headers);
                response.HttpStatusCode = status;
                if ((int)status >= 200 && (int)status < 300)
                    response.Value = ReadValue<T>(text);
                else
                    response.Errors = ReadErrors(text);
            }
            catch (WebException ex)
            {
                // The service could not be reached: no status, the reason as the only error.
                response.Errors[string.Empty] = ex.Message;
            }
            return response;
        }

        /// <summary>
        /// Sends the request and returns the status and body, also of an error answer; throws
        /// only when no answer came.
        /// </summary>
        private static (HttpStatusCode, string) Exchange(string method, string requestUri, object body, int timeoutMs, Action<RequestHeaders> headers)
        {
            var request = (HttpWebRequest)WebRequest.Create(requestUri);
            request.Method = method;
            request.Timeout = timeoutMs;
            request.Accept = "application/json";
            var requestHeaders = new RequestHeaders();
            headers?.Invoke(requestHeaders);
            if (!string.IsNullOrWhiteSpace(requestHeaders.Authorization))
                request.Headers[HttpRequestHeader.Authorization] = requestHeaders.Authorization;
            try
            {
                if (body != null || method != "GET")
                {
                    var bytes = body == null ? new byte[0] : Encoding.UTF8.GetBytes(body as string ?? JsonConvert.SerializeObject(body));
                    request.ContentType = "application/json";
                    using (var stream = request.GetRequestStream())
                        stream.Write(bytes, 0, bytes.Length);
                }
                using (var webResponse = (HttpWebResponse)request.GetResponse())
                    return (webResponse.StatusCode, ReadBody(webResponse));
            }
            catch (WebException ex) when (ex.Response is HttpWebResponse errorResponse)
            {
                return (errorResponse.StatusCode, ReadBody(errorResponse));
            }
        }

        private static string ReadBody(HttpWebResponse webResponse)
        {
            using (var reader = new StreamReader(webResponse.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private static T ReadValue<T>(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<T>(text);
            }
            catch (JsonException) when (typeof(T) == typeof(string))
            {
                return (T)(object)text;
            }
        }

        /// <summary>
        /// Field errors come as a JSON object of key and message; any other body is one error.
        /// </summary>
        private static Dictionary<string, string> ReadErrors(string text)
        {
            try
            {
                return JsonConvert.DeserializeObject<Dictionary<string, string>>(text) ?? new Dictionary<string, string>();
            }
            catch (JsonException)
            {
                return new Dictionary<string, string> { { string.Empty, text } };
            }
        }
    }
}
