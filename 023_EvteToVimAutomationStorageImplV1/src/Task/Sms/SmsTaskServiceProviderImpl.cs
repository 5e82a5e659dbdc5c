using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Storage.Impl.Resources;
using EvteTo.VimAutomation.Storage.Impl.V1.Utils;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Task;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Task.Sms
{
	/// <summary>
	/// The Sms Task service provider implementation.
	/// </summary>
	/// <remarks>
	/// Use the Instance property to get the singleton instance which implements the task provider interface.
	/// </remarks>
	internal class SmsTaskServiceProviderImpl : StorageTaskServiceProvider, TaskCoreServiceProvider
	{
		/// <summary>
		/// Gets the only instance of the service provider.
		/// </summary>
		internal static SmsTaskServiceProviderImpl Instance
		{
			get
			{
				// Creation happens under the lock so concurrent first callers all receive the same
				// instance; without it two providers could be created and tasks associated with
				// different ones.
				lock (_lock)
				{
					return _instance ?? (_instance = new SmsTaskServiceProviderImpl());
				}
			}
		}
		private static SmsTaskServiceProviderImpl _instance = null;
		private static readonly object _lock = new object();

		/// <summary>
		/// Shared across callers; every read or change goes through its SyncRoot lock, as in
		/// GetTaskList.
		/// </summary>
		private readonly List<StorageTaskInterop> _smsTaskList = new List<StorageTaskInterop>();

		/// <summary>
		/// Gets a fully initialized Sms task without any cmdlet task information.
		/// </summary>
		internal static SmsTaskImpl GetFullyInitializedTaskNoCmdletTaskInfo(string id, StorageClientImpl client)
		{
			// The id is converted back to a managed object reference, so it must be in the form
			// SmsProxyObjectHelper produced.
			SmsApi.ManagedObjectReference taskMoRef = SmsProxyObjectHelper.ConvertToMoRef(id);
			SmsApi.QuerySmsTaskInfoRequestType request = new SmsApi.QuerySmsTaskInfoRequestType();
			request._this = taskMoRef;
			SmsApi.SmsTaskInfo taskInfo = client.SmsServiceProxy.QuerySmsTaskInfo(new SmsApi.QuerySmsTaskInfoRequest(request)).QuerySmsTaskInfoResponse.returnval;

			// A missing progress becomes 0, and a missing completion time becomes null, so an
			// unfinished task reports no finish time.
			return new SmsTaskImpl(
				client,
				id,
				GetSmsTaskState(taskInfo.state),
				false,
				taskInfo.progressSpecified ? taskInfo.progress : 0,
				taskInfo.startTime,
				taskInfo.completionTimeSpecified ? (DateTime?)taskInfo.completionTime : null,
				taskInfo.result,
				taskInfo);
		}

		/// <summary>
		/// Maps the service's state strings; any other value, including null, becomes Unknown and
		/// is then never treated as completed by CheckTaskCompletion.
		/// </summary>
		private static TaskState GetSmsTaskState(string state)
		{
			TaskState result;
			switch (state)
			{
				case "queued":
					result = TaskState.Queued;
					break;
				case "running":
					result = TaskState.Running;
					break;
				case "success":
					result = TaskState.Success;
					break;
				case "error":
					result = TaskState.Error;
					break;
				default:
					result = TaskState.Unknown;
					break;
			}
			return result;
		}

		/// <summary>
		/// Creates a task with the specified id and associates it with this provider.
		/// </summary>
		internal static SmsTaskImpl CreateTaskById(string id, StorageClient client, StorageCmdletTaskInfo cmdletTaskInfo)
		{
			SmsTaskImpl task = new SmsTaskImpl(id, client);
			task.CmdletTaskInfo = cmdletTaskInfo;
			// Association must follow setting CmdletTaskInfo so the registered task already
			// carries its cmdlet information.
			CoreServiceFactory.CoreService.TaskService.AssociateTaskWithProvider(task, Instance);
			lock (((ICollection)Instance._smsTaskList).SyncRoot)
			{
				Instance._smsTaskList.Add(task);
			}
			return task;
		}

		/// <summary>
		/// Always throws an exception.
		/// </summary>
		/// <remarks>
		/// Direct use of this method is not supported. 
		/// </remarks>
		public void CancelTask(TaskInterop taskInterop)
		{
			throw new NotSupportedException("Task cancellation not supported in SMS");
		}

		/// <summary>
		/// Converts a task result into an object suitable for returning to users.
		/// </summary>
		/// <returns>
		/// An object containing the task results, or null if not applicable.
		/// </returns>
		public object ConvertResult(TaskInterop task, object taskInfo)
		{
			object result = null;
			// The converter's success flag is ignored; a failed conversion leaves result null,
			// which is the documented "not applicable" value.
			SmsTaskResultConverter.TryConvert(task as SmsTaskImpl, out result);
			return result;
		}

		/// <summary>
		/// Gets the task list using the specified set of criteria.
		/// </summary>
		public IEnumerable<TaskInterop> GetTaskList(IEnumerable<string> uidList, IEnumerable<string> connectionUidList)
		{
			List<StorageTaskInterop> tasks;
			// The list is pruned and copied under the lock, and the filtering below works on the
			// copy, so other threads can change the list while results are built.
			lock (((ICollection)_smsTaskList).SyncRoot)
			{
				RemoveExpiredTasks(_smsTaskList);
				tasks = new List<StorageTaskInterop>(_smsTaskList);
			}

			// SMS tasks are only returned when at least one connection is a VIServer; otherwise
			// the result is empty even if tasks exist.
			bool vCenterFound = false;
			foreach (var uid in connectionUidList)
			{
				if (DistinguishedName.GetRdnKey(uid) == "VIServer")
				{
					vCenterFound = true;
					break;
				}
			}

			var result = new List<TaskInterop>();
			if (vCenterFound)
			{
				foreach (var smsTask in tasks)
				{
					// A null uidList means no filter, so all tasks are returned; an empty list
					// returns none.
					if (uidList == null)
					{
						result.Add(smsTask);
					}
					else
					{
						foreach (var uid in uidList)
						{
							if (uid == smsTask.Uid)
							{
								result.Add(smsTask);
								break;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Resolves a task locator to a specific uid.
		/// </summary>
		/// <param name="locatorList">A task locator is the task name optionally followed by a connection specifier in <c>"name@connection"</c> format</param>
		/// <param name="connectionUidList"></param>
		/// <returns>A map of resolved names and matching uids</returns>
		/// <exception cref="ArgumentNullException">if param is null</exception>
		public IDictionary<string, List<string>> ResolveTaskLocatorToUid(IList<string> locatorList, IList<string> connectionUidList)
		{
			// Both arguments are checked after this allocation, so a null argument throws before
			// anything is returned.
			var result = new KeyToListMap<string, string>();

			if (locatorList == null)
				throw new ArgumentNullException("locatorList");

			if (connectionUidList == null)
				throw new ArgumentNullException("connectionUidList");

			foreach (string locator in locatorList)
			{
				// Locators already in distinguished-name form are skipped, as they need no
				// resolution here.
				if (DistinguishedName.IsDistinguishedName(locator))
				{
					continue;
				}

				// Only names shaped like "SmsTask-SmsTask-" plus digits resolve,
				// case-insensitively; one locator yields one uid per VIServer connection, so two
				// such connections give two uids under the same key.
				if (Regex.IsMatch(locator, "^SmsTask-SmsTask-[0-9]+$", RegexOptions.IgnoreCase))
				{
					foreach (var connectionUid in connectionUidList)
					{
						if (DistinguishedName.GetRdnKey(connectionUid) == "VIServer")
						{
							string matchingTaskUid =
								DistinguishedName.AppendRdn(connectionUid, "SmsTask", locator);
							result.Add(locator, matchingTaskUid);
						}
					}
				}
			}

			return result.InternalDictionary;
		}

		/// <summary>
		/// Begins a task completion polling operation.
		/// This method does nothing in this implementation.
		/// </summary>
		public void BeginTaskCompletionPoll(List<TaskInterop> taskList)
		{
		}

		/// <summary>
		/// Ends a task completion polling operation.
		/// This method does nothing in this implementation.
		/// </summary>
		public void EndTaskCompletionPoll()
		{
		}

		/// <summary>
		/// Checks the completion of tasks given the remaining tasks. Completed tasks are removed from the remaining tasks list and added to the completed tasks list.
		/// </summary>
		/// <remarks>
		/// All of the remaining tasks must be objects returned from an Sms service provider method.
		/// </remarks>
		public void CheckTaskCompletion(List<TaskInterop> remainingTaskList, out List<TaskInterop> completedTaskList, ProgressCallback progressCallback)
		{
			// Update all task objects. We can use the completed status of each task object to decide whether 
			// to remove the object from the remaining tasks list, and we can report the progress for each as well.
			completedTaskList = new List<TaskInterop>();
			var missingTasks = new List<TaskInterop>();
			// The cast throws InvalidCastException if any entry is not an SmsTaskImpl, which is
			// why the remarks require provider-made tasks.
			foreach (SmsTaskImpl task in remainingTaskList)
			{
				SmsTaskImpl newRemoteTask;
				try
				{
					newRemoteTask = RefreshTask(task);
				}
				catch (Exception e)
				{
					// A task that cannot be refreshed is reported as a non-recoverable error and
					// dropped from polling instead of being retried forever.
					var viEx = new VimException(
						"StorageImpl_SmsTaskServiceProviderImpl_CheckTaskCompletion_MissingTask", ErrorCategory.ResourceInUse, e.Message, VimExceptionSeverity.NonRecoverable, task, e, null, null);
					CoreServiceFactory.CoreService.ErrorService.ProcessError(viEx);
					missingTasks.Add(task);
					continue;
				}

				if (newRemoteTask.State == TaskState.Error || newRemoteTask.State == TaskState.Success)
				{
					// The original task, not the refreshed copy, is recorded so that Remove below
					// finds it by reference in remainingTaskList.
					completedTaskList.Add(task);
					ReportCompletedTaskResult(newRemoteTask, progressCallback);
				}
				else
				{
					progressCallback((TaskInterop)newRemoteTask, null, false);
				}
			}


			// Update the list of remaining tasks.
			foreach (var completedTask in completedTaskList)
			{
				// Removal is deferred until after the loop because removing from remainingTaskList
				// while enumerating it would throw.
				remainingTaskList.Remove(completedTask);
			}
			foreach (var entry in missingTasks)
			{
				remainingTaskList.Remove(entry);
			}
		}

		private void ReportCompletedTaskResult(TaskInterop task, ProgressCallback progressCallback)
		{
			object result;
			try
			{
				SmsTaskResultConverter.TryConvert(task as SmsTaskImpl, out result);
			}
			catch (VimException ex)
			{
				CoreServiceFactory.CoreService.ErrorService.ProcessError(ex);
				result = null;
			}
			catch (Exception ex)
			{
				var taskEx = new VimException(
					"StorageImpl_SmsTaskServiceProvider_ConvertTaskResult_Failed",
					ErrorCategory.InvalidOperation,
					$"{Strings.StorageImpl_SmsTaskServiceProvider_ConvertTaskResult_Failed} {ex.Message}".TrimEnd(),
					VimExceptionSeverity.Minor,
					null,
					ex,
					null,
					DistinguishedName.GetConnectionDn(task.Uid));

				CoreServiceFactory.CoreService.ErrorService.ProcessError(taskEx);
				result = null;
			}

			// The completion callback is always made, with a null result when conversion failed,
			// so the caller still sees the task finish.
			progressCallback(task, result, true);
		}


		/// <summary>
		/// Gets a new set of information for the specified Sms task.
		/// </summary>
		/// <param name="task"></param>
		/// <returns></returns>
		private static SmsTaskImpl RefreshTask(SmsTaskImpl task)
		{
			SmsTaskImpl result = GetFullyInitializedTaskNoCmdletTaskInfo(task.Id, GetClientByObjectUid(task.Uid));
			// The refresh returns a new object, so the cmdlet information is copied across or the
			// result would lose it.
			result.CmdletTaskInfo = task.CmdletTaskInfo;
			return result;
		}

		internal static StorageClientImpl GetClientByObjectUid(string uid)
		{
			// The client is found through the connection part of the task uid, so the uid must
			// contain a connection DN.
			return (StorageClientImpl)EvteTo.VimAutomation.Storage.Interop.V1.Service.StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(DistinguishedName.GetConnectionDn(uid));
		}

		/// <summary>
		/// Removes the tasks which finished more than five minutes ago.
		/// </summary>
		private static void RemoveExpiredTasks(List<StorageTaskInterop> taskList)
		{
			// Stepping i back after RemoveAt keeps the element that shifts into slot i from being
			// skipped. Example: at 10:00 a task finished at 9:54 is removed and one finished at
			// 9:56 is kept.
			for (int i = 0; i < taskList.Count; i++)
			{
				StorageTaskInterop task = taskList[i];
				if (task.FinishTime.HasValue)
				{
					if (task.FinishTime.Value < DateTime.Now.AddMinutes(-5d))
					{
						taskList.RemoveAt(i);
						i--;
					}
				}
			}
		}
	}
}
