using System;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Commands.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Util10Ps;
using EvteTo.VimAutomation.Storage.Commands.Util;
using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Sms;
using EvteTo.VimAutomation.Storage.Types.V1.Sms;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.ViCore.Types.V1;
using VIObjectCoreInterop = EvteTo.VimAutomation.Sdk.Interop.V1.VIObjectCoreInterop;
using TaskInterop = EvteTo.VimAutomation.Sdk.Interop.V1.Task.TaskInterop;

namespace EvteTo.VimAutomation.Storage.Commands.Cmdlets.Sms
{
    #region Storage Provider CmdLets

    /// <summary>
    /// This cmdlet will return every Vvol Datastore Container information.
    /// A storage container's container ID, container name,
    /// provider ID, provider name, array ID, array name.
    /// </summary>
    [Cmdlet(VerbsCommon.Get, "VvolStorageContainer", DefaultParameterSetName = DefaultParamSet)]
    [OutputType(typeof(VvolStorageContainer))]
    public class GetVvolStorageContainer
        : StorageCmdletBase, BaseCmdlet.ParallelConnectionExecutor
    {
        /// <summary>
        /// The two parameter-set names are shared with the nested worker, which switches on the set
        /// name to choose the query; renaming either one means the worker's switch must change to
        /// match.
        /// </summary>
        private const string DefaultParamSet = "Default";
        private const string IdParamSet = "ById";

        #region Public properties

        [Parameter(Position = 0, ParameterSetName = DefaultParamSet)]
        [ValidateNotNullOrEmpty]
        public string[] Name { get; set; }

        [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
        [Alias("Provider")]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(new[] { typeof(VasaProvider) }, Critical = true)]
        public VasaProvider[] VasaProvider { get; set; }

        [Parameter(ParameterSetName = DefaultParamSet, ValueFromPipeline = true)]
        [Alias("Array")]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(new[] { typeof(VasaStorageArray) }, Critical = true)]
        public VasaStorageArray[] StorageArray { get; set; }

        [Parameter(ParameterSetName = IdParamSet, Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string[] Id { get; set; }

        /// <summary>
        /// This parameter records objects that the user has typed in. They will be used
        /// instead of the default servers every occasion that it is not null or empty.
        /// No instances will be created when we are getting them from the current server session.
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        public VIServer[] Server { get; set; }
        #endregion
        /// <summary>
        /// Method for retrieving the objects bound from parameters.
        /// </summary>
        /// <param name="moList">The objects retrieved from the parameters.</param>
        /// <param name="parameterName"></param>
        /// <param name="isServerParameterObnOnly">If the parameter from which we are getting the servers is obn only.</param>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            // Providers and arrays go into one list because the base class takes a single object
            // list. The worker later splits it again by runtime type.
            var moListLocal = new List<VIObjectCoreInterop>();
            // This stays null unless some object was bound, so with no provider or array the base
            // class gets null rather than an empty list.
            moList = null;
            List<string> strList = new List<string>();

            if (!VasaProvider.IsEmpty())
            {
                moListLocal.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(VasaProvider).ToArray());
                // Each parameter that added objects is recorded under its own name. With both
                // bound, the joined name is "VasaProvider,StorageArray".
                strList.Add("VasaProvider");
            }
            if (!StorageArray.IsEmpty())
            {
                moListLocal.AddRange(MoHelper.ConvertToVersion<VIObjectCoreInterop>(StorageArray).ToArray());
                strList.Add("StorageArray");
            }

            if (moListLocal.Count != 0)
            {
                moList = moListLocal.ToArray();
            }

            // Create a string containing the names of the parameters that were used to add objects to the list of mos.
            parameterName = string.Join(",", strList.ToArray());
            // Since we did not retrieve any items, we can safely say that the server parameter wasn't set to obn only.
            isServerParameterObnOnly = false;
        }

        /// <summary>
        /// This is a public wrapper so code outside the cmdlet's own call chain can emit a single
        /// object through WriteObject.
        /// </summary>
        public void WriteOutput(object obj) { WriteObject(obj); }

        #region BaseCmdlet overrides (to support parallel operations) - noop implementations

        /// <summary>
        /// In parallel mode the per-connection work is done by CreateWorker's worker, so this
        /// override is never meant to run.
        /// </summary>
        protected override List<TaskInterop> DoWork(StorageClient client,
            List<VIObjectCoreInterop> moList)
        {
            throw new NotImplementedException("The cmdlet logic is implemented in GetVvolStorageContainerWorker class");
        }

