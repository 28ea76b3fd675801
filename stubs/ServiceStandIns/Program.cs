// Stands in for the till's devices and online services as one HTTP program on 127.0.0.1: starts the listener and routes each request to the file of its service.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ServiceStandIns
{
    /// <summary>
    /// One request as the handlers see it: the path without its base, the query and the body.
    /// </summary>
    class Request
    {
        public string Method, Path, Body;
        public NameValueCollection Query;
        public Match Match;
        public JToken Json => string.IsNullOrWhiteSpace(Body) ? new JObject() : JToken.Parse(Body);
    }

    /// <summary>
    /// An answer: the HTTP status and a body written as JSON, or as plain text when it is a string.
    /// </summary>
    class Reply
    {
        public int Status = 200;
        public object Body;
        public Reply(object body, int status = 200) { Body = body; Status = status; }
    }

    static class Program
    {
        /// <summary>
        /// Routes match the end of the path, so a client whose base address carries a prefix
        /// (v1.1/, pos/api/v2 ...) still reaches them.
        /// </summary>
        static readonly List<(string Method, Regex Path, Func<Request, Reply> Handler)> routes = new List<(string, Regex, Func<Request, Reply>)>();

        public static string BaseUrl;

        public static void Map(string method, string pattern, Func<Request, Reply> handler)
        {
            routes.Add((method, new Regex("(^|/)" + pattern + "$", RegexOptions.IgnoreCase), handler));
        }

        static void Main(string[] args)
        {
            int port = 8085;
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--port") port = int.Parse(args[i + 1]);
            BaseUrl = $"http://127.0.0.1:{port}/";

            FiscalModule.Register();
            FiscalDrive.Register();
            Click.Register();
            Uzum.Register();
            Dmed.Register();
            BackOffice.Register();
            Uds.Register();
            Mxik.Register();

            var listener = new HttpListener();
            listener.Prefixes.Add(BaseUrl);
            listener.Start();
            Console.WriteLine("Service stand-ins listen on " + BaseUrl);

            // One request at a time, so the in-memory state needs no locks.
            while (true)
            {
                var context = listener.GetContext();
                try
                {
                    Reply reply;
                    try
                    {
                        reply = Handle(context.Request);
                    }
                    catch (Exception ex)
                    {
                        reply = new Reply(new { message = ex.Message }, 400);
                    }
                    Write(context.Response, reply);
                }
                catch (Exception ex)
                {
                    // A client gone, or a request the listener already answered itself.
                    Console.WriteLine(ex.Message);
                }
            }
        }

        static Reply Handle(HttpListenerRequest http)
        {
            var request = new Request
            {
                Method = http.HttpMethod,
                Path = Regex.Replace(http.Url.AbsolutePath, "/+", "/").TrimEnd('/'),
                Query = http.QueryString,
                Body = new StreamReader(http.InputStream, Encoding.UTF8).ReadToEnd()
            };
            Console.WriteLine($"{request.Method} {http.Url.PathAndQuery} {request.Body}");
            foreach (var route in routes)
            {
                var match = route.Path.Match(request.Path);
                if (match.Success && route.Method == request.Method)
                {
                    request.Match = match;
                    return route.Handler(request);
                }
            }
            return new Reply(new { message = "Not found: " + request.Method + " " + request.Path }, 404);
        }

        static void Write(HttpListenerResponse response, Reply reply)
        {
            var text = reply.Body as string ?? JsonConvert.SerializeObject(reply.Body);
            var bytes = Encoding.UTF8.GetBytes(text ?? "");
            response.StatusCode = reply.Status;
            response.ContentType = reply.Body is string ? "text/plain; charset=utf-8" : "application/json; charset=utf-8";
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.Close();
        }
    }
}
