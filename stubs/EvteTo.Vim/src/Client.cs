// Stand-in for the maker's VI API binding: the client interface the callers use.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace EvteTo.Vim
{
   public enum CommunicationProtocol { http, https }

   public interface VimClient
   {
      VimVersion Version { get; }
      object VimService { get; }
      ServiceContent ServiceContent { get; }
      string ServiceUrl { get; set; }
      bool UseSystemProxy { get; set; }
      int ServiceTimeout { get; set; }
      string SessionSecret { get; set; }
      string UserAgent { get; set; }
      Action<X509Certificate2> CertificateValidationHandler { get; set; }
      bool IgnoreServerCertificateErrors { get; set; }
      ServiceContent Connect();
      ServiceContent Connect(string serviceUrl);
      ServiceContent Connect(string server, CommunicationProtocol? protocol, ushort? port);
      UserSession Login(string username, string password);
      UserSession Login(string serviceUrl, string username, string password);
      UserSession LoginByBearerToken(XmlElement token);
      UserSession LoginByHolderOfKeyToken(XmlElement token, AsymmetricAlgorithm key);
      void Logout();
      UserSession ConnectToSession(string serviceUrl, string soapSessionId);
      EntityViewBase FindEntityView(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter, string[] properties);
      List<EntityViewBase> FindEntityViews(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter, string[] properties);
      List<ViewBase> GetViews(IEnumerable<ManagedObjectReference> moRefs, params string[] properties);
      List<ViewBase> GetViews(ObjectContent[] objectContent, string[] properties);
      List<ViewBase> GetViewsByMorefs(IEnumerable<ManagedObjectReference> moRefs, params string[] properties);
      ViewBase GetView(ManagedObjectReference moRef, string[] properties = null);
      void Disconnect();
      void SaveSession(string fileName);
      void LoadSession(string fileName);
      bool IsVimVersionOrHigher(VimVersion version);
      object WaitForTask(ManagedObjectReference taskReference);
   }
}