        /// <summary>
        /// Creates a worker object to invoke the BaseCmdlet.ParallelConnectionExecutor abstract method.
        /// </summary>
        /// <param name="outputSink"></param>
        /// <param name="connectionId"></param>
        /// <param name="moList"></param>
        /// <returns></returns>
        public BaseCmdlet.CmdletWorker CreateWorker(ThreadSafeList outputSink, string connectionId, List<VIObjectCoreInterop> moList)
        {
            // Create a new worker object with the parameters.
            return new GetVvolStorageContainerWorker(base.ParameterSetName, this.Name, this.Id, moList, connectionId, outputSink);
        }

        /// <summary>
        /// Only names and IDs the user typed are checked here. Provider or array objects passed in
        /// are not reported when they match no container.
        /// </summary>
        protected override void EndProcessingErrorHandled()
        {
            if (Name != null)
            {
                // The Name and Id given by the user are matched against the Name or Id property of
                // the objects written out. Each one with no match is reported as not found.
                _outputHelper.ReportErrorIfNotFound(Name, typeof(VIObject).GetProperty(nameof(VIObject.Name)));
            }

            if (this.Id != null)
            {
                _outputHelper.ReportErrorIfNotFound(this.Id, typeof(VIObject).GetProperty(nameof(VIObject.Id)));
            }
        }
        #endregion

        #region Nested type: GetVvolStorageContainerWorker

        /// <summary>
        /// One worker is created for each server connection. It holds copies of the cmdlet's
        /// filters, so it never reads cmdlet state from its own thread.
        /// </summary>
        public class GetVvolStorageContainerWorker : StorageCmdletWorker
        {
            private readonly string _parameterSetName;
            private readonly string[] _name;
            private readonly string[] _id;

            public GetVvolStorageContainerWorker(string parameterSetName, string[] name, string[] id, List<VIObjectCoreInterop> moList,
                string connectionId, ThreadSafeList outputSink)
                : base(outputSink, connectionId, moList)
            {
                _name = name;
                _id = id;
                // The set name is captured when the worker is created, so the worker runs the
                // query that matches how the parameters were bound.
                _parameterSetName = parameterSetName;
            }

            protected override List<ViCore.Interop.V1.Task.TaskInterop> DoWork(List<ViCore.Interop.V1.VIObjectCoreInterop> moList)
            {
                try
                {
                    System.Collections.Generic.IEnumerable<VvolStorageContainer> storageContainerList;
                    switch (_parameterSetName)
                    {
                        case DefaultParamSet:
                            List<VasaProvider> selectedProviderList = new List<VasaProvider>();
                            List<VasaStorageArray> selectedArrayList = new List<VasaStorageArray>();
                            // The list can be null when neither a provider nor an array was bound;
                            // both filter arrays then go to the service empty.
                            if (moList != null)
                            {
                                foreach (VIObjectCoreInterop mo in moList)
                                {
                                    // The combined list is split by runtime type back into
                                    // providers and arrays. An object of any other type is
                                    // silently skipped.
                                    if (mo is VasaProvider)
                                    {
                                        selectedProviderList.Add(mo as VasaProvider);
                                    }
                                    else if (mo is VasaStorageArray)
                                    {
                                        selectedArrayList.Add(mo as VasaStorageArray);
                                    }
                                }
                            }
                            storageContainerList = Client.SmsStorageService.GetVvolStorageContainer(_name, selectedProviderList.ToArray() ,selectedArrayList.ToArray());
                            break;

                        // In the ID set, Name, provider and array cannot be bound, so the query
                        // uses the IDs alone.
                        case IdParamSet:
                            storageContainerList = Client.SmsStorageService.GetVvolStorageContainerById(_id);
                            break;

                        default:
                            // A set name that matches neither case gives null here, and so nothing
                            // is written out.
                            storageContainerList = null;
                            break;
                    }

                    if (storageContainerList != null)
                    {
                        WriteOutput(storageContainerList, true);
                    }
                }
                catch (Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                {
                    // A server error is handed to the shared error service and does not escape the
                    // worker. Other connections keep running, and null is still returned.
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }
                return null;
            }
        }
        #endregion
    }

    #endregion

    #region Vasa Provider CmdLets

