/*
 * Routes task queries, waits, cancellation and result conversion to the task provider that owns
 * each task. Providers are asked for tasks in turn: the optional vi provider, then the client-side
 * provider, then the custom ones. Each returned task is recorded against its provider in a weakly
 * referenced map. WaitForTask, CancelTask and ConvertResult look the provider up in that map. A
 * task must therefore first come from GetTaskList, GetTasksByLocators, RegisterClientSideTask or
 * AssociateTaskWithProvider, or the lookup throws InvalidOperationException. VimExceptions from
 * providers go to the error service, which may absorb them or rethrow.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;
using EvteTo.VimAutomation.Sdk.Util10.Task;
using EvteTo.VimAutomation.Sdk.Impl.V1.PrivateUtil;

namespace EvteTo.VimAutomation.Sdk.Impl.V1.Task
{
   public class CoreTaskServiceImpl : CoreTaskService
   {
      #region Properties

      private TaskCoreServiceProvider _viCoreTaskServiceProvider;

      public TaskCoreServiceProvider ViCoreTaskServiceProvider
      {
         get
         {
            return _viCoreTaskServiceProvider;
         }
         set
         {
            _viCoreTaskServiceProvider = value;
         }
      }

      #endregion

      #region Private data members

      private ClientSideTaskCoreServiceProvider _clientSideTaskCoreServiceProvider
         = new ClientSideTaskCoreServiceProvider();

      private List<TaskCoreServiceProvider> _customTaskProviderList
         = new List<TaskCoreServiceProvider>();

      /// <summary>
      /// Holds weak references and matches tasks by instance, not by equality, so an entry
      /// disappears once its task is garbage collected.
      /// </summary>
      private ProviderObjectMap<TaskInterop, TaskCoreServiceProvider> _providerObjectMap
         = new ProviderObjectMap<TaskInterop, TaskCoreServiceProvider>();

      #endregion

      #region Public API

      public void AssociateTaskWithProvider(
         TaskInterop task, 
         TaskCoreServiceProvider provider)
      {
         // Verify the correctness of the parameters
         if (task == null)
         {
            throw new ArgumentNullException("task");
         }
         if (provider == null)
         {
            throw new ArgumentNullException("provider");
         }

         // RegisterDependency returns false when this exact task instance is already mapped to any
         // provider, including one recorded by an earlier GetTaskList call.
         if (!_providerObjectMap.RegisterDependency(task, provider))
         {
            throw new ArgumentException(
               "The specfied task is already associated with a provier. "
               + "An attempt was made to associate the task again.");
         }
      }

      #endregion

      #region Custom Provider API

      public IEnumerable<TaskCoreServiceProvider> CustomTaskProviderList
      {
         get
         {
            // Returns the field itself, not a copy, so callers see later additions and removals.
            return _customTaskProviderList;
         }
      }

      public void AddCustomTaskProvider(TaskCoreServiceProvider provider)
      {
         // There is no duplicate check, so a provider added twice is queried twice.
         _customTaskProviderList.Add(provider);
      }

      public void RemoveCustomTaskProvider(TaskCoreServiceProvider provider)
      {
         // Removes only the first matching entry and does nothing when the provider is absent.
         _customTaskProviderList.Remove(provider);
      }

      #endregion

      #region CoreTaskService implementaion

      public IList<TaskInterop> GetTaskList(
         IEnumerable<string> uidList,
         IEnumerable<string> connectionUidList)
      {
         IList<TaskInterop> resultList = new List<TaskInterop>();
         // The lists are copied once, so every provider receives the same materialized sequence; a
         // null input is passed through as null.
         List<string> castUidList = uidList == null ? null : new List<string>(uidList);
         List<string> castConnectionUidList = connectionUidList == null ? null : new List<string>(connectionUidList);
         foreach (TaskCoreServiceProvider provider in AllProvidersList)
         {
            try
            {
               // If a provider throws partway through and the error service absorbs the exception,
               // the tasks it already yielded stay in the result and the next provider is still
               // queried.
               foreach (TaskInterop task in provider.GetTaskList(castUidList, castConnectionUidList))
               {
                  // Registration lets later waits and cancels find this provider. The return value
                  // is ignored, so fetching the same instance again is harmless.
                  _providerObjectMap.RegisterDependency(task, provider);
                  resultList.Add(task);
               }
            }
            catch (VimException ex)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
            }
         }
         return resultList;
      }

      /// <summary>
      /// Gets the tasks specified by the given locators, each traced back to
      /// the locators that resolved to it.
      /// </summary>
      /// <param name="locatorList">The list of task locators. If null, all tasks
      /// of the specified connections are returned.</param>
      /// <param name="connectionUidList">The list of connection uids</param>
      /// <returns>
      /// The traced tasks. Locators that cannot be resolved are ignored.
      /// </returns>
      public IEnumerable<TracedTask> GetTasksByLocators(IList<string> locatorList, IList<string> connectionUidList)
      {
         // Because this method is an iterator, this check and all the work below run only when the
         // result is first enumerated, not at call time.
         if (connectionUidList == null)
         {
            throw new ArgumentNullException("connectionUidList");
         }

         if (locatorList == null)
         {
            // With no locators, every task of the given connections is returned with a null
            // source-locator list.
            foreach (var taskInterop in GetTaskStreamByUid(null, connectionUidList))
            {
               yield return new TracedTaskImpl(taskInterop, null);
            }
            yield break;
         }

         List<string> uidList = new List<string>();
         KeyToListMap<string, string> resolvedMap = new KeyToListMap<string, string>();
         var resolvedTaskUidToLocator = new KeyToListMap<string, string>();

         // Each provider resolves the whole locator list and the results are merged, so one
         // locator can map to uids from several providers.
         foreach (TaskCoreServiceProvider provider in AllProvidersList)
         {
            var resolvedUids = provider.ResolveTaskLocatorToUid(locatorList, connectionUidList);
            MergeResultToResolutionMaps(resolvedMap, resolvedUids, resolvedTaskUidToLocator);
         }

         // Example: locator a resolves to u1 and u2, so uidList gains u1 and u2, and the reverse
         // map holds u1 to [a] and u2 to [a]. An unresolved locator is used as a uid itself only
         // when it is a distinguished name; otherwise it is dropped. If two locators resolve to
         // the same uid, that uid appears twice in uidList.
         foreach (string locator in locatorList)
         {
            List<string> resolutionUids;
            if (resolvedMap.InternalDictionary.TryGetValue(locator, out resolutionUids))
            {
               uidList.AddRange(resolutionUids);
               continue;
            }

            if (DistinguishedName.IsDistinguishedName(locator))
            {
               uidList.Add(locator);
               resolvedTaskUidToLocator.Add(locator, locator);
            }
         }

         foreach (var taskInterop in GetTaskStreamByUid(uidList, connectionUidList))
         {
            List<string> sourceLocators;
            // A task that was not reached through any locator gets an empty list rather than null.
            if (!resolvedTaskUidToLocator.InternalDictionary.TryGetValue(taskInterop.Uid, out sourceLocators))
            {
               sourceLocators = new List<string>();
            }

            yield return new TracedTaskImpl(taskInterop, sourceLocators);
         }
      }

      /// <summary>
      /// Internal method, starting in PowerCLI 11 there will be no public methods in this class that can take
      /// ALL tasks from the service.
      /// </summary>
      /// <param name="uidList"></param>
      /// <param name="connectionUidList"></param>
      /// <returns></returns>
      private IEnumerable<TaskInterop> GetTaskStreamByUid(IList<string> uidList, IList<string> connectionUidList)
      {
         foreach (TaskCoreServiceProvider provider in AllProvidersList)
         {
            IEnumerable<TaskInterop> taskInteropStream;

            try
            {
               // A provider whose query throws is reported and skipped, and the remaining
               // providers are still queried.
               taskInteropStream = provider.GetTaskList(uidList, connectionUidList);
            }
            catch (VimException ex)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               continue;
            }

            taskInteropStream = new ErrorHandledStream<TaskInterop>(taskInteropStream);
            foreach (var taskInterop in taskInteropStream)
            {
               // C# does not allow yield return inside a try block that has a catch, so only the
               // registration is guarded and the yield follows it.
               try
               {
                  _providerObjectMap.RegisterDependency(taskInterop, provider);
               }
               catch (VimException ex)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
                  continue;
               }
               yield return taskInterop;
            }
         }
      }

      /// <summary>
      /// Fills both directions at once: resolvedMap maps each locator to its uids, and reverseMap
      /// maps each uid to the locators that produced it, which GetTasksByLocators uses to trace
      /// each task.
      /// </summary>
      private void MergeResultToResolutionMaps(
         KeyToListMap<string, string> resolvedMap, 
         IDictionary<string, List<string>> resolvedUids, 
         KeyToListMap<string, string> reverseMap)
      {
         foreach (var uidListForLocator in resolvedUids)
         {
            foreach (var resolvedUid in uidListForLocator.Value)
            {
               resolvedMap.Add(uidListForLocator.Key, resolvedUid);
               reverseMap.Add(resolvedUid, uidListForLocator.Key);
            }
         }
      }

      public void WaitForTask(
         IEnumerable<TaskInterop> taskList,
         ProgressCallback progressCallback)
      {
         // A null list returns at once. An empty list makes the polling loop run one pass with no
         // providers and exit without sleeping.
         if (taskList == null)
         {
            return;
         }

         // Even with PullMechanism we can have multitude of task 
         // providers (multiple vpxds). This is why we group the tasks 
         // according to their actual provider. For clarity we use 
         // list of (list of) tasks throughout.

         KeyToListMap<TaskCoreServiceProvider, TaskInterop> taskProviderMap
            = new KeyToListMap<TaskCoreServiceProvider, TaskInterop>();

         // Every task must have been registered first; a single unknown task throws
         // InvalidOperationException before any polling begins.
         foreach (TaskInterop task in taskList)
         {
            // Get the provider for the task
            TaskCoreServiceProvider provider = _providerObjectMap.GetProviderByObject(task);
            // Add the task to the map
            taskProviderMap.Add(provider, task);
         }

         // Begin the polling, and cancel a provider if there is an error in BeginTaskCompletionPoll
         foreach (TaskCoreServiceProvider provider in new List<TaskCoreServiceProvider>(taskProviderMap.InternalDictionary.Keys))
         {
            try
            {
               // A provider that cannot start polling is reported and dropped from the map, so its
               // tasks are not waited on.
               provider.BeginTaskCompletionPoll(taskProviderMap.InternalDictionary[provider]);
            }
            catch (VimException ex)
            {
               CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               taskProviderMap.InternalDictionary.Remove(provider);
            }
         }

         do
         {
            // The keys are copied because providers are removed from the dictionary inside this
            // loop.
            foreach (TaskCoreServiceProvider provider in new List<TaskCoreServiceProvider>(taskProviderMap.InternalDictionary.Keys))
            {
               //Check are tasks running and remove them when they are not
               try
               {
                  // Poll for the status of the tasks
                  List<TaskInterop> tasksToCheck;
                  // The provider receives the same list instance the finally block checks, so the
                  // loop ends only as those lists shrink to zero. If this call throws and the
                  // error is absorbed, the provider stays and is polled again in the next round.
                  provider.CheckTaskCompletion(taskProviderMap.InternalDictionary[provider], out tasksToCheck, progressCallback);
               }
               catch (VimException ex)
               {
                  CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
               }
               finally
               {
                  //remove the provider from the poll when all tasks are completed
                  if (taskProviderMap.InternalDictionary[provider].Count == 0)
                  {
                     // The finally block also runs when ProcessError rethrows, before the
                     // exception leaves the method. A provider's poll is ended only once all of
                     // its tasks are gone.
                     taskProviderMap.InternalDictionary.Remove(provider);
                     provider.EndTaskCompletionPoll();
                  }
               }
            }

            // Sleeping only while providers remain avoids a one-second delay after the last task
            // finishes.
            if (taskProviderMap.InternalDictionary.Keys.Count > 0)
            {
               // Sleep for 1 second
               Thread.Sleep(1000);
            }
            // Continue while there are tasks in the list
         } while (taskProviderMap.InternalDictionary.Keys.Count > 0);
      }

      public void CancelTask(TaskInterop task)
      {
         // Unregistered tasks throw InvalidOperationException here, as do tasks whose provider has
         // been garbage collected.
         TaskCoreServiceProvider provider
            = _providerObjectMap.GetProviderByObject(task);
         provider.CancelTask(task);
      }

      #endregion

      #region Client Side Task API

      public void RegisterClientSideTask(ClientSideTask task)
      {
         // The task is given to the client-side provider before the mapping is made, so the
         // mapping points at a provider that already knows the task.
         _clientSideTaskCoreServiceProvider.RegisterClientSideTask(task);
         _providerObjectMap.RegisterDependency(task, _clientSideTaskCoreServiceProvider);
      }

      public void UnregisterClientSideTask(ClientSideTask task)
      {
         // The map entry is not removed here; it lasts until the task object is garbage collected.
         _clientSideTaskCoreServiceProvider.UnregisterClientSideTask(task);
      }

      #endregion

      #region Private API

      private List<TaskCoreServiceProvider> AllProvidersList
      {
         get
         {
            // Builds a fresh list on each call, in the order vi, client-side, custom, so callers
            // iterate a snapshot unaffected by later changes to the custom providers.
            List<TaskCoreServiceProvider> ret = new List<TaskCoreServiceProvider>();
            if (_viCoreTaskServiceProvider != null)
            {
               ret.Add(_viCoreTaskServiceProvider);
            }
            ret.Add(_clientSideTaskCoreServiceProvider);
            ret.AddRange(_customTaskProviderList);
            return ret;
         }
      }

      public object ConvertResult(TaskInterop task, TaskInfo taskInfo)
      {
         // Conversion is delegated to whichever provider the task is mapped to.
         return _providerObjectMap.GetProviderByObject(task).ConvertResult(task, taskInfo);
      }
      #endregion
   }
}
