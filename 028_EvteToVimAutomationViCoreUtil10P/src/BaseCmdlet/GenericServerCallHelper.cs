using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.ViCore.Interop.V1.Task;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;
using System.Management.Automation;
using EvteTo.VimAutomation.ViCore.Util10;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// Generic service operation call helper.
    /// </summary>
    public class GenericServerCallHelper
    {
        /// <summary>
        /// The cmdlet on whose behalf the operations are performed.
        /// </summary>
        private readonly BaseCmdlet _cmdlet;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cmdlet">Cmdlet for Termination error handling.</param>
        public GenericServerCallHelper(BaseCmdlet cmdlet)
        {
            _cmdlet = cmdlet;
        }

        #region Delegates.

        /// <summary>
        /// A handler to attach to the mass operation framework.
        /// </summary>
        /// <param name="objToPerformOn">Operation target.</param>
        /// <param name="runAsynch">RunAsync</param>
        /// <returns>Task object.</returns> 
        public delegate TaskInterop OperationHandler<T>(T objToPerformOn, bool runAsynch);

        /// <summary>
        /// A handler to attach to the mass operation framework.
        /// </summary>
        /// <param name="objToMove">Operation target.</param>
        /// <param name="destination">Operation destination.</param>
        /// <param name="runAsynch">RunAsync</param>
        /// <returns>Task object.</returns>
        public delegate TaskInterop MoveHandler<T>(T objToMove, VIContainerInterop destination, bool runAsynch);

        #endregion

        #region Public methods.

        /// <summary>
        /// Performs cmdlet operations on an array of objects of the specified type by calling their
        /// service interface implementation.
        /// </summary>
        /// <typeparam name="T">Type of the objects to operate with.</typeparam>
        /// <param name="objects">Objects to operate with.</param>
        /// <param name="operation">Operation to perform.</param>
        /// <param name="runAsynch">Whether asynchronous mode is enabled.</param>
        /// <returns>List of tasks started by the operation.</returns>
        public List<TaskInterop> PerformOperationOnObjects<T>(
            List<T> objects, OperationHandler<T> operation, bool runAsynch) where T : VIObjectInterop
        {
            List<TaskInterop> tasks = new List<TaskInterop>();
            // The cmdlet name serves as the ShouldProcess action text, and the object's friendly
            // name serves as the target.
            string cmdletName = _cmdlet.MyInvocation.MyCommand.Name;

            foreach (T objToOperateOn in objects)
            {
                try
                {
                    string actionName = GetViObjectFriendlyName(objToOperateOn);
                    // Objects the user declines under -WhatIf or -Confirm produce no task and no
                    // error.
                    if (_cmdlet.ShouldProcess(actionName, cmdletName))
                    {
                        tasks.Add(operation(objToOperateOn, runAsynch));
                    }
                }
                catch (VimException ex)
                {
                    _cmdlet.MessageHelper.WriteNonTerminatingError(ex);
                }

                catch (Exception ex)
                {
                    // Non-VimException errors are tagged with the object's connection id so they
                    // are reported against the right server.
                    _cmdlet.MessageHelper.WriteNonTerminatingError(ex, objToOperateOn.GetClient().ConnectionId);
                }
            }
            return tasks;
        }

        /// <summary>
        /// Returns a User-Friendly name for the requested object.
        /// </summary>
        /// <param name="obj">Object to be inspected.</param>
        /// <returns>String containing its friendly name.</returns>
        /// 
        public static string GetViObjectFriendlyName(VIObjectInterop obj)
        {
            string objectType = obj.GetClient().MoService.GetInterfaceType(obj.GetType()).Name;

            // The resource key is built from the object's interface type name. When the resource
            // is missing or empty, the bare object name is used.
            string pattern = ResourceHelper.ResourceService.GetString(
                "Core_BaseCmdlet_GetObjectUserFriendlyName_" + objectType);
            if (string.IsNullOrEmpty(pattern))
            {
                return obj.Name;
            }
            else
            {
                // The resource pattern receives the object name as argument {0}.
                return string.Format(pattern, obj.Name);
            }
        }

        #endregion
    }
}
