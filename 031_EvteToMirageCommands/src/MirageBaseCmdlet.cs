/*
 * Base class for the Mirage cmdlets. The default target list holds only the connection manager's
 * current connection, validated before use. DoWork casts the connection it receives to
 * MirageServer, validates it again, and hands it to the derived class's DoWorkImpl. No tasks are
 * returned.
 */
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using System.Management.Automation;
using EvteTo.Mirage.Types;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using System.Collections.Generic;
using EvteTo.Mirage.Interop;

namespace EvteTo.Mirage.Commands
{
   public abstract class MirageBaseCmdlet : BaseCmdlet
   {
      protected abstract void DoWorkImpl(MirageServer mirageServer);

      protected override List<VIConnection> TryGetDefaultConnectionList()
      {
         List<VIConnection> connections = new List<VIConnection>();

         // Validation runs before the add, so a missing or invalid current connection is rejected
         // here and not placed in the list.
         MirageServerConnectionUtils.ValidateConnection(MirageServerConnectionManager.Instance.CurrentConnection);

         connections.Add(MirageServerConnectionManager.Instance.CurrentConnection);

         return connections;
      }

      protected override List<TaskInterop> DoWork(VIConnection connection, List<VIObjectCoreInterop> moList)
      {
         // A direct cast, so a connection that is not a MirageServer throws an
         // InvalidCastException before validation.
         MirageServer mirageServer = (MirageServer)connection;
         MirageServerConnectionUtils.ValidateConnection(mirageServer);

         DoWorkImpl(mirageServer);

         return null; //always return null for async, as we don't have any tasks to return
      }

      protected override bool DisplayObsoleteWarnings
      {
         get
         {
            return true;
         }
      }

      /// <summary>
      /// Derived cmdlets call this with true so that a returned sequence is written one item at a
      /// time.
      /// </summary>
      protected virtual void WriteObject(object obj, bool enumerateCollection)
      {
         base.WriteObject(obj, true);
      }
   }
}
