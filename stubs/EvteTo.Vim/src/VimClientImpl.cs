// Stand-in for the maker's VI API binding: the client, talking to the in-memory VI server stand-in (VimService) instead of a socket.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Xml;

namespace EvteTo.Vim
{
   public class VimClientImpl : VimClient
   {
      internal global::EvteTo.Vim.VimService Server { get; private set; }
      internal string SessionKey { get; private set; }

      public VimVersion Version
      {
         get
         {
            var v = System.Version.Parse(ServiceContent.About.ApiVersion);
            return Enum.Parse<VimVersion>($"VIM_{v.Major}_{v.Minor}_0");
         }
      }

      public object VimService => Server;
      public ServiceContent ServiceContent { get; private set; }
      public string ServiceUrl { get; set; }
      /// <summary>
      /// This stub only stores the proxy, timeout, user agent and certificate settings and never
      /// reads them, since it opens no connection; the binding applies them to its web requests.
      /// </summary>
      public bool UseSystemProxy { get; set; }
      public int ServiceTimeout { get; set; } = 100000;
      public string SessionSecret { get => SessionKey; set => SessionKey = value; }
      public string UserAgent { get; set; }
      public Action<X509Certificate2> CertificateValidationHandler { get; set; }
      public bool IgnoreServerCertificateErrors { get; set; }

      public ServiceContent Connect() => Connect(ServiceUrl);

      /// <summary>Any host name (and port) reaches a stand-in server of that name, seeded from inventory.json.</summary>
      public ServiceContent Connect(string serviceUrl)
      {
         ServiceUrl = serviceUrl;
         Server = global::EvteTo.Vim.VimService.Get(new Uri(serviceUrl).Authority);
         return ServiceContent = Server.Content;
      }

      public ServiceContent Connect(string server, CommunicationProtocol? protocol, ushort? port)
      {
         var scheme = (protocol ?? CommunicationProtocol.https).ToString();
         return Connect($"{scheme}://{server}:{port ?? (ushort)(scheme == "https" ? 443 : 80)}/sdk");
      }

      public UserSession Login(string username, string password) => Session(Server.Login(username, password));

      public UserSession Login(string serviceUrl, string username, string password)
      {
         Connect(serviceUrl);
         return Login(username, password);
      }

      /// <summary>The stand-in takes the token's subject name (its NameID) as the user.</summary>
      public UserSession LoginByBearerToken(XmlElement token) => Session(Server.LoginByToken(token));

      /// <summary>
      /// This stub ignores the key and logs in the same way as with a bearer token, while a
      /// holder-of-key login proves possession by signing with that key.
      /// </summary>
      public UserSession LoginByHolderOfKeyToken(XmlElement token, AsymmetricAlgorithm key) => Session(Server.LoginByToken(token));

      public void Logout()
      {
         Server?.Logout(SessionKey);
         SessionKey = null;
      }

      public UserSession ConnectToSession(string serviceUrl, string soapSessionId)
      {
         Connect(serviceUrl);
         return Session(Server.FindSession(soapSessionId));
      }

      public EntityViewBase FindEntityView(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter, string[] properties)
      {
         return FindEntityViews(viewType, beginEntity, filter, properties)?.FirstOrDefault();
      }

      /// <summary>Returns null when nothing matches, as the binding does.</summary>
      public List<EntityViewBase> FindEntityViews(Type viewType, ManagedObjectReference beginEntity, NameValueCollection filter, string[] properties)
      {
         var list = global::EvteTo.Vim.VimService.Of(this).Find(viewType, beginEntity, filter).Select(m => (EntityViewBase)GetView(m, properties)).ToList();
         return list.Count == 0 ? null : list;
      }

      public List<ViewBase> GetViews(IEnumerable<ManagedObjectReference> moRefs, params string[] properties) => moRefs.Select(m => GetView(m, properties)).ToList();

      public List<ViewBase> GetViews(ObjectContent[] objectContent, string[] properties) => GetViews(objectContent.Select(o => o.Obj), properties);

      public List<ViewBase> GetViewsByMorefs(IEnumerable<ManagedObjectReference> moRefs, params string[] properties) => GetViews(moRefs, properties);

      public ViewBase GetView(ManagedObjectReference moRef, string[] properties = null)
      {
         var view = (ViewBase)Activator.CreateInstance(global::EvteTo.Vim.VimService.Of(this).TypeOf(moRef), this, moRef);
         view.UpdateViewData(properties);
         return view;
      }

      public void Disconnect()
      {
         Logout();
         Server = null;
      }

      public void SaveSession(string fileName) => File.WriteAllLines(fileName, new[] { ServiceUrl, SessionKey });

      public void LoadSession(string fileName)
      {
         var lines = File.ReadAllLines(fileName);
         ConnectToSession(lines[0], lines[1]);
      }

      public bool IsVimVersionOrHigher(VimVersion version) => Version >= version;

      /// <summary>Tasks of the stand-in finish at once: returns the result, or throws the task's fault.</summary>
      public object WaitForTask(ManagedObjectReference taskReference)
      {
         var info = ((Task)GetView(taskReference, null)).Info;
         if (info.State == TaskInfoState.error)
         {
            throw new VimException(info.Error.LocalizedMessage, info.Error.Fault);
         }
         return info.Result;
      }

      private UserSession Session(UserSession session)
      {
         SessionKey = session.Key;
         return session;
      }
   }
}
