// Stand-in server: one HttpListener on localhost routing each request to a service's handler.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    /// <summary>What a handler is given: the path's query, the JSON body and the bearer token.</summary>
    public class Request
    {
        public Dictionary<string, string> Query { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public JToken Body { get; set; }
        public string Token { get; set; }
    }

    public class Reply
    {
        public HttpStatusCode Status { get; set; } = HttpStatusCode.OK;
        public object Body { get; set; }

        public static Reply Ok(object body) => new Reply { Body = body };
        public static Reply Error(HttpStatusCode status, Dictionary<string, string> errors) => new Reply { Status = status, Body = errors };
    }

    public class Server : IDisposable
    {
        public static readonly JsonSerializerSettings Json = new JsonSerializerSettings { Converters = { new StringEnumConverter() } };

        private readonly HttpListener listener = new HttpListener();
        private readonly Dictionary<string, Func<Request, Reply>> routes = new Dictionary<string, Func<Request, Reply>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Serves http://localhost:port/ with the services' data kept in dataDirectory.</summary>
        public Server(int port, string dataDirectory)
        {
            listener.Prefixes.Add($"http://localhost:{port}/");
            new SignInService(dataDirectory).Register(this);
            new ProcessStateService(dataDirectory).Register(this);
        }

        public void Route(string method, string path, Func<Request, Reply> handler) => routes[method + " " + path.TrimEnd('/')] = handler;

        public void Start()
        {
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        private void Listen()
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
                ThreadPool.QueueUserWorkItem(_ => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            Reply reply;
            try
            {
                var request = new Request();
                foreach (string name in context.Request.QueryString)
                    if (name != null)
                        request.Query[name] = context.Request.QueryString[name];
                using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                {
                    var text = reader.ReadToEnd();
                    request.Body = string.IsNullOrWhiteSpace(text) ? null : JToken.Parse(text);
                }
                var authorization = context.Request.Headers["Authorization"] ?? "";
                if (authorization.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase))
                    request.Token = authorization.Substring(7).Trim();
                // Repeated slashes, as when a base address ending in '/' is joined with "/name", count once.
                var key = context.Request.HttpMethod + " " + System.Text.RegularExpressions.Regex.Replace(context.Request.Url.AbsolutePath, "/+", "/").TrimEnd('/');
                reply = routes.TryGetValue(key, out var handler)
                    ? handler(request)
                    : Reply.Error(HttpStatusCode.NotFound, new Dictionary<string, string> { { "", "No such service: " + key } });
            }
            catch (Exception ex)
            {
                reply = Reply.Error(HttpStatusCode.BadRequest, new Dictionary<string, string> { { "", ex.Message } });
            }
            try
            {
                var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply.Body, Json));
                context.Response.StatusCode = (int)reply.Status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
            catch (Exception)
            {
                // The client went away; nothing to answer.
            }
        }

        public void Dispose() => listener.Close();

        /// <summary>Reads a list kept as a JSON file, starting from the seed file of the same name.</summary>
        public static List<T> Load<T>(string dataDirectory, string name)
        {
            var file = Path.Combine(dataDirectory, name);
            if (!File.Exists(file))
            {
                Directory.CreateDirectory(dataDirectory);
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", name), file);
            }
            return JsonConvert.DeserializeObject<List<T>>(File.ReadAllText(file), Json);
        }

        public static void Save<T>(string dataDirectory, string name, List<T> items) =>
            File.WriteAllText(Path.Combine(dataDirectory, name), JsonConvert.SerializeObject(items, Formatting.Indented, Json));
    }
}
