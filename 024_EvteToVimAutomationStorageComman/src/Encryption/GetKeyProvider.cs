/*
 * Lists key providers known to the connected server, filtered either by name and provider type or
 * by id. The cmdlet runs per connection through ParallelConnectionExecutor. CreateWorker copies
 * the bound parameters and the active parameter set name into a nested GetKeyProviderWorker. That
 * worker's DoWork queries the encryption service and writes each provider it gets back, while the
 * cmdlet's own DoWork is not used and throws. After processing, EndProcessingErrorHandled hands
 * the requested names and ids to the output helper so that missing ones can be reported.
 */
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Security;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Security;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Encryption
{
    /// <summary>
    /// Lists all the key providers registered with the vCenter system on which the system is running
    /// </summary>
    [Cmdlet("Get", "KeyProvider", ConfirmImpact = ConfirmImpact.None, DefaultParameterSetName = "Default")]
    [OutputType(typeof(KeyProvider))]
    public class GetKeyProvider : StorageCmdletBase, ParallelConnectionExecutor
    {
        /// <summary>
        /// Used both by the Id parameter's set and by the worker's switch, so the two always match;
        /// the other set is the literal "Default".
        /// </summary>
        private const string ByIdParamSet = "GetById";
        /// <summary>
        /// Backing field for Type; CreateWorker passes this field, not the property, to the worker.
        /// </summary>
        private KeyProviderType[] _type;

        /// <summary>
        /// Belongs only to the Default set, and as position 0 it takes the first unnamed argument.
        /// </summary>
        [Parameter(Position = 0, ParameterSetName = "Default")]
        [ValidateNotNullOrEmpty]
        public string[] Name { get; set; }

        /// <summary>
        /// The key provider ids
        /// </summary>
        [Parameter(Mandatory = true, ParameterSetName = ByIdParamSet)]
        [ValidateNotNullOrEmpty]
        public string[] Id { get; set; }

        /// <summary>
        /// The type of the key provider
        /// </summary>
        [Parameter(ParameterSetName = "Default")]
        [ValidateNotNullOrEmpty]
        public KeyProviderType[] Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Has no parameter set, so it can be combined with either the name form or the id form.
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(typeof(VIServer), Critical = true)]
        public VIServer[] Server { get; set; }

        /// <summary>
        /// Supplies no managed objects from the parameters; the worker's DoWork ignores the list it
        /// receives and chooses providers by its own query.
        /// </summary>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            moList = null;
            parameterName = null;
            isServerParameterObnOnly = false;
        }

        public void WriteOutput(object obj)
        {
            WriteObject(obj);
        }

        /// <summary>
        /// Throws if reached; all querying happens in GetKeyProviderWorker.DoWork.
        /// </summary>
        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            throw new System.NotImplementedException("The cmdlet logic is implemented in GetKeyProviderWorker class");
        }

        /// <summary>
        /// Builds a worker bound to the given connection id and output sink; ParameterSetName is
        /// passed so the worker can choose between the name query and the id query.
        /// </summary>
        public CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            return new GetKeyProviderWorker(ParameterSetName, Name, Id,_type, moList, connectionId, outputSink);
        }

        /// <summary>
        /// Runs after processing. Name and Id sit in different parameter sets, so only one of them
        /// can be bound and the other call receives null.
        /// </summary>
        protected override void EndProcessingErrorHandled()
        {
            _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty("Name"));
            _outputHelper.ReportErrorIfNotFound(Id, typeof(VIObject).GetProperty("Id"));
        }


        #region Nested Class GetKeyProviderWorker

        /// <summary>
        /// Worker holding read-only copies of the cmdlet's parameters; its Client and WriteOutput
        /// come from StorageCmdletWorker.
        /// </summary>
        public class GetKeyProviderWorker : StorageCmdletWorker
        {
            private readonly string[] _name;
            private readonly string[] _id;
            private readonly string _parameterSet;
            private readonly KeyProviderType[] _type;

            public GetKeyProviderWorker(string paramaterSet,
                                        string[] name,
                                        string[] id,
                                        KeyProviderType[] type,
                                        List<VIObjectCoreInterop> moList,
                                        string connectionId,
                                        ThreadSafeList outputSink)
                : base(outputSink, connectionId, moList)
            {
                _parameterSet = paramaterSet;
                _name = name;
                _id = id;
                _type = type;
            }

            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                try
                {
                    IEnumerable<KeyProviderInterop> keys = null;

                    // Picks the query from the parameter set name captured at creation; keys stays
                    // null if the name matches neither case.
                    switch (_parameterSet)
                    {
                        case "Default":
                            // Either filter may be null when its parameter was not given.
                            keys = Client.EncryptionService.GetKeyProviderEx(_name, _type);
                            break;
                        case GetKeyProvider.ByIdParamSet:
                            keys = Client.EncryptionService.GetKeyProviderById(_id);
                            break;
                    }

                    // Skips output when nothing came back.
                    if (keys.HasValue())
                    {
                        foreach (KeyProviderInterop key in keys)
                        {
                            // This is the worker's inherited WriteOutput, not the cmdlet's method
                            // of the same name.
                            WriteOutput(key);
                        }
                    }
                }
                catch (EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                {
                    // Passes server errors to the shared error service instead of letting them
                    // leave DoWork.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }

                // No tasks are produced.
                return null;
            }
        }
        #endregion
    }
}
