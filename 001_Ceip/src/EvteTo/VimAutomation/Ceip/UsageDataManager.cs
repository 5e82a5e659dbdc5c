/*
 * Counts feature uses in this process, saves them to a per-session usage file, and later loads
 * usage files left by sessions that have ended. The first report sets up the session: an
 * exclusively opened marker file, an optional save timer and a process-exit handler. Saves come
 * from the timer, a report-count threshold, or exit and Dispose. Each save writes a snapshot of
 * the counters plus a thumbprint. Loading clears marker files it can delete, skips sessions still
 * running, checks each thumbprint and deletes every usage file it reads.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Ceip
{
	internal class UsageDataManager : IDisposable
	{
		// Writes and reads the usage file: the counts by feature, of the feature types this manager records.
		private static readonly DataContractSerializer UsageSerializer = new DataContractSerializer(typeof(Dictionary<Feature, int>), new[] { typeof(CmdletFeature), typeof(ComponentFeature) });

		private static readonly string UsageDirectoryFullPath = Path.Combine(CoreServiceFactory.CoreService.Environment.Folder.Get(SpecialFolder.UserSettings), "EvteTo", "PowerCLI", "Usage");

		/// <summary>
		/// By default it saves every 10 seconds and after every 10 reports, writing to this
		/// session's usage file.
		/// </summary>
		internal UsageDataManager() : this(DEFAULT_SAVE_INTERVAL_MILLISECONDS, DEFAULT_SAVE_ON_REPORTS_COUNT, null)
		{
		}

		/// <summary>
		/// Throws only when both triggers are off. A non-positive interval means no timer, and a
		/// non-positive count means no count-based saves. The optional action receives each
		/// serialized snapshot in place of the file write.
		/// </summary>
		internal UsageDataManager(int saveOnIntervalMilliseconds, int saveOnReportedCount, Action<Stream> saveDataStreamAction = null)
		{
			if (saveOnIntervalMilliseconds <= 0 && saveOnReportedCount <= 0)
			{
				throw new ArgumentException(string.Format("At least one of {0} or {1} must be positive.", "saveOnIntervalMilliseconds", "saveOnReportedCount"));
			}
			this._saveTimerInterval = saveOnIntervalMilliseconds;
			this._saveOnReportedCount = saveOnReportedCount;
			this._saveDataStreamAction = (saveDataStreamAction ?? new Action<Stream>(this.SaveDataStreamImpl));
			this._currentSessionGuid = Guid.NewGuid();
			this._thumbprintKey = new Feature("__thumbprint", "");
			this._featureCounters = new ConcurrentDictionary<Feature, int>();
		}

		public void ReportFeatureUse(Feature feature)
		{
			try
			{
				this.InitializeUsageReporting();
				// A feature's first report stores 1, and each later report adds one, atomically
				// across threads.
				this._featureCounters.AddOrUpdate(feature, 1, (Feature ft, int count) => count + 1);
				Interlocked.Increment(ref this._featuresReportedSinceLastSave);
				// With the default threshold of 10, the tenth report since the last reset queues a
				// save on the thread pool and sets the counter back to 0, so the caller does not
				// wait for the write.
				if (this._saveOnReportedCount > 0 && this._featuresReportedSinceLastSave >= this._saveOnReportedCount)
				{
					Task.Factory.StartNew(new Action(this.SaveUsageData));
					this._featuresReportedSinceLastSave = 0;
				}
			}
			catch (Exception e)
			{
				// Any failure, including one during setup, is logged and swallowed, so reporting
				// does not throw into the caller.
				CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Exception occurred while executing the CEIP workflow.", new object[]
				{
					e
				});
			}
		}

		private void InitializeUsageReporting()
		{
			// The lock and flag make setup run once, even when several threads report first at the
			// same time.
			lock (this._initializationLock)
			{
				if (!this._usageReportingInitialized)
				{
					CoreServiceFactory.CoreService.Environment.OnProcessExit += this.HandleSessionExit;
					Directory.CreateDirectory(UsageDataManager.UsageDirectoryFullPath);
					// This file stays open without sharing for the whole session, and
					// IsSessionActive in another process treats a marker it cannot delete as a
					// running session.
					this._activeSessionFileStream = File.Open(this.GetSessionFileName("powercli_session_{0}"), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
					if (this._saveTimerInterval > 0)
					{
						this._serializationTimer = new System.Timers.Timer((double)this._saveTimerInterval);
						this._serializationTimer.Elapsed += delegate(object sender, ElapsedEventArgs args)
						{
							// Ticks hand the save to a task, and a tick that lands while a save is
							// running is dropped by the lock in SaveUsageData.
							Task.Factory.StartNew(new Action(this.SaveUsageData));
						};
						this._serializationTimer.Start();
					}
					this._usageReportingInitialized = true;
				}
			}
		}

		public void Dispose()
		{
			// Shares one path with the process-exit event, so whichever comes first does the work.
			this.HandleSessionExit(this, new EventArgs());
		}

		private void HandleSessionExit(object sender, EventArgs eventArgs)
		{
			// A concurrent caller returns at once instead of waiting, and after a completed run
			// _exitHandled turns later calls into no-ops.
			if (!Monitor.TryEnter(this._sessionExitLock))
			{
				return;
			}
			try
			{
				if (this._exitHandled)
				{
					return;
				}
				// The save runs before the timer stops, so counts reported after the last tick or
				// threshold are still written.
				this.SaveUsageData();
				if (this._serializationTimer != null)
				{
					this._serializationTimer.Stop();
					this._serializationTimer.Dispose();
				}
				if (this._activeSessionFileStream != null)
				{
					// The stream is closed first because the file was opened without sharing.
					// Deleting the marker then lets other processes treat this session as ended.
					this._activeSessionFileStream.Dispose();
					string activeSessionFileName = this.GetSessionFileName("powercli_session_{0}");
					if (File.Exists(activeSessionFileName))
					{
						File.Delete(activeSessionFileName);
					}
				}
				this._exitHandled = true;
			}
			catch (Exception ex)
			{
				CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Exception occurred while stopping the PowerCLI process.", new object[]
				{
					ex
				});
			}
			finally
			{
				Monitor.Exit(this._sessionExitLock);
			}
		}

		private void SaveUsageData()
		{
			// A save requested while another is running is skipped, not queued.
			if (!Monitor.TryEnter(this._saveUsageDataLock))
			{
				return;
			}
			try
			{
				// Copies the concurrent counters so hashing and serialization see one fixed set
				// while reports keep arriving.
				Dictionary<Feature, int> dataToSave = new Dictionary<Feature, int>(this._featureCounters);
				if (!dataToSave.ContainsKey(this._thumbprintKey))
				{
					// The thumbprint is computed over the copied entries and stored under its
					// reserved key. LoadSessionUsageData checks this value and then removes it.
					dataToSave.Add(this._thumbprintKey, this.GenerateThumbprint(dataToSave));
				}
				Stream stream = new MemoryStream();
				UsageSerializer.WriteObject(stream, dataToSave);
				this._saveDataStreamAction(stream);
			}
			catch (Exception e)
			{
				CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Exception occurred while executing the CEIP workflow.", new object[]
				{
					e
				});
			}
			finally
			{
				Monitor.Exit(this._saveUsageDataLock);
			}
		}

		private void SaveDataStreamImpl(Stream stream)
		{
			FileUtil.SafeSaveToFile(this.GetSessionFileName("powercli_usage_{0}"), stream);
		}

		private string GetSessionFileName(string fileFormat)
		{
			return Path.Combine(UsageDataManager.UsageDirectoryFullPath, string.Format(fileFormat, this._currentSessionGuid));
		}

		internal ParallelQuery<SessionUsageData> LoadUsageData()
		{
			this.ClearDeadSessionFiles();
			// Marker files are cleared at once, but the query is lazy. Usage files are read,
			// checked and deleted in parallel only when the result is enumerated.
			return from file in FileUtil.EnumerateFiles(this._usageDataDirectory, string.Format("powercli_usage_{0}", "*")).AsParallel<FileInfo>()
				where !this.IsSessionActive(this.GetSessionId(file))
				select this.LoadSessionUsageData(file);
		}

		private void ClearDeadSessionFiles()
		{
			ParallelQuery<FileInfo> source = this._usageDataDirectory.EnumerateFiles(string.Format("powercli_session_{0}", "*")).AsParallel<FileInfo>();
			// Tries every marker file; a delete that fails, for example on a file a running
			// session holds open, is only logged.
			source.ForAll(new Action<FileInfo>(this.DeleteSilently));
		}

		private SessionUsageData LoadSessionUsageData(FileInfo usageDataFile)
		{
			// Returned when the thumbprint check fails. Its counters are empty, so it yields no
			// telemetry.
			SessionUsageData ret = new SessionUsageData(string.Empty, Guid.Empty, new ConcurrentDictionary<Feature, int>());
			try
			{
				using (Stream stream = usageDataFile.OpenRead())
				{
					// The session GUID comes from the file name, not from the file's contents.
					Guid sessionId = Guid.Parse(this.GetSessionId(usageDataFile));
					Dictionary<Feature, int> savedDictionary = (Dictionary<Feature, int>)UsageSerializer.ReadObject(stream);
					if (this.IsUsageDataValid(savedDictionary))
					{
						if (savedDictionary.ContainsKey(this._thumbprintKey))
						{
							// Removed so the thumbprint is not reported as a feature.
							savedDictionary.Remove(this._thumbprintKey);
						}
						ret = new SessionUsageData(CeipManager.PowerCLIInstanceId, sessionId, savedDictionary);
					}
				}
			}
			finally
			{
				// The file is deleted whether its data was valid, invalid or unreadable, so no
				// usage file is loaded twice. Read errors still propagate.
				this.DeleteSilently(usageDataFile);
			}
			return ret;
		}

		private bool IsUsageDataValid(IDictionary<Feature, int> countersData)
		{
			bool ret = false;
			int savedThumbprint;
			// Missing data or a missing thumbprint entry counts as invalid. Otherwise the stored
			// value must equal a thumbprint recomputed from the other entries.
			if (countersData != null && countersData.TryGetValue(this._thumbprintKey, out savedThumbprint))
			{
				ret = (this.GenerateThumbprint(countersData) == savedThumbprint);
			}
			return ret;
		}

		private int GenerateThumbprint(IDictionary<Feature, int> countersData)
		{
			// Builds a 32-bit check value that ignores dictionary order and skips the thumbprint
			// entry, so save and load compute it over the same entries.
			StringBuilder concatenatedEntries = new StringBuilder(countersData.Count * 100);
			KeyValuePair<Feature, int>[] keyPairArray = countersData.ToArray<KeyValuePair<Feature, int>>();
			// Sorting by Id with ordinal comparison fixes the order. For example, entries b=2 and
			// a=5 always give the text "a5b2".
			Array.Sort<KeyValuePair<Feature, int>>(keyPairArray, (KeyValuePair<Feature, int> entry1, KeyValuePair<Feature, int> entry2) => string.Compare(entry1.Key.Id, entry2.Key.Id, StringComparison.Ordinal));
			foreach (KeyValuePair<Feature, int> entry in keyPairArray)
			{
				if (entry.Key.Id != this._thumbprintKey.Id)
				{
					concatenatedEntries.AppendFormat("{0}{1}", entry.Key.Id, entry.Value);
				}
			}
			// The UTF-16 text is hashed with SHA-512 into 64 bytes. The loop reads them as 16
			// integers at offsets 0, 4, ... 60 and XORs them together.
			byte[] stringBytes = Encoding.Unicode.GetBytes(concatenatedEntries.ToString());
			byte[] hash = SHA512.Create().ComputeHash(stringBytes);
			int ret = 0;
			for (int i = 0; i <= hash.Length - 4; i += 4)
			{
				ret ^= BitConverter.ToInt32(hash, i);
			}
			return ret;
		}

		private string GetSessionId(FileInfo usageFileInfo)
		{
			// Takes the text after the last underscore once a trailing .tmp is removed. For
			// example, powercli_usage_abc.tmp gives abc.
			string fileName = usageFileInfo.Name;
			if (fileName.EndsWith(".tmp"))
			{
				fileName = fileName.Remove(fileName.Length - ".tmp".Length);
			}
			return fileName.Substring(fileName.LastIndexOf('_') + 1);
		}

		private void DeleteSilently(FileInfo file)
		{
			// Swallowing the failure lets parallel deletes and LoadSessionUsageData carry on past
			// files they cannot remove.
			try
			{
				file.Delete();
			}
			catch (Exception ex)
			{
				CoreServiceFactory.CoreService.Diagnostics.WriteInfo("Exception occurred while deleting file: '" + ((file != null) ? file.FullName : null) + "'", new object[]
				{
					file,
					ex
				});
			}
		}

		private bool IsSessionActive(string sessionId)
		{
			// The current session always counts as active. For another session, only a marker that
			// exists but cannot be deleted means its process is still running; a missing marker,
			// or one deleted here, means the session has ended.
			bool ret = Guid.Parse(sessionId) == this._currentSessionGuid;
			if (!ret)
			{
				string sessionFileName = Path.Combine(UsageDataManager.UsageDirectoryFullPath, string.Format("powercli_session_{0}", sessionId));
				if (File.Exists(sessionFileName))
				{
					try
					{
						File.Delete(sessionFileName);
					}
					catch
					{
						ret = true;
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Checks type names against an allow-list. A name that does not load or fails IsAllowed
		/// raises SerializationException.
		/// </summary>
		private sealed class UsageDataBinder : SerializationBinder
		{
			private static readonly Type[] AllowedTypes = new Type[]
			{
				typeof(Dictionary<, >),
				typeof(KeyValuePair<, >),
				UsageDataBinder.GetDefinition(EqualityComparer<Feature>.Default.GetType()),
				typeof(string),
				typeof(int),
				typeof(long),
				typeof(bool),
				typeof(Guid)
			};

			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				bool allowed = type != null && UsageDataBinder.IsAllowed(type);
				if (!allowed)
				{
					throw new SerializationException("Unexpected type in usage data: " + typeName);
				}
				return null;
			}

			private static Type GetDefinition(Type type)
			{
				// Turns a closed generic type into its open definition so it matches the open
				// entries in AllowedTypes; other types pass through unchanged.
				return (type.IsGenericType && !type.IsGenericTypeDefinition) ? type.GetGenericTypeDefinition() : type;
			}

			private static bool IsAllowed(Type type)
			{
				// Arrays are checked by element type, and closed generics by their definition and
				// every argument. Dictionary<Feature,int> passes: Dictionary<,> is listed, Feature
				// is in Feature's own assembly, and int is listed.
				if (type.IsArray)
				{
					return UsageDataBinder.IsAllowed(type.GetElementType());
				}
				if (type.IsGenericType && !type.IsGenericTypeDefinition)
				{
					return UsageDataBinder.IsAllowed(type.GetGenericTypeDefinition()) && type.GetGenericArguments().All(UsageDataBinder.IsAllowed);
				}
				return UsageDataBinder.AllowedTypes.Contains(type) || type.Assembly == typeof(Feature).Assembly;
			}
		}

		private const string ACTIVE_SESSION_FILE_FORMAT = "powercli_session_{0}";

		private const string USAGE_FILE_FORMAT = "powercli_usage_{0}";

		private const int DEFAULT_SAVE_INTERVAL_MILLISECONDS = 10000;

		private const int DEFAULT_SAVE_ON_REPORTS_COUNT = 10;

		private readonly int _saveTimerInterval;

		private readonly int _saveOnReportedCount;

		private readonly Guid _currentSessionGuid;

		/// <summary>
		/// Reserved key that holds the saved thumbprint; GenerateThumbprint skips entries by
		/// matching its Id.
		/// </summary>
		private readonly Feature _thumbprintKey;

		private readonly DirectoryInfo _usageDataDirectory = new DirectoryInfo(UsageDataManager.UsageDirectoryFullPath);

		private readonly ConcurrentDictionary<Feature, int> _featureCounters;

		private readonly object _initializationLock = new object();

		private readonly object _saveUsageDataLock = new object();

		private readonly object _sessionExitLock = new object();

		private bool _usageReportingInitialized;

		/// <summary>
		/// Incremented with Interlocked and reset to 0 after a threshold save.
		/// </summary>
		private int _featuresReportedSinceLastSave;

		/// <summary>
		/// Created only for a positive interval, so it can still be null at exit.
		/// </summary>
		private System.Timers.Timer _serializationTimer;

		private bool _exitHandled;

		private FileStream _activeSessionFileStream;

		private readonly Action<Stream> _saveDataStreamAction;
	}
}
