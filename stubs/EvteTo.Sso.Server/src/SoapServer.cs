// Stand-in for the SSO servers: a small SOAP 1.1 server over HTTPS on 127.0.0.1, with a self-signed certificate
// made in memory. Subclasses compute each answer from their in-memory state.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;
using System.Xml;

namespace EvteTo.Sso.Server
{
   public abstract class SoapServer
   {
      private const string Soap = "http://schemas.xmlsoap.org/soap/envelope/";
      private static readonly Lazy<X509Certificate2> Certificate = new Lazy<X509Certificate2>( CreateCertificate );
      private TcpListener _listener;

      public Uri Uri { get; private set; }

      /// <summary>Computes the body of the answer to a SOAP request; throws a SoapFault to refuse it.</summary>
      protected virtual string Answer( XmlDocument request, XmlNamespaceManager ns ) => throw new NotSupportedException();

      /// <summary>Answers a request that came with a Cookie header (null if none); a cookie set here is sent back with Set-Cookie.</summary>
      protected virtual string Answer( XmlDocument request, XmlNamespaceManager ns, ref string cookie ) => Answer( request, ns );

      protected void Open( int port, string path )
      {
         _listener = new TcpListener( IPAddress.Loopback, port );
         _listener.Start();
         Uri = new Uri( $"https://127.0.0.1:{( (IPEndPoint)_listener.LocalEndpoint ).Port}{path}" );
         Task.Run( AcceptAsync );
      }

      protected void Close() => _listener.Stop();

      /// <summary>Reads the seed file (sso-seed.xml beside this assembly by default).</summary>
      protected static XmlDocument LoadSeed( string seedFile )
      {
         var seed = new XmlDocument();
         seed.Load( seedFile ?? Path.Combine( Path.GetDirectoryName( typeof( SoapServer ).Assembly.Location ), "sso-seed.xml" ) );
         return seed;
      }

      private async Task AcceptAsync()
      {
         while ( true )
         {
            TcpClient client;
            try { client = await _listener.AcceptTcpClientAsync(); }
            catch ( Exception ) { return; }
            _ = Task.Run( () => Serve( client ) );
         }
      }

      private void Serve( TcpClient client )
      {
         using ( client )
         using ( var stream = new SslStream( client.GetStream() ) )
         {
            try
            {
               stream.AuthenticateAsServer( Certificate.Value );
               string head;
               while ( ( head = ReadHead( stream ) ) != null )
               {
                  var length = 0;
                  string cookie = null;
                  foreach ( var line in head.Split( "\r\n" ) )
                  {
                     if ( line.StartsWith( "Content-Length:", StringComparison.OrdinalIgnoreCase ) ) { length = int.Parse( line.Substring( 15 ).Trim() ); }
                     if ( line.StartsWith( "Cookie:", StringComparison.OrdinalIgnoreCase ) ) { cookie = line.Substring( 7 ).Trim(); }
                  }
                  var sentCookie = cookie;
                  var body = new byte[length];
                  stream.ReadExactly( body );
                  var status = "200 OK";
                  string answer;
                  try
                  {
                     var request = new XmlDocument { PreserveWhitespace = true };
                     request.LoadXml( Encoding.UTF8.GetString( body ) );
                     var ns = new XmlNamespaceManager( request.NameTable );
                     ns.AddNamespace( "s", Soap );
                     answer = Answer( request, ns, ref cookie );
                  }
                  catch ( Exception e )
                  {
                     status = "500 Internal Server Error";
                     var fault = e as SoapFault ?? new SoapFault( "s:Server", "", e.Message );
                     var codeNamespace = string.IsNullOrEmpty( fault.CodeNamespace ) ? "" : $" xmlns:f=\"{fault.CodeNamespace}\"";
                     answer = $"<s:Fault><faultcode{codeNamespace}>{fault.Code}</faultcode><faultstring>{SecurityElement.Escape( fault.Message )}</faultstring>{fault.Detail}</s:Fault>";
                  }
                  var reply = Encoding.UTF8.GetBytes( $"<s:Envelope xmlns:s=\"{Soap}\"><s:Body>{answer}</s:Body></s:Envelope>" );
                  var setCookie = cookie != sentCookie ? $"Set-Cookie: {cookie}; Path=/\r\n" : "";
                  stream.Write( Encoding.ASCII.GetBytes( $"HTTP/1.1 {status}\r\n{setCookie}Content-Type: text/xml; charset=utf-8\r\nContent-Length: {reply.Length}\r\n\r\n" ) );
                  stream.Write( reply );
               }
            }
            catch ( IOException ) { }
            catch ( AuthenticationException ) { }
         }
      }

      private static string ReadHead( Stream stream )
      {
         var head = new List<byte>();
         while ( head.Count < 4 || head[^1] != '\n' || head[^2] != '\r' || head[^3] != '\n' || head[^4] != '\r' )
         {
            var b = stream.ReadByte();
            if ( b < 0 ) { return null; }
            head.Add( (byte)b );
         }
         return Encoding.ASCII.GetString( head.ToArray() );
      }

      private static X509Certificate2 CreateCertificate()
      {
         using var key = RSA.Create( 2048 );
         var request = new CertificateRequest( "CN=127.0.0.1", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1 );
         var names = new SubjectAlternativeNameBuilder();
         names.AddIpAddress( IPAddress.Loopback );
         names.AddDnsName( "localhost" );
         request.CertificateExtensions.Add( names.Build() );
         using var certificate = request.CreateSelfSigned( DateTimeOffset.UtcNow.AddDays( -1 ), DateTimeOffset.UtcNow.AddYears( 1 ) );
         return X509CertificateLoader.LoadPkcs12( certificate.Export( X509ContentType.Pfx ), null );
      }
   }

   /// <summary>A SOAP server of which one of a kind runs at a time.</summary>
   public abstract class SoapServer<T> : SoapServer where T : SoapServer<T>
   {
      private static T _current;

      /// <summary>The running stand-in of this kind, or null.</summary>
      public static T Current => _current;

      public static void Stop()
      {
         _current?.Close();
         _current = null;
      }

      /// <summary>Opens the server on 127.0.0.1 (port 0 picks a free one) in place of the running one, and returns its address.</summary>
      protected static Uri Start( T server, int port, string path )
      {
         Stop();
         server.Open( port, path );
         _current = server;
         return server.Uri;
      }
   }

   /// <summary>A SOAP fault the stand-in answers; Code is prefixed "f:" for CodeNamespace, or "s:" for SOAP's own.</summary>
   public class SoapFault : Exception
   {
      public SoapFault( string code, string codeNamespace, string message, string detail = null ) : base( message )
      {
         Code = code;
         CodeNamespace = codeNamespace;
         Detail = detail;
      }

      public string Code { get; }
      public string CodeNamespace { get; }
      public string Detail { get; }
   }
}
