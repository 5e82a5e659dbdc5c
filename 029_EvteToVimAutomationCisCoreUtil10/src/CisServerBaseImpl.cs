/*
 * Base class for a CIS server object that exposes a client's connection as read-only properties.
 * Uid and Id always come from the client's Uid. User and Port read the connection component on
 * every access and return null while it reports not connected. Equals, GetHashCode and the ==
 * operators all compare by Uid, so two server objects wrapping clients with the same connection id
 * count as equal.
 */
using EvteTo.VimAutomation.Cis.Core.Interop.V1;
using System;
using EvteTo.VimAutomation.Cis.Core.Impl.V1;
using System.Management.Automation;

namespace EvteTo.VimAutomation.Cis.Core.Util10
{
   public abstract class CisServerBaseImpl : CisObjectImpl
   {
      #region public properties

      private readonly CisClientBase _client;

      #endregion

      #region constructors

      /// <summary>
      /// client.Uid is read before the body runs, so a null client throws NullReferenceException
      /// here. The server string becomes the Name. The base keeps the Uid as it was at
      /// construction, while the Uid override reads it live.
      /// </summary>
      public CisServerBaseImpl(string server, CisClientBase client)
            : base(client.Uid, server)
      {
         _client = client;
      }

      #endregion

      #region properties

      public override string Uid
      {
         get
         {
            return _client.Uid;
         }
      }

      public string Id
      {
         get
         {
            return _client.Uid;
         }
      }

      public Uri ServiceUri
      {
         get
         {
            // A new Uri is built on each access, and a null or malformed ServiceUri string makes
            // the Uri constructor throw.
            return new Uri(_client.Components.ConnectionBase.ServiceUri);
         }
      }

      public string User
      {
         get
         {
            return _client.Components.ConnectionBase.IsConnected ?
                  _client.Components.ConnectionBase.User :
                  null;
         }
      }

      public bool IsConnected
      {
         get
         {
            return _client.Components.ConnectionBase.IsConnected;
         }
      }

      public PSObject CisResource
      {
         get { return null; }
      }

      public PSObject CisResourceState
      {
         get { return null; }
      }

      public int RefCount
      {
         get
         {
            return _client.RefCount;
         }
      }

      public int? Port
      {
         get
         {
            return _client.Components.ConnectionBase.IsConnected ?
                  _client.Components.ConnectionBase.Port :
                  (int?)null;
         }
      }

      #endregion

      #region Versioning members

      /// <summary>
      /// Hides the base conversion with a plain cast, so asking for a type this object does not
      /// implement throws InvalidCastException.
      /// </summary>
      public new T ConvertToVersion<T>()
      {
         object castedObject = this;
         return (T)castedObject;
      }

      public new bool IsConvertableTo(Type type)
      {
         return type.IsInstanceOfType(this);
      }

      #endregion

      #region Equality members

      public override bool Equals(object obj)
      {
         bool result = false;
         CisServerBaseImpl other = obj as CisServerBaseImpl;
         if ((object)other != null)
         {
            // Uses string ==, so the comparison is ordinal and case-sensitive.
            result = this.Uid == other.Uid;
         }
         return result;
      }

      public override int GetHashCode()
      {
         // The hash uses only Uid, which keeps it consistent with Equals.
         return this.Uid.GetHashCode();
      }

      public static bool operator ==(CisServerBaseImpl lhs, CisServerBaseImpl rhs)
      {
         bool result;
         // The casts to object keep these null checks from calling this operator recursively.
         if ((object)lhs == null && (object)rhs == null)
         {
            result = true;
         }
         else if ((object)lhs == null || (object)rhs == null)
         {
            result = false;
         }
         else
         {
            result = lhs.Equals(rhs);
         }
         return result;
      }

      public static bool operator !=(CisServerBaseImpl lhs, CisServerBaseImpl rhs)
      {
         return !(lhs == rhs);
      }

      #endregion
   }
}
