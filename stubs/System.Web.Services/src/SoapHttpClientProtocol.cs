// Stand-in for Microsoft's .NET Framework System.Web.Services: a SOAP 1.1 document/literal client over HTTP.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace System.Web.Services.Protocols
{
    public class SoapHttpClientProtocol : Component
    {
        private const string SoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";
        // Per client type: for each operation, its request and response serializers, all built in one pass.
        private static readonly ConcurrentDictionary<Type, Dictionary<string, (SoapDocumentMethodAttribute Method, XmlSerializer Request, XmlSerializer Response)>> Operations = new();

        public string Url { get; set; }
        public int Timeout { get; set; } = 100000;
        public CookieContainer CookieContainer { get; set; }

        /// <summary>
        /// Sets only Timeout, plus CookieContainer on HTTP requests, where the public class also
        /// applies its credentials, proxy, user agent and other connection settings here.
        /// </summary>
        protected virtual WebRequest GetWebRequest(Uri uri)
        {
            var request = WebRequest.Create(uri);
            request.Timeout = Timeout;
            if (request is HttpWebRequest http)
                http.CookieContainer = CookieContainer;
            return request;
        }

        /// <summary>A SOAP fault comes with an error status; its XML body is still the answer.</summary>
        protected virtual WebResponse GetWebResponse(WebRequest request)
        {
            try { return request.GetResponse(); }
            catch (WebException e) when (e.Response?.ContentType?.StartsWith("text/xml", StringComparison.OrdinalIgnoreCase) == true) { return e.Response; }
        }

        protected virtual WebResponse GetWebResponse(WebRequest request, IAsyncResult result)
        {
            return request.EndGetResponse(result);
        }

        protected object[] Invoke(string methodName, object[] parameters)
        {
            var operation = Operations.GetOrAdd(GetType(), Import)[methodName];
            var request = GetWebRequest(new Uri(Url));
            request.Method = "POST";
            request.ContentType = "text/xml; charset=utf-8";
            request.Headers["SOAPAction"] = "\"" + operation.Method.Action + "\"";
            using (var writer = XmlWriter.Create(request.GetRequestStream(), new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                // No SOAP Header is written, and the envelope is always SOAP 1.1, where the public
                // class writes the client's SoapHeader members and can also speak SOAP 1.2.
                writer.WriteStartElement("soap", "Envelope", SoapNamespace);
                writer.WriteAttributeString("xmlns", "xsi", null, XmlSchema.InstanceNamespace);
                writer.WriteAttributeString("xmlns", "xsd", null, XmlSchema.Namespace);
                writer.WriteStartElement("Body", SoapNamespace);
                operation.Request.Serialize(writer, parameters);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
            using (var response = GetWebResponse(request))
            using (var reader = XmlReader.Create(response.GetResponseStream(), new XmlReaderSettings { IgnoreWhitespace = true }))
            {
                reader.MoveToContent();
                reader.ReadStartElement("Envelope", SoapNamespace);
                // The response Header is skipped unread, where the public class reads it into the
                // client's SOAP header members.
                if (reader.IsStartElement("Header", SoapNamespace))
                    reader.Skip();
                reader.ReadStartElement("Body", SoapNamespace);
                if (reader.IsStartElement("Fault", SoapNamespace))
                    throw ReadFault((XmlElement)new XmlDocument().ReadNode(reader));
                return (object[])operation.Response.Deserialize(reader);
            }
        }

        private static SoapException ReadFault(XmlElement fault)
        {
            var code = fault["faultcode"]?.InnerText.Trim() ?? "";
            var colon = code.IndexOf(':');
            var codeName = colon < 0 ? new XmlQualifiedName(code) : new XmlQualifiedName(code.Substring(colon + 1), fault["faultcode"].GetNamespaceOfPrefix(code.Substring(0, colon)));
            return new SoapException(fault["faultstring"]?.InnerText, codeName, fault["faultactor"]?.InnerText, fault["detail"]);
        }

        /// <summary>Maps every operation of the client class: the wrapped request from the parameters, the wrapped response from the return value and out parameters.</summary>
        private static Dictionary<string, (SoapDocumentMethodAttribute, XmlSerializer, XmlSerializer)> Import(Type type)
        {
            var importer = new XmlReflectionImporter();
            var methods = type.GetMethods(BindingFlags.Public | BindingFlags.Instance)
                .Select(method => (Method: method, Soap: method.GetCustomAttribute<SoapDocumentMethodAttribute>()))
                .Where(m => m.Soap != null).ToList();
            var mappings = new List<XmlMapping>();
            foreach (var (method, soap) in methods)
            {
                var parameters = method.GetParameters();
                var request = parameters.Where(p => !p.IsOut).Select(p => Member(p.Name, p.ParameterType, p));
                var response = parameters.Where(p => p.ParameterType.IsByRef).Select(p => Member(p.Name, p.ParameterType, p));
                if (method.ReturnType != typeof(void))
                    response = response.Prepend(Member(method.Name + "Result", method.ReturnType, method.ReturnTypeCustomAttributes));
                mappings.Add(importer.ImportMembersMapping(soap.RequestElementName ?? method.Name, soap.RequestNamespace, request.ToArray(), soap.ParameterStyle != SoapParameterStyle.Bare));
                mappings.Add(importer.ImportMembersMapping(soap.ResponseElementName ?? method.Name + "Response", soap.ResponseNamespace, response.ToArray(), soap.ParameterStyle != SoapParameterStyle.Bare));
                mappings[^2].SetKey(method.Name + ":Request");
                mappings[^1].SetKey(method.Name + ":Response");
            }
            var serializers = XmlSerializer.FromMappings(mappings.ToArray());
            return methods.Select((m, i) => (m.Method.Name, (m.Soap, serializers[2 * i], serializers[2 * i + 1]))).ToDictionary(m => m.Item1, m => m.Item2);
        }

        private static XmlReflectionMember Member(string name, Type type, ICustomAttributeProvider attributes)
        {
            return new XmlReflectionMember { MemberName = name, MemberType = type.IsByRef ? type.GetElementType() : type, XmlAttributes = new XmlAttributes(attributes) };
        }

        protected IAsyncResult BeginInvoke(string methodName, object[] parameters, AsyncCallback callback, object asyncState)
        {
            var task = Task.Factory.StartNew(_ => Invoke(methodName, parameters), asyncState);
            if (callback != null)
                task.ContinueWith(t => callback(t));
            return task;
        }

        protected object[] EndInvoke(IAsyncResult asyncResult)
        {
            return ((Task<object[]>)asyncResult).GetAwaiter().GetResult();
        }

        /// <summary>Runs the call off the caller's thread and posts its outcome back to the caller's context.</summary>
        protected void InvokeAsync(string methodName, object[] parameters, SendOrPostCallback callback, object userState)
        {
            // Cancellation is never reported, and there is no CancelAsync as on the public class.
            var operation = AsyncOperationManager.CreateOperation(userState);
            Task.Run(() => Invoke(methodName, parameters)).ContinueWith(t =>
                operation.PostOperationCompleted(callback, new InvokeCompletedEventArgs(t.IsFaulted ? null : t.Result, t.Exception?.InnerException, false, userState)));
        }
    }

    public class InvokeCompletedEventArgs : AsyncCompletedEventArgs
    {
        internal InvokeCompletedEventArgs(object[] results, Exception error, bool cancelled, object userState) : base(error, cancelled, userState)
        {
            Results = results;
        }

        public object[] Results { get; }
    }

    /// <summary>A SOAP fault the server answered: its code, actor and detail element.</summary>
    public class SoapException : SystemException
    {
        /// <summary>
        /// Only this constructor and the Code, Actor and Detail properties exist, where the public
        /// class also has SubCode, Node, Role, Lang and more constructors.
        /// </summary>
        public SoapException(string message, XmlQualifiedName code, string actor, XmlNode detail) : base(message)
        {
            Code = code;
            Actor = actor;
            Detail = detail;
        }

        public XmlQualifiedName Code { get; }
        public string Actor { get; }
        public XmlNode Detail { get; }
    }
}