    /// <summary>
    /// This cmdlet will create a VasaProvider instance and register the VP to SPBM.
    /// </summary>
    [Cmdlet(VerbsCommon.New, "VasaProvider", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.Low, SupportsShouldProcess = true)]
    [OutputType(typeof(VasaProvider))]
    public class NewVasaProvider : StorageCmdletBase
    {
        /// <summary>
        /// Username and Password read and write these fields, and the prompt writes to them by
        /// reference. A value that came from a credential or a prompt therefore stays in place
        /// after validation.
        /// </summary>
        private string _username;
        private System.Security.SecureString _password;

        #region Public properties

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string Name { get; set; }

        [Parameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        public string Url { get; set; }

        [Parameter]
        [ValidateNotNullOrEmpty]
        public System.Management.Automation.PSCredential Credential { get; set; }

        [Parameter]
        [ValidateNotNullOrEmpty]
        public string Username
        {
            get { return _username; }
            set { _username = value; }
        }

        [Parameter]
        [ValidateNotNullOrEmpty]
        [SecureStringArgumentTransformation]
        public System.Security.SecureString Password
        {
            get { return _password; }
            set { _password = value; }
        }

        [Parameter]
        [ValidateNotNullOrEmpty]
        public string Description { get; set; }

        [Parameter]
        [ValidateNotNullOrEmpty]
        public string Certificate { get; set; }

        [Parameter]
        public SwitchParameter Force { get; set; }

        /// <summary>
        /// This parameter records objects that the user has typed in. They will be used
        /// instead of the default servers every occasion that it is not null or empty.
        /// No instances will be created when we are getting them from the current server session.
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        public VIServer[] Server { get; set; }
        #endregion

        /// <summary>
        /// Method for retrieving the objects bound from parameters.
        /// </summary>
        /// <param name="moList">The objects retrieved from the parameters.</param>
        /// <param name="parameterName"></param>
        /// <param name="isServerParameterObnOnly">If the parameter from which we are getting the servers is obn only.</param>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            var moListLocal = new List<VIObjectCoreInterop>();
            moList = null;
            List<string> strList = new List<string>();

            // Nothing is ever added to the local list, so moList stays null and parameterName
            // comes out as an empty string.
            if (moListLocal.Count != 0)
            {
                moList = moListLocal.ToArray();
            }

            // Create a string containing the names of the parameters that were used to add objects to the list of mos.
            parameterName = string.Join(",", strList.ToArray());
            // This is reported as true, unlike the Get cmdlets, even though no objects are
            // collected here.
            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj) { WriteObject(obj); }

        #region BaseCmdlet overrides
        /// <summary>
        /// Credential rules are checked once before any record is processed. They are: Credential
        /// or Username/Password, never both; prompt for anything left unset; fail when either value
        /// is still missing.
        /// </summary>
        protected override void TryValidateParameterList_OnBeginProcessing()
        {
            base.TryValidateParameterList_OnBeginProcessing();

            // Check the validity of the provided user authentication parameters.
            if (Credential != null)
            {
                // PSCredential parameter, Username and/or Password parameters are used at the same time.
                if (Username != null || Password != null)
                {
                    // This error is raised when Credential is given together with Username or
                    // Password, even if only one of those two is set.
                    throw new Sdk.Types.V1.ErrorHandling.VimException.VimException(
                        "NewVasaProvider_ValidateParameters_TooManyCredentials",
                        Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                        Strings.NewVasaProvider_ValidateParameters_TooManyCredentials,
                        Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.NonTerminating);
                }

                // PSCredential is used as source for Username and Password.
                // Username provided might contain leading backslash (DOMAIN\user). It should be trimmed off.
                _username = Credential.UserName.TrimStart(new[] { '\\' });
                // The SecureString reference is copied from the credential as is; it is not
                // duplicated.
                _password = Credential.Password;
            }
            else if (Username == null || Password == null)
            {
                // PSCredential is null - Username and/or Password should be provided via parameters
                // or user should be prompted.
                // The method has "by reference" parameters and will set them after truing to retrieve the values in the prompt.
                ViCore.Util10Ps.SharedParameterHelper.PromptForCredential(ref _username, ref _password, Strings.VasaProvider_CredentialsType, base.Host.UI);
            }

            // Check if both username and password are not null (failed to read from prompt).
            if (_username == null || _password == null)
            {
                // This runs when the prompt was cancelled or returned nothing, which leaves a
                // field null.
                throw new Sdk.Types.V1.ErrorHandling.VimException.VimException(
                    "NewVasaProvider_ValidateParameters_NoCredentials",
                    Sdk.Types.V1.ErrorHandling.VimException.ErrorCategory.InvalidArgument,
                    Strings.NewVasaProvider_ValidateParameters_NoCredentials,
                    Sdk.Types.V1.ErrorHandling.VimException.VimExceptionSeverity.NonTerminating);
            }
        }

        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            try
            {
                string targetMessage = string.Format(Strings.Sms_NewVasaProvider_Target, Url);
                string actionMessage = Strings.Sms_NewVasaProvider_Action;

                // The provider is registered only after ShouldProcess agrees, so -WhatIf never
                // contacts the service. Force is passed straight to the registration call.
                if (ShouldProcess(targetMessage, actionMessage))
                {
                    VasaProviderInterop provider = client.SmsStorageService.RegisterVasaProvider(Name, Description,
                        Certificate, Url, _username, _password, Force);
                    WriteOutput(provider);
                }
            }
            catch (Sdk.Types.V1.ErrorHandling.VimException.VimException e)
            {
                CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
            }
            return null;
        }

