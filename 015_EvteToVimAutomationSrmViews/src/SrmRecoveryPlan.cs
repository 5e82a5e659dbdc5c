/*
 * Wraps one recovery plan on the server and sends requests about it: reading its info, peer,
 * location, parent folder and running state; starting and cancelling runs; handling prompts; and
 * editing its protection groups, per-VM recovery settings and test network mappings. Each method
 * puts this object's reference in the request's _this, converts view arguments to WSDL types
 * through Convert, calls Client.SrmService, and wraps replies in view objects bound to the same
 * Client. Every method marked with SupportedSinceApiVersion, other than the Start variants, first
 * passes its own MethodBase and Client.ApiVersion to MethodCallValidations.ValidateMethod. All
 * three Start variants instead check only the mode enum against that version. Any exception,
 * including one raised during validation or argument conversion, goes to Client.ProcessException,
 * and the exception that call returns is thrown.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using EvteTo.Vim;
using EvteTo.VimAutomation.Srm.WsdlTypes;
using Convert = EvteTo.VimAutomation.Srm.Views.Utils.Convert;
using ManagedObjectReference = EvteTo.Vim.ManagedObjectReference;

namespace EvteTo.VimAutomation.Srm.Views
{
    public class SrmRecoveryPlan : SrmManagedObject
    {
        /// <summary>
        /// Takes no reference and no client; every method below reads This and Client, so those
        /// need values before any call is made on an instance built this way.
        /// </summary>
        public SrmRecoveryPlan()
        {
        }

        public SrmRecoveryPlan(EvteTo.Vim.ManagedObjectReference reference, SrmClient client)
            : base(reference, client)
        {
        }
        /// <summary>
        /// RecoveryPlanGetInfo
        /// </summary>
        public SrmRecoveryPlanInfo GetInfo()
        {
            try
            {
                var results = Client.SrmService
                    .RecoveryPlanGetInfo(new RecoveryPlanGetInfoRequest
                        {
                            RecoveryPlanGetInfo = new RecoveryPlanGetInfoRequestType
                                {
                                    _this = This
                                }
                        }).RecoveryPlanGetInfoResponse.returnval;
                // A null returnval gives null; otherwise the WSDL info object is wrapped in an
                // SrmRecoveryPlanInfo bound to this Client.
                return results == null ? null : new SrmRecoveryPlanInfo(results, Client);
            }
            catch (Exception e)
            {
                // The tag is the server call name RecoveryPlanGetInfo, not the method name
                // GetInfo, so errors name the server operation.
                throw Client.ProcessException(e, "RecoveryPlanGetInfo");
            }
        }

        /// <summary>
        /// RecoveryPlanGetPeer
        /// </summary>
        public SrmRecoveryPlanPeer GetPeer()
        {
            try
            {
                var results = Client.SrmService
                    .RecoveryPlanGetPeer(new RecoveryPlanGetPeerRequest
                        {
                            RecoveryPlanGetPeer = new RecoveryPlanGetPeerRequestType
                                {
                                    _this = This
                                }
                        }).RecoveryPlanGetPeerResponse.returnval;
                // A null returnval gives null; otherwise the peer is wrapped in an
                // SrmRecoveryPlanPeer with this Client.
                return results == null ? null : new SrmRecoveryPlanPeer(results, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RecoveryPlanGetPeer");
            }
        }

        /// <summary>
        /// Start
        /// </summary>
        public void Start(SrmRecoveryPlanRecoveryMode mode)
        {
            try
            {
                // Runs before Convert.Enum maps mode to the WSDL enum, so if the check throws,
                // nothing is converted or sent; this overload has no method-level version check.
                MethodCallValidations.ValidateEnumValue(mode, Client.ApiVersion);
                // Sends options as null and drops the reply, so this overload returns nothing the
                // caller could use to follow the run; StartEx_Task returns a task reference
                // instead.
                Client.SrmService
                    .Start(new StartRequest
                        {
                            Start = new StartRequestType
                                {
                                    _this = This,
                                    mode = Convert.Enum<SrmRecoveryPlanRecoveryMode, WsdlTypes.SrmRecoveryPlanRecoveryMode>(mode),
                                    options = null
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "Start");
            }
        }

        /// <summary>
        /// Start with options. Obsolete as of ApiVersion 12.0. Use ManagedObjectReference StartEx(SrmRecoveryPlanRecoveryMode, SrmRecoveryOptions) instead.
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        [Obsolete("Obsolete as of Api version 12.0. Use ManagedObjectReference StartEx(SrmRecoveryPlanRecoveryMode, SrmRecoveryOptions) instead.")]
        public void Start(SrmRecoveryPlanRecoveryMode mode, SrmRecoveryOptions options)
        {
            try
            {
                // Although this overload carries SupportedSinceApiVersion("5.0"), it checks only
                // the mode enum against the API version, like the one-argument overload.
                MethodCallValidations.ValidateEnumValue(mode, Client.ApiVersion);
                // options.ToWsdl() is called on the argument, so a null options throws
                // NullReferenceException inside the try and surfaces through ProcessException as a
                // Start failure; the one-argument overload is the way to send no options.
                Client.SrmService
                    .Start(new StartRequest
                        {
                            Start = new StartRequestType
                                {
                                    _this = This,
                                    mode = Convert.Enum<SrmRecoveryPlanRecoveryMode, WsdlTypes.SrmRecoveryPlanRecoveryMode>(mode),
                                    options = options.ToWsdl()
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "Start");
            }
        }

        /// <summary>
        /// Start with options.
        /// </summary>
        [SupportedSinceApiVersion("12.0")]
        public ManagedObjectReference StartEx_Task(SrmRecoveryPlanRecoveryMode mode, SrmRecoveryOptions options)
        {
            try
            {
                // The same enum check as the Start overloads; the 12.0 attribute on this method is
                // not passed to ValidateMethod here.
                MethodCallValidations.ValidateEnumValue(mode, Client.ApiVersion);
                // Builds the same mode and options pair as the obsolete Start overload, so null
                // options fails the same way in ToWsdl, but the server's returnval is kept.
                var result = Client.SrmService
                    .StartEx_Task(new StartEx_TaskRequest
                    {
                        StartEx_Task = new StartExRequestType
                        {
                            _this = This,
                            mode = Convert.Enum<SrmRecoveryPlanRecoveryMode, WsdlTypes.SrmRecoveryPlanRecoveryMode>(mode),
                            options = options.ToWsdl()
                        }
                    }).StartEx_TaskResponse.returnval;

                // Converted to a plain Vim ManagedObjectReference and not wrapped in a view class,
                // unlike GetParentFolder, which goes through ConvertOutputForManagedObject.
                return Convert.ToView(result);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "StartEx_Task");
            }
        }

        /// <summary>
        /// Cancel
        /// </summary>
        public void Cancel()
        {
            try
            {
                // Sends only this plan's reference, with no validation and no result; whether a
                // run was actually cancelled is not reported here, and RecoveryPlanHasRunningTask
                // can be called afterwards to check.
                Client.SrmService
                    .Cancel(new CancelRequest
                        {
                            Cancel = new CancelRequestType
                                {
                                    _this = This
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "Cancel");
            }
        }

        /// <summary>
        /// ListPrompts
        /// </summary>
        public List<SrmRecoveryPlanRecoveryPrompt> ListPrompts()
        {
            try
            {
                // The WSDL prompt array and the Client go to ConvertOutputForDataObjectList, which
                // makes the view list; unlike ListPlans, this method does not build the list
                // itself.
                return Utils.InvokeServer.ConvertOutputForDataObjectList<WsdlTypes.SrmRecoveryPlanRecoveryPrompt, SrmRecoveryPlanRecoveryPrompt>(Client.SrmService
                    .ListPrompts(new ListPromptsRequest
                        {
                            ListPrompts = new ListPromptsRequestType
                                {
                                    _this = This
                                }
                        }).ListPromptsResponse1, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "ListPrompts");
            }
        }

        /// <summary>
        /// AnswerPrompt
        /// </summary>
        public void AnswerPrompt(string key, bool cancelVmRecovery, string response)
        {
            try
            {
                // key, cancelVmRecovery and response are sent untouched, and key and response are
                // not checked for null here.
                Client.SrmService
                    .AnswerPrompt(new AnswerPromptRequest
                        {
                            AnswerPrompt = new AnswerPromptRequestType
                                {
                                    _this = This,
                                    key = key,
                                    cancelVmRecovery = cancelVmRecovery,
                                    response = response
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "AnswerPrompt");
            }
        }

        /// <summary>
        /// Adds a protection group of datastores to a recovery plan.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public void AddProtectionGroup(ManagedObjectReference group)
        {
            try
            {
                // GetCurrentMethod identifies this exact method, attribute included, so moving
                // this call into a shared helper would hand the helper's MethodBase to the
                // validator instead.
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                Client.SrmService
                    .AddProtectionGroup(new AddProtectionGroupRequest
                        {
                            AddProtectionGroup = new AddProtectionGroupRequestType
                                {
                                    _this = This,
                                    group = Convert.ToWsdl(group)
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "AddProtectionGroup");
            }
        }

        /// <summary>
        ///  Retrieves the settings for a VM recovery.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public SrmRecoverySettings GetRecoverySettings(ManagedObjectReference vm)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // ConvertOutputForDataObject maps the WSDL settings reply to the view
                // SrmRecoverySettings; SetRecoverySettings sends settings the other way through
                // Convert.ToWsdl.
                return Utils.InvokeServer.ConvertOutputForDataObject<WsdlTypes.SrmRecoverySettings, SrmRecoverySettings>(Client.SrmService
                .GetRecoverySettings(new GetRecoverySettingsRequest
                {
                    GetRecoverySettings = new GetRecoverySettingsRequestType
                    {
                        _this = This,
                        vm = Convert.ToWsdl(vm)
                    }
                }).GetRecoverySettingsResponse.returnval, Client);
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "GetRecoverySettings");
            }
        }

        /// <summary>
        /// Gets the parent recovery plan folder of the recovery plan.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public SrmRecoveryPlanFolder GetParentFolder()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Returns the folder as an SrmRecoveryPlanFolder view bound to Client, so folder
                // methods such as ListChildRecoveryPlans can be called on it directly.
                return Utils.InvokeServer.ConvertOutputForManagedObject<SrmRecoveryPlanFolder>(Client.SrmService
                    .RecoveryPlanGetParentFolder(new RecoveryPlanGetParentFolderRequest
                                     {
                                         RecoveryPlanGetParentFolder = new RecoveryPlanGetParentFolderRequestType
                                         {
                                             _this = This
                                         }
                                     }).RecoveryPlanGetParentFolderResponse.returnval, Client);
            }
            catch (Exception e)
            {
                // The tag is the method name GetParentFolder, while the server call is
                // RecoveryPlanGetParentFolder; this is the reverse of GetInfo, which uses the
                // server name.
                throw Client.ProcessException(e, "GetParentFolder");
            }
        }

        /// <summary>
        /// Configures a specified VM with the specified recovery settings.
        /// </summary>
        [SupportedSinceApiVersion("3.0")]
        public void SetRecoverySettings(ManagedObjectReference vm, SrmRecoverySettings settings)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Both vm and settings go through Convert.ToWsdl before sending; the reply is
                // ignored, and GetRecoverySettings reads the stored values back.
                Client.SrmService
                    .SetRecoverySettings(new SetRecoverySettingsRequest
                        {
                            SetRecoverySettings = new SetRecoverySettingsRequestType()
                                {
                                    _this = This,
                                    vm = Convert.ToWsdl(vm),
                                    settings = Convert.ToWsdl(settings)
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "SetRecoverySettings");
            }
        }

        /// <summary>
        /// RecoveryPlanGetLocation
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        public string RecoveryPlanGetLocation()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Returns the server's string unchanged, including null if the server sends none.
                return Client.SrmService
                    .RecoveryPlanGetLocation(new RecoveryPlanGetLocationRequest
                    {
                        RecoveryPlanGetLocation = new RecoveryPlanGetLocationRequestType
                        {
                            _this = This
                        }
                    }).RecoveryPlanGetLocationResponse.returnval;
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RecoveryPlanGetLocation");
            }
        }

        /// <summary>
        /// RemoveProtectionGroupFromRecoveryPlan
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        public void RemoveProtectionGroupFromRecoveryPlan(ManagedObjectReference group)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Removes the group by reference; its attribute requires API 5.0, while the
                // matching AddProtectionGroup is marked from 3.0.
                Client.SrmService
                    .RemoveProtectionGroupFromRecoveryPlan(new RemoveProtectionGroupFromRecoveryPlanRequest
                        {
                            RemoveProtectionGroupFromRecoveryPlan = new RemoveProtectionGroupFromRecoveryPlanRequestType
                                {
                                    _this = This,
                                    group = Convert.ToWsdl(group)
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RemoveProtectionGroupFromRecoveryPlan");
            }
        }

        /// <summary>
        /// AddTestNetworkMappingToRecoveryPlan
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        public void AddTestNetworkMappingToRecoveryPlan(ManagedObjectReference secondaryNetwork, ManagedObjectReference testNetwork)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Pairs secondaryNetwork with testNetwork;
                // RemoveTestNetworkMappingFromRecoveryPlan undoes a mapping using secondaryNetwork
                // alone.
                Client.SrmService
                    .AddTestNetworkMappingToRecoveryPlan(new AddTestNetworkMappingToRecoveryPlanRequest()
                        {
                            AddTestNetworkMappingToRecoveryPlan = new AddTestNetworkMappingToRecoveryPlanRequestType
                                {
                                    _this = This,
                                    secondaryNetwork = Convert.ToWsdl(secondaryNetwork),
                                    testNetwork = Convert.ToWsdl(testNetwork)
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "AddTestNetworkMappingToRecoveryPlan");
            }
        }

        /// <summary>
        /// RemoveTestNetworkMappingFromRecoveryPlan
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        public void RemoveTestNetworkMappingFromRecoveryPlan(ManagedObjectReference secondaryNetwork)
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Only secondaryNetwork identifies which mapping to remove; no test network is
                // sent.
                Client.SrmService
                    .RemoveTestNetworkMappingFromRecoveryPlan(new RemoveTestNetworkMappingFromRecoveryPlanRequest
                        {
                            RemoveTestNetworkMappingFromRecoveryPlan = new RemoveTestNetworkMappingFromRecoveryPlanRequestType()
                                {
                                    _this = This, 
                                    secondaryNetwork = Convert.ToWsdl(secondaryNetwork)
                                }
                        });
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RemoveTestNetworkMappingFromRecoveryPlan");
            }
        }

        /// <summary>
        /// RecoveryPlanHasRunningTask
        /// </summary>
        [SupportedSinceApiVersion("5.0")]
        public bool RecoveryPlanHasRunningTask()
        {
            try
            {
                MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);
                // Returns the server's flag as is; nothing is cached, so after Start, StartEx_Task
                // or Cancel the value must be fetched again.
                return Client.SrmService
                    .RecoveryPlanHasRunningTask(new RecoveryPlanHasRunningTaskRequest()
                    {
                        RecoveryPlanHasRunningTask = new RecoveryPlanHasRunningTaskRequestType()
                        {
                            _this = This
                        }
                    }).RecoveryPlanHasRunningTaskResponse.returnval;
            }
            catch (Exception e)
            {
                throw Client.ProcessException(e, "RecoveryPlanHasRunningTask");
            }
        }
    }
}
