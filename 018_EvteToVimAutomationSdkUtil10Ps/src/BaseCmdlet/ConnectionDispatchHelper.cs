using System;
using System.Collections.Generic;
using System.Linq;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class ConnectionDispatchHelper
   {
      private readonly WriteNonTerminatingErrorDelegate _writeNonTerminatingErrorDelegate;
      private readonly Boolean _throwNotConnectedException;

      public ConnectionDispatchHelper(
         WriteNonTerminatingErrorDelegate writeNonTerminatingErrorDelegate,
         Boolean throwNotConnectedException)
      {
         _writeNonTerminatingErrorDelegate = writeNonTerminatingErrorDelegate;
         _throwNotConnectedException = throwNotConnectedException;
      }

      /// <summary>
      /// Dispatches a call to a VI service layer method with the Id and Uid cmdlet parameters
      /// replaced by a list of VIObject instances. The list of VIObjects is constructed to
      /// group VIObjects together per target connection service according to an intended list
      /// of VIConnections that are relevant for the method traget or the cmdlet parameters of
      /// the method.
      /// Example:
      /// An intended list of viconns = [1,2,3,4,8]
      /// Supplied with a list of vios = [4,3,16,20,30]
      /// The list of vios that each viconn should apply to = [[1,[]],[2,[]],[3,[3,16]],[4,[4,20,4]],[8,[]]]
      /// If a viconn don't have any vios in the list it should still be supplied as an empty list to the doWorkDelegate.
      /// Each Viconn service gets called using the doWorkDelegate.
      /// If there is any positional parameters they are added to each list of vios. 
      /// The method returns a list of vitasks created.
      /// </summary>
      /// <param name="doWorkDelegate">The doWorkDelegate.</param>
      /// <param name="uidDispatchHelper">The uidDispatchHelper.</param>
      /// <param name="connectionList">The list of intended list of VIConnections.</param>
      /// <param name="isConnectionListExplicit">Indicates whether the ConnectionList cmdlet parameter is specified.</param>
      /// <param name="moListFromCmdletParameter">The list of viobject from OnProcessRecord.</param>
      /// <param name="moListFromCmdletParameterName">The name of the viobject cmdlet parameter</param>
      /// <param name="isServerParameterObnOnly">True if "Server" parameter is onl;y available for object sets. False if server parameter is available in single object set and force parameter is available</param>
      /// <returns>List of vitasks created.</returns>
      public virtual IList<TaskInterop> DispatchObjects(
         DoWorkDelegate doWorkDelegate,
         UidDispatchHelper uidDispatchHelper,
         IList<VIConnection> connectionList,
         Boolean isConnectionListExplicit,
         IList<VIObjectCoreInterop> moListFromCmdletParameter,
         String moListFromCmdletParameterName,
         Boolean isServerParameterObnOnly)
      {
         var returnValue = new List<TaskInterop>();

         // initialize data structures 
         Dictionary<String, List<String>> connectionIdToUidDerivedIdListMap = uidDispatchHelper.GetConnectionToUidDerivedIdListMap();

         // This is the final structure of objects to run against
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist =
            new Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>>();

         DispatchObjectsHelper(connectionList, moListFromCmdletParameter, runlist, connectionIdToUidDerivedIdListMap, isConnectionListExplicit);
         // The run-list is walked in dictionary order, so the order of calls across connections is
         // not fixed by the connection list.
         ExecuteRunlist(runlist, doWorkDelegate, uidDispatchHelper, returnValue);

         return returnValue;
      }

      /// <summary>
      /// Dispatches a call to a VI service layer method with the Id and Uid cmdlet parameters
      /// replaced by a list of VIObject instances. The list of VIObjects is constructed to
      /// group VIObjects together per target connection service according to an intended list
      /// of VIConnections that are relevant for the method traget or the cmdlet parameters of
      /// the method.
      /// Example:
      /// An intended list of viconns = [1,2,3,4,8]
      /// Supplied with a list of vios = [4,3,16,20,30]
      /// The list of vios that each viconn should apply to = [[1,[]],[2,[]],[3,[3,16]],[4,[4,20,4]],[8,[]]]
      /// If a viconn don't have any vios in the list it should still be supplied as an empty list to the doWorkDelegate.
      /// Each Viconn service gets called using the doWorkDelegate.
      /// If there is any positional parameters they are added to each list of vios. 
      /// The method returns a list of vitasks created.
      /// </summary>
      /// <param name="executor">The executor.</param>
      /// <param name="uidDispatchHelper">The uidDispatchHelper.</param>
      /// <param name="connectionList">The list of intended list of VIConnections.</param>
      /// <param name="isConnectionListExplicit">Indicates whether the ConnectionList cmdlet parameter is specified.</param>
      /// <param name="moListFromCmdletParameter">The list of viobject from OnProcessRecord.</param>
      /// <param name="moListFromCmdletParameterName">The name of the viobject cmdlet parameter</param>
      /// <param name="isServerParameterObnOnly">True if "Server" parameter is onl;y available for object sets. False if server parameter is available in single object set and force parameter is available</param>
      /// <returns>List of vitasks created.</returns>
      public virtual IList<TaskInterop> DispatchObjects(
         ParallelConnectionExecutor executor,
         UidDispatchHelper uidDispatchHelper,
         IList<VIConnection> connectionList,
         Boolean isConnectionListExplicit,
         IList<VIObjectCoreInterop> moListFromCmdletParameter,
         String moListFromCmdletParameterName,
         Boolean isServerParameterObnOnly)
      {
         var returnValue = new List<TaskInterop>();

         // initialize data structures 
         Dictionary<String, List<String>> connectionIdToUidDerivedIdListMap = uidDispatchHelper.GetConnectionToUidDerivedIdListMap();

         // This is the final structure of objects to run against
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist =
            new Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>>();

         DispatchObjectsHelper(connectionList, moListFromCmdletParameter, runlist, connectionIdToUidDerivedIdListMap, isConnectionListExplicit);
         // Workers are started in turn, then their tasks, output, prompts and errors are handled
         // on this thread until each has finished.
         ExecuteRunlist(runlist, executor, uidDispatchHelper, returnValue);

         return returnValue;
      }

      /// <summary>
      /// Builds the run-list keyed by connection id, where Left holds Uid-derived Ids and Right
      /// holds the objects for that connection; either side may be null.
      /// </summary>
      private void DispatchObjectsHelper(
         IList<VIConnection> connectionList,
         IList<VIObjectCoreInterop> moListFromCmdletParameter,
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist,
         Dictionary<String, List<String>> connectionIdToUidBourneIdList,
         Boolean isConnectionListExplicit)
      {
         var connectionIdBourneList = new List<String>();
         foreach (var item in connectionList)
         {
            connectionIdBourneList.Add(item.Id);
         }

         // If the cmdlet has VIObjects set fixup the destination of the run-list from them
         // That is; do the mapping from VIObject -> VIConnection and
         // create a VIObject array for each VIConnection
         if (moListFromCmdletParameter != null)
         {
            DispatchMosToRunlist(moListFromCmdletParameter, runlist);
         }

         // If the cmdlet has Uids set fixup the destination of the run-list from them
         // That is; add a new array in the run-list or use an existing one if the
         // destination already exists.
         // Add the Uids bourne Id to the positional parameters, so that a call is made
         // to the service layer with a reconstructed Id, derived from a UID.
         if (connectionIdToUidBourneIdList.Count > 0)
         {
            DispatchUidsToRunlist(runlist, connectionIdToUidBourneIdList);
         }

         // Special case for connections only
         // Only update the run-list if no VIObject array was specified
         // and no UIDs were specified
         if ((moListFromCmdletParameter == null) &&
              (connectionIdToUidBourneIdList.Count == 0))
         {
            // Fallback happens only when no objects, no Uids and no explicit connection list were
            // given and the connection list is empty; an explicit empty list just leads to no
            // calls.
            if (!isConnectionListExplicit &&
                 connectionIdBourneList.Count == 0 &&
                 (connectionIdToUidBourneIdList.Keys.Count == 0))
            {
               if (_throwNotConnectedException)
               {
                  MessageHelper.ThrowNotConnectedError();
               }
               else
               {
                  // With no connection, the work still runs once against the local root.
                  connectionIdBourneList.Add(DistinguishedName.LocalRootDn);
               }

            }
            // Every given connection gets an entry with null for both lists, so the delegate is
            // still called once for it.
            DispatchConnectionsToRunlist(connectionIdBourneList, runlist);
         }
      }

      /// <summary>
      /// Returns true when the error was reported and dispatch may go on with the next connection,
      /// and false when the caller must rethrow it as a terminating error.
      /// </summary>
      public static Boolean DispatchExceptionOnConnectionBoundary(
         Exception ex,
         String connectionId,
         WriteNonTerminatingErrorDelegate writeDelegate)
      {
         Boolean handled = !CoreServiceFactory.CoreService.ErrorService.IsDistributedTerminatingError(ex);
         if (handled)
         {
            // VimException goes to the error service; any other exception goes to the
            // non-terminating writer with its connection id.
            if (ex is VimException)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError((VimException)ex);
            }
            else
            {
               writeDelegate(ex, connectionId);
            }
         }

         return handled;
      }

      private void DispatchMosToRunlist(
         IList<VIObjectCoreInterop> moListFromCmdletParameter,
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist)
      {
         foreach (var item in ClientMapper.GetMosByClient(moListFromCmdletParameter))
         {
            var connectionId = item.Key;
            var connectionMoList = item.Value;

            // Objects are copied into a new list per connection, and this assignment replaces any
            // earlier entry for the same connection id.
            runlist[connectionId] =
               new Pair<List<Object>, List<VIObjectCoreInterop>>(null,
                  new List<VIObjectCoreInterop>(connectionMoList));
         }
      }

      private static void DispatchUidsToRunlist(
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist,
         Dictionary<String, List<String>> connectionIdToUidBourneIdList)
      {
         foreach (var connectionId in connectionIdToUidBourneIdList.Keys)
         {
            // A connection that already has objects keeps them; its Uid-derived Ids are appended
            // to its Id list.
            if (runlist.ContainsKey(connectionId))
            {
               var list = runlist[connectionId].Left ?? new List<Object>();
               list.AddRange(CommonUtil.UpcastList<String, Object>(connectionIdToUidBourneIdList[connectionId]));
               runlist[connectionId].Left = list;
            }
            else
            {
               // A connection known only from Uids gets its derived Ids and a null object list.
               runlist[connectionId] =
                  new Pair<List<Object>, List<VIObjectCoreInterop>>(
                     new List<Object>(CommonUtil.UpcastList<String, Object>(connectionIdToUidBourneIdList[connectionId])),
                     null);
            }
         }
      }

      private void DispatchConnectionsToRunlist(
         IList<String> connectionIdList,
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist)
      {
         foreach (var connectionId in connectionIdList)
         {
            runlist[connectionId] = new Pair<List<Object>, List<VIObjectCoreInterop>>(null, null);
         }
      }

      private void ExecuteRunlist(
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist,
         DoWorkDelegate doWorkDelegate,
         UidDispatchHelper uidDispatchHelper,
         List<TaskInterop> result)
      {
         CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Executing runlist", runlist);

         foreach (var connectionId in runlist.Keys)
         {
            List<VIObjectCoreInterop> moList = runlist[connectionId].Right;

            // Initialize the IDs to the original uids and then add the derived Ids
            using (var helper = new IdParameterBackup(uidDispatchHelper))
            {
               // Each connection starts from a copy of the original Id values, with only its own
               // derived Ids added on top.
               List<Object> idParameterValueList = helper.GetListCopy();
               List<Object> derivedIdValuesList = runlist[connectionId].Left;
               if (derivedIdValuesList != null)
               {
                  idParameterValueList.AddRange(derivedIdValuesList);
               }

               // The Id parameter must be set before the delegate runs, because the service call
               // reads the Ids from the cmdlet parameter and not from the run-list.
               uidDispatchHelper.SetIdParameterValue(idParameterValueList);

               // Call to the service layer after extracting the connection service and Vitask
               // This generates a Vitask which needs to be added to the batch of tasks
               // going to / from the cmdlet.
               try
               {
                  VIConnection connection = CoreServiceFactory.CoreService.ConnectionService.GetConnection(connectionId);
                  var vitaskList = doWorkDelegate.Invoke(connection, moList);

                  // A null result from the delegate counts as no tasks.
                  if (vitaskList != null)
                  {
                     result.AddRange(vitaskList);
                  }
               }
               catch (Exception ex)
               {
                  // A non-terminating error is reported for this connection and the loop moves on
                  // to the next one; a terminating error is rethrown.
                  if (!DispatchExceptionOnConnectionBoundary(
                     ex,
                     connectionId,
                     _writeNonTerminatingErrorDelegate))
                  {
                     throw;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Credential prompts and output writing happen here on the calling thread, since workers
      /// hand them over through the sink instead of doing them themselves.
      /// </summary>
      private void ExecuteRunlist(
         Dictionary<String, Pair<List<Object>, List<VIObjectCoreInterop>>> runlist,
         ParallelConnectionExecutor executor,
         UidDispatchHelper uidDispatchHelper,
         List<TaskInterop> result)
      {
         CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Executing runlist", runlist);
         OutputSink _outputSink = new OutputSink();
         List<CmdletWorker> _workersInFlight = new List<CmdletWorker>();

         foreach (var runItem in runlist)
         {
            var connectionId = runItem.Key;
            //Vipair = Pair<List<DerivedIds>,List<IVIObject>>
            var viPair = runItem.Value;
            List<VIObjectCoreInterop> moList = viPair.Right;
            List<Object> derivedIdValuesList = viPair.Left;

            // Initialize the IDs to the original uids and then add the derived Ids
            using (var helper = new IdParameterBackup(uidDispatchHelper))
            {
               List<Object> idParameterValueList = helper.GetListCopy();
               
               if (derivedIdValuesList != null)
               {
                  idParameterValueList.AddRange(derivedIdValuesList);
               }

               uidDispatchHelper.SetIdParameterValue(idParameterValueList);

               // Call to the service layer after extracting the connection service and Vitask
               // This generates a Vitask which needs to be added to the batch of tasks
               // going to / from the cmdlet.
               try
               {
                  CmdletWorker worker = executor.CreateWorker(_outputSink, connectionId, moList);
                  // The worker is added before RunWorker so that a finished item it posts while
                  // running still matches an entry in the in-flight list.
                  _workersInFlight.Add(worker);
                  worker.RunWorker();
               }
               catch (Exception ex)
               {
                  // If creating or starting a worker fails, the error is handled the same way as
                  // for a serial call; a worker already added to the in-flight list stays there
                  // until it posts its finished item.
                  if (!DispatchExceptionOnConnectionBoundary(
                     ex,
                     connectionId,
                     _writeNonTerminatingErrorDelegate))
                  {
                     throw;
                  }
               }
            }
         }

         //"InFlight" status allows a worker to produce multiple responses / emit output.  Terminal states or explicit notifications of finished status are used to remove
         //  a worker from the "InFlight" list.  Thus, it is required that each worker explicitly notfies the dispatcher when it is "finished" generating output.
         while (_workersInFlight.Count > 0)
         {
            foreach (var outputItem in _outputSink.DrainItems())
            {
               if (outputItem is TaskWrapper)
               {
                  result.Add(((TaskWrapper)outputItem).Task);
               }
               else if (outputItem is ExceptionWrapper)
               {
                  if (!DispatchExceptionOnConnectionBoundary(
                       ((ExceptionWrapper)outputItem).Exception,
                       ((ExceptionWrapper)outputItem).ConnectionId,
                       _writeNonTerminatingErrorDelegate))
                  {
                     // A terminating error from a worker stops the drain loop, leaving any other
                     // workers still in flight.
                     throw ((ExceptionWrapper)outputItem).Exception;
                  }
               }
               else if (outputItem is OutputWrapper)
               {
                  executor.WriteOutput(((OutputWrapper)outputItem).OutputObject);
               }
               else if (outputItem is CredentialPromptRequest)
               {
                  try
                  {
                     String user = null;
                     System.Security.SecureString password = null;
                     ((UserPrompt)executor).PromptForCredential(
                           ((CredentialPromptRequest)outputItem).ConnectionId,
                           ((CredentialPromptRequest)outputItem).CredentialType,
                           ref user,
                           ref password);
                     ((CredentialPromptRequest)outputItem).User = user;
                     ((CredentialPromptRequest)outputItem).Password = password;
                  }
                  catch (Exception ex)
                  {
                     if (!DispatchExceptionOnConnectionBoundary(
                           ex,
                           ((CredentialPromptRequest)outputItem).ConnectionId,
                           _writeNonTerminatingErrorDelegate))
                     {
                        throw;
                     }
                  }
                  finally
                  {
                     ((CredentialPromptRequest)outputItem).PromptCompleted.Set();
                  }
               }
               else if (outputItem is CmdletWorkerFinished)
               {
                  CmdletWorker worker = ((CmdletWorkerFinished)outputItem).Worker;
                  // Only workers that were added to the in-flight list are removed; a finished
                  // item for any other worker is ignored.
                  if (_workersInFlight.Contains(worker))
                  {
                     _workersInFlight.Remove(worker);
                  }
               }
            }
         }

      }
   }
}