        protected override void EndProcessingErrorHandled()
        {
        }
        #endregion
    }

    /// <summary>
    /// This cmdlet will remove a VasaProvider instance and unregister the VP to SPBM.
    /// </summary>
    [Cmdlet(VerbsCommon.Remove, "VasaProvider", DefaultParameterSetName = "Default", ConfirmImpact = ConfirmImpact.High, SupportsShouldProcess = true)]
    [OutputType(typeof(void))]
    public class RemoveVasaProvider : StorageCmdletBase
    {
        #region Public properties

        [Parameter(Position = 0, ValueFromPipeline = true, ParameterSetName = "Default")]
        [ViParameter(Mandatory = true)]
        [ValidateNotNullOrEmpty]
        [ObnArgumentTransformation(new[] { typeof(VasaProvider) }, Critical = true)]
        public VasaProvider[] Provider { get; set; }

        /// <summary>
        /// This parameter records objects that the user has typed in. They will be used
        /// instead of the default servers every occasion that it is not null or empty.
        /// No instances will be created when we are getting them from the current server session.
        /// </summary>
        [Parameter]
        [ObnArgumentTransformation(new[] { typeof(VIServer) }, Critical = true)]
        public VIServer[] Server { get; set; }
        #endregion

        /// <summary>
        /// Method for retrieving the objects bound from parameters.
        /// </summary>
        /// <param name="moList">The objects retrieved from the parameters.</param>
        /// <param name="parameterName"></param>
        /// <param name="isServerParameterObnOnly">If the parameter from which we are getting the servers is obn only.</param>
        protected override void GetMoListFromCmdletParameter(out IList<VIObjectCoreInterop> moList, out string parameterName, out bool isServerParameterObnOnly)
        {
            // Providers bound to Provider are the only objects handed to DoWork. A null Provider
            // is not guarded against here.
            moList = MoHelper.ConvertToVersion<VIObjectCoreInterop>(Provider).ToArray();
            parameterName = "Provider";
            isServerParameterObnOnly = true;
        }

        public void WriteOutput(object obj) { WriteObject(obj); }

        #region BaseCmdlet overrides
        protected override List<TaskInterop> DoWork(StorageClient client, List<VIObjectCoreInterop> moList)
        {
            List<VasaProvider> selectedProviderList = new List<VasaProvider>();
            // Every provider is confirmed before any is unregistered. At High impact the user sees
            // all the prompts first, and a refused one is simply left out.
            foreach (VasaProvider provider in moList)
            {
                string targetMessage = string.Format(Strings.Sms_RemoveVasaProvider_DoWork_ActionMessage,
                                                      Strings.Sms_RemoveVasaProvider_UnregisterProvider,
                                                      provider.Name);
                if (ShouldProcess(targetMessage, targetMessage, Strings.Sms_RemoveVasaProvider_DoWork_ActionCaption))
                {
                    selectedProviderList.Add(provider);
                }
            }

            foreach (VasaProvider provider in selectedProviderList)
            {
                // Each unregister call has its own try/catch, so one failure is reported and the
                // other providers are still removed.
                try
                {
                    client.SmsStorageService.UnregisterVasaProvider(provider);
                }
                catch (Sdk.Types.V1.ErrorHandling.VimException.VimException e)
                {
                    CoreServiceFactory.CoreService.ErrorService.ProcessError(e);
                }
            }
            return null;
        }

        protected override void EndProcessingErrorHandled()
        {
        }
        #endregion
    }
    #endregion
}
