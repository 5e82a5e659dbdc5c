// Stand-in for the Mirage server: it answers the SOAP 1.1 operations of IMitService that the WCF
// client of EvteTo.Mirage.Types calls, on http://127.0.0.1:<port>/mirageapi/mitservice.svc, from
// state kept in memory (MitState). A session is the cookie that Login sets.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;
using System.Xml;
using System.Xml.Linq;
using evteto.mirage.mit.faults;

namespace EvteTo.Mirage.Server
{
   public static class MirageStandIn
   {
      public const string Path = "/mirageapi/mitservice.svc";
      private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
      private const string Mit = "evteto.mirage.mit";
      private const string SessionCookie = "MirageSession";
      private static HttpListener _listener;
      private static MitState _state;
      private static readonly HashSet<string> Sessions = new HashSet<string>();

      public static int Port { get; private set; }

      /// <summary>
      /// Starts the server on 127.0.0.1 (port 0 picks a free one) and returns its base URL, such as
      /// http://127.0.0.1:5443; Connect-MirageServer takes it with -Server http://127.0.0.1 -Port.
      /// seedPath null reads the seed.json built into this assembly.
      /// </summary>
      public static string Start(int port, string user, string password, string seedPath = null)
      {
         Stop();
         if (port == 0)
         {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
         }
         string seed;
         using (var stream = seedPath == null ? typeof(MirageStandIn).Assembly.GetManifestResourceStream("seed.json") : File.OpenRead(seedPath))
            seed = new StreamReader(stream).ReadToEnd();
         _state = new MitState(user, password, seed);
         lock (Sessions) Sessions.Clear();
         Port = port;
         _listener = new HttpListener();
         _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
         _listener.Start();
         var listener = _listener;
         new Thread(() => Serve(listener)) { IsBackground = true }.Start();
         return string.Format("http://127.0.0.1:{0}", port);
      }

      public static void Stop()
      {
         if (_listener == null) return;
         _listener.Close();
         _listener = null;
      }

      public static void Main(string[] args)
      {
         string Arg(string name, string fallback)
         {
            int i = Array.IndexOf(args, name);
            return i >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
         }
         var url = Start(int.Parse(Arg("--port", "0")), Arg("--user", "admin"), Arg("--password", "admin"), Arg("--seed", null));
         Console.WriteLine("Mirage stand-in listening on {0}{1}", url, Path);
         Thread.Sleep(Timeout.Infinite);
      }

      private static void Serve(HttpListener listener)
      {
         while (listener.IsListening)
         {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            ThreadPool.QueueUserWorkItem(_ => Handle(context));
         }
      }

      private static void Handle(HttpListenerContext context)
      {
         var response = context.Response;
         try
         {
            if (context.Request.HttpMethod != "POST" || context.Request.Url.AbsolutePath != Path)
            {
               response.StatusCode = 404;
               return;
            }
            var call = XDocument.Load(context.Request.InputStream).Root.Element(XName.Get("Body", Soap)).Elements().First();
            var operation = call.Name.LocalName;
            var method = typeof(IMitService).GetMethod(operation);
            var impl = typeof(MitState).GetMethod(operation);
            object result;
            try
            {
               if (method == null || impl == null)
                  throw new MitFault(new NotSupportedFault { Message = "Operation not supported: " + operation });
               var session = context.Request.Cookies[SessionCookie];
               lock (Sessions)
                  if (operation != "Login" && (session == null || !Sessions.Contains(session.Value)))
                     throw new MitFault(new NotAuthenticated { Message = "The session is not authenticated." });
               var args = method.GetParameters().Select(p =>
               {
                  var element = call.Element(XName.Get(p.Name, Mit));
                  return element == null ? null : new DataContractSerializer(p.ParameterType, p.Name, Mit).ReadObject(element.CreateReader());
               }).ToArray();
               lock (_state)
                  result = impl.Invoke(_state, args);
               lock (Sessions)
               {
                  if (operation == "Logout")
                     Sessions.Remove(session.Value);
                  if (operation == "Login")
                  {
                     var id = Guid.NewGuid().ToString("N");
                     Sessions.Add(id);
                     response.AppendHeader("Set-Cookie", SessionCookie + "=" + id + "; Path=/");
                  }
               }
            }
            catch (Exception e) when (e.InnerException is MitFault || e is MitFault)
            {
               var fault = (MitFault)(e as MitFault ?? e.InnerException);
               response.StatusCode = 500;
               Write(response, w =>
               {
                  w.WriteStartElement("s", "Fault", Soap);
                  w.WriteElementString("faultcode", "s:Client");
                  w.WriteElementString("faultstring", fault.Detail.Message);
                  w.WriteStartElement("detail");
                  var type = fault.Detail.GetType();
                  new DataContractSerializer(type, type.Name, type.Namespace).WriteObject(w, fault.Detail);
                  w.WriteEndElement();
                  w.WriteEndElement();
               });
               return;
            }
            Write(response, w =>
            {
               w.WriteStartElement(operation + "Response", Mit);
               if (method.ReturnType != typeof(void))
                  new DataContractSerializer(method.ReturnType, operation + "Result", Mit).WriteObject(w, result);
               w.WriteEndElement();
            });
         }
         catch (Exception e)
         {
            Console.Error.WriteLine(e);
            response.StatusCode = 500;
         }
         finally
         {
            response.Close();
         }
      }

      private static void Write(HttpListenerResponse response, Action<XmlWriter> body)
      {
         var buffer = new MemoryStream();
         using (var w = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false) }))
         {
            w.WriteStartElement("s", "Envelope", Soap);
            w.WriteStartElement("s", "Body", Soap);
            body(w);
            w.WriteEndElement();
            w.WriteEndElement();
         }
         response.ContentType = "text/xml; charset=utf-8";
         response.ContentLength64 = buffer.Length;
         response.OutputStream.Write(buffer.ToArray(), 0, (int)buffer.Length);
      }
   }

   /// <summary>
   /// A fault the server answers with, its detail typed as the contract declares.
   /// </summary>
   public class MitFault : Exception
   {
      public MitFault(MethodFault detail) : base(detail.Message)
      {
         Detail = detail;
      }

      public MethodFault Detail { get; private set; }
   }
}
