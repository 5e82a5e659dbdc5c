using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Srm.Views
{
   /// <summary>
   /// Guards run before each server call so that members newer than the connected server's API
   /// version fail locally with NotSupportedException instead of going to the server.
   /// </summary>
   internal static class MethodCallValidations
   {
      /// <summary>
      /// A null apiVersion skips the check, so every enum value is allowed before a version is
      /// known.
      /// </summary>
      public static void ValidateEnumValue(Enum enumValue, Version apiVersion)
      {
         if (apiVersion != null)
         {
            // The lookup uses the value's ToString name, so a value with no single named member,
            // such as a combined flags value, yields no match and passes unchecked.
            MemberInfo[] memInfo = enumValue.GetType().GetMember(enumValue.ToString());

            //Method call should return a single MemberInfo object.
            if (memInfo.Length == 1)
            {
               object[] attributes = memInfo[0].GetCustomAttributes(typeof(SupportedSinceApiVersion), false);

               // A value without the attribute is treated as supported at every version.
               if (attributes.Length == 1)
               {
                  // The check is strictly greater than, so a value marked "5.0" is allowed on a
                  // 5.0 server.
                  if (((SupportedSinceApiVersion)attributes[0]).Version > apiVersion)
                  {
                     throw new NotSupportedException(string.Format(Resources.Strings.Views_ValueNotSupportedForApiVersion, enumValue, apiVersion));
                  }
               }
            }
         }
      }

      /// <summary>
      /// A null version or a null method skips the check. Methods without the attribute, like the
      /// login and recovery plan calls on SrmApi, are never blocked.
      /// </summary>
      public static void ValidateMethod(MethodBase method, Version apiVersion)
      {
         if ((apiVersion != null) && (method != null))
         {
            object[] methodAttributes = method.GetCustomAttributes(typeof(SupportedSinceApiVersion), false);
            if (methodAttributes.Length == 1)
            {
               if (((SupportedSinceApiVersion)methodAttributes[0]).Version > apiVersion)
               {
                  throw new NotSupportedException(string.Format(Resources.Strings.Views_MethodNotSupportedForApiVersion, method.Name, apiVersion));
               }
            }
         }
      }
   }

   /// <summary>
   /// Only one attribute is allowed per member, which matches the Length == 1 checks in the
   /// validators.
   /// </summary>
   [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field, Inherited = false, AllowMultiple = false)]
   public class SupportedSinceApiVersion : Attribute
   {
      /// <summary>
      /// The version string is parsed once, when the attribute is built by reflection, so a string
      /// that won't parse fails at lookup time rather than at declaration.
      /// </summary>
      public SupportedSinceApiVersion(string version)
      {
         Version = Utils.Convert.ToVersion(version);
      }

      public Version Version { private set; get; }
   }

   /// <summary>
   /// Wsdl name: SrmCreateRecoveryPlanTask
   /// </summary>
   public class CreateRecoveryPlanTask :  global::EvteTo.VimAutomation.Srm.Views.SrmManagedObject
   {

       public CreateRecoveryPlanTask()
       {
       }

       public CreateRecoveryPlanTask(ManagedObjectReference managedObjectReference, SrmClient client) : base(managedObjectReference, client)
       {
       }
       /// <summary>
       /// Retrieves exception for SRM UI to display upon createRecoveryPlan error.
       /// 
       /// Throws an InvalidState fault if createRecoveryPlan has not reached its end state yet.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public LocalizedMethodFault GetCreateRecovryPlanFailure() {
           try {
               // GetCurrentMethod returns this method, so the version check reads this method's
               // own attribute. Moving the call into a helper would make it check the helper
               // instead.
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.Convert.ToView(Client.SrmService.GetCreateRecovryPlanFailure(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetCreateRecovryPlanFailureRequest() {
                       GetCreateRecovryPlanFailure  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetCreateRecovryPlanFailureRequestType() {
                           _this  =  This,
                       },
                   }).GetCreateRecovryPlanFailureResponse.returnval);
           } catch (System.Exception e) {
               // Every failure, including the NotSupportedException from the version check, goes
               // through the client's exception processing along with the operation name.
               throw Client.ProcessException(e, "GetCreateRecovryPlanFailure");
           }
       }
       /// <summary>
       /// Retrieves the recovery plan created by the createRecoveryPlan call.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public SrmRecoveryPlan GetNewRecoveryPlan() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmRecoveryPlan>(Client.SrmService.GetNewRecoveryPlan(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetNewRecoveryPlanRequest() {
                       GetNewRecoveryPlan  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetNewRecoveryPlanRequestType() {
                           _this  =  This,
                       },
                   }).GetNewRecoveryPlanResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetNewRecoveryPlan");
           }
       }
       /// <summary>
       /// Checks if the createRecoveryPlanc call has completed.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public Boolean IsCreateRecoveryPlanComplete() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Client.SrmService.IsCreateRecoveryPlanComplete(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsCreateRecoveryPlanCompleteRequest() {
                       IsCreateRecoveryPlanComplete  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsCreateRecoveryPlanCompleteRequestType() {
                           _this  =  This,
                       },
                   }).IsCreateRecoveryPlanCompleteResponse.returnval;
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "IsCreateRecoveryPlanComplete");
           }
       }
   } //class CreateRecoveryPlanTask
    /// <summary>
    /// Wsdl name: SrmDeleteRecoveryPlanTask
    /// </summary>
    public class DeleteRecoveryPlanTask :  global::EvteTo.VimAutomation.Srm.Views.SrmManagedObject
    {

       public DeleteRecoveryPlanTask()
        {
        }

       public DeleteRecoveryPlanTask(ManagedObjectReference managedObjectReference, SrmClient client) : base(managedObjectReference, client)
       {
       }
       /// <summary>
       /// Retrieves exception for SRM UI to display upon deleteRecoveryPlan error.
       /// 
       /// Throws an InvalidState fault if deleteRecovryPlan has not reached its end state yet.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public LocalizedMethodFault GetDeleteRecovryPlanFailure() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.Convert.ToView(Client.SrmService.GetDeleteRecovryPlanFailure(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetDeleteRecovryPlanFailureRequest() {
                       GetDeleteRecovryPlanFailure  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetDeleteRecovryPlanFailureRequestType() {
                           _this  =  This,
                       },
                   }).GetDeleteRecovryPlanFailureResponse.returnval);
           } catch (System.Exception e) {
               // The name passed here is spelled differently from the method and the service call,
               // so it is not the same string as the operation it reports.
               throw Client.ProcessException(e, "GetDeleteRecoveryPlanFailure");
           }
       }
       /// <summary>
       /// Checks if the deleteRecoveryPlan call has completed.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public Boolean IsDeleteRecoveryPlanComplete() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Client.SrmService.IsDeleteRecoveryPlanComplete(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsDeleteRecoveryPlanCompleteRequest() {
                       IsDeleteRecoveryPlanComplete  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsDeleteRecoveryPlanCompleteRequestType() {
                           _this  =  This,
                       },
                   }).IsDeleteRecoveryPlanCompleteResponse.returnval;
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "IsDeleteRecoveryPlanComplete");
           }
       }
    } //class DeleteRecoveryPlanTask
    /// <summary>
    /// Wsdl name: SrmDiscoverDevicesTask
    /// </summary>
    public class DiscoverDevicesTask :  global::EvteTo.VimAutomation.Srm.Views.SrmManagedObject
    {

       public DiscoverDevicesTask()
        {
        }

       public DiscoverDevicesTask(ManagedObjectReference managedObjectReference, SrmClient client) : base(managedObjectReference, client)
       {
       }
       /// <summary>
       /// Checks a discoverDevices operation for success or failures.
       /// 
       /// Throws an InvalidState fault if the operation is in progress.
       /// Returns empty list if discoverDevices succeeded.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public SrmDiscoverDevicesTaskDiscoverDevicesFailure[] GetDiscoverDevicesTaskFailures() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               // The response array is turned into view objects bound to this client and then
               // copied into an array. Per the summary, success comes back as an empty list.
               return Utils.InvokeServer.ConvertOutputForDataObjectList<EvteTo.VimAutomation.Srm.WsdlTypes.SrmDiscoverDevicesTaskDiscoverDevicesFailure,SrmDiscoverDevicesTaskDiscoverDevicesFailure>(Client.SrmService.GetDiscoverDevicesTaskFailures(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetDiscoverDevicesTaskFailuresRequest() {
                       GetDiscoverDevicesTaskFailures  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetDiscoverDevicesTaskFailuresRequestType() {
                           _this  =  This,
                       },
                   }).GetDiscoverDevicesTaskFailuresResponse1, Client).ToArray();
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetDiscoverDevicesTaskFailures");
           }
       }
       /// <summary>
       /// Checks if the discoverDevices call has completed.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public Boolean IsDiscoverDevicesTaskComplete() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Client.SrmService.IsDiscoverDevicesTaskComplete(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsDiscoverDevicesTaskCompleteRequest() {
                       IsDiscoverDevicesTaskComplete  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsDiscoverDevicesTaskCompleteRequestType() {
                           _this  =  This,
                       },
                   }).IsDiscoverDevicesTaskCompleteResponse.returnval;
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "IsDiscoverDevicesTaskComplete");
           }
       }
    } //class DiscoverDevicesTask
    /// <summary>
    /// Wsdl name: SrmRemoveProtectionGroupTask
    /// </summary>
    public class RemoveProtectionGroupTask :  global::EvteTo.VimAutomation.Srm.Views.SrmManagedObject
    {

       public RemoveProtectionGroupTask()
        {
        }

       public RemoveProtectionGroupTask(ManagedObjectReference managedObjectReference, SrmClient client) : base(managedObjectReference, client)
       {
       }
       /// <summary>
       /// Retrieves results for every removeProtectionGroup operation.
       /// 
       /// Throws an InvalidState fault if the operation is in progress.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public SrmTaskInfo[] GetRemoveProtectionGroupResult() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               // Each task info is converted on its own with ToView, and ConvertAll throws if the
               // response array is null.
               return Array.ConvertAll<EvteTo.VimAutomation.Srm.WsdlTypes.TaskInfo, SrmTaskInfo>(Client.SrmService.GetRemoveProtectionGroupResult(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetRemoveProtectionGroupResultRequest() {
                       GetRemoveProtectionGroupResult  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetRemoveProtectionGroupResultRequestType() {
                           _this  =  This,
                       },
                   }).GetRemoveProtectionGroupResultResponse1, Utils.Convert.ToView);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetRemoveProtectionGroupResult");
           }
       }
       /// <summary>
       /// Checks if the removeProtectionGroup call has completed.
       /// </summary>
       [SupportedSinceApiVersion("5.0")]
       public Boolean IsRemoveProtectionGroupComplete() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Client.SrmService.IsRemoveProtectionGroupComplete(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsRemoveProtectionGroupCompleteRequest() {
                       IsRemoveProtectionGroupComplete  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsRemoveProtectionGroupCompleteRequestType() {
                           _this  =  This,
                       },
                   }).IsRemoveProtectionGroupCompleteResponse.returnval;
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "IsRemoveProtectionGroupComplete");
           }
       }
    } //class RemoveProtectionGroupTask
    /// <summary>
    /// Wsdl name: SrmApi
    /// </summary>
    [Obsolete]
    public class SrmApi :  global::EvteTo.VimAutomation.Srm.Views.SrmManagedObject
    {

       /// <summary>
       /// Only a reference-based constructor exists, so this view can't be created without a
       /// client.
       /// </summary>
       public SrmApi(ManagedObjectReference reference, SrmClient client) : base(reference, client)
       {
       }
       /// <summary>
       /// Retrieves the API version for the binding.
       /// 
       /// This method is used to check minimal compatibility.
       /// To retrieve the version of SRM use
       /// ServiceContent.about.innerProduct.version.
       ///
       ///
       /// <para>Added In: version 1.0.</para>
       /// <para>Supported until at least: version 3.01</para>
       /// </summary>
       public String GetApiVersion() {
           try {
               // This call goes through an inherited SrmService member rather than
               // Client.SrmService, and it has no version check, since it is the call used to
               // check compatibility.
               return SrmService.GetApiVersion(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetApiVersionRequest() {
                       GetApiVersion  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetApiVersionRequestType() {
                           _this  =  This,
                       },
                   }).GetApiVersionResponse.returnval;
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetApiVersion");
           }
       }
       /// <summary>
       /// Retrieves the final status of the recovery plan.
       /// 
       /// <c>Experimental</c>
       /// 
       /// Deprecated as of SRM API 2.0. Now included in additional paramter in the QueryRecoveryPlansCallback.
       ///
       ///
       /// <param name="name">Name of the recovery plan</param>
       /// <param name="offset">Lines to offset by.  Use 0 to start from the beginning of the report.</param>
       /// <param name="maxLines">A cap on the number of lines to return.  Use a '-1' value to have no cap.</param>
       /// <br/><para>Added In: Version 1.0</para>
       /// <para>Deprecated As Of: Version 2.0 </para>
       /// <para>Supported Until At Least: Version 3.01</para>
       /// </summary>
       public List<string> GetFinalStatus(String name, Int32 offset, Int32 maxLines) {
           try {
               // Like GetApiVersion, this call uses the inherited SrmService rather than
               // Client.SrmService.
               String[] _result = SrmService.GetFinalStatus(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetFinalStatusRequest() {
                       GetFinalStatus  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetFinalStatusRequestType() {
                           _this  =  This,
                           name  =  name,
                           maxLines  =  maxLines,
                           offset  =  offset,
                       },
                   }).GetFinalStatusResponse1;
               // A null array from the server comes back as null rather than as an empty list.
               return null == _result ? null : new List<string>(_result);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetFinalStatus");
           }
       }
       /// <summary>
       /// Returns a list of recovery plan names.
       ///
       ///
       /// <para>Added In: Version 1.0</para>
       /// <para>Supported Until At Least: Version 3.01</para>
       /// </summary>
       public List<string> ListRecoveryPlans() {
           try {
               String[] _result = Client.SrmService.ListRecoveryPlans(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.ListRecoveryPlansRequest() {
                       ListRecoveryPlans  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.ListRecoveryPlansRequestType() {
                           _this  =  This,
                       },
                   }).ListRecoveryPlansResponse1;
               // A null array from the server comes back as null rather than as an empty list.
               return null == _result ? null : new List<string>(_result);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "ListRecoveryPlans");
           }
       }
       /// <summary>
       /// Log into the remote SRM server. Stays stateful until you log out.
       /// 
       /// This API will return when the SRM server thinks we are logged in, but
       /// does not wait to make sure. This can lead to confusing 404 and 500
       /// errors when actually querying the SRM Server until the login process
       /// finishes.
       /// 
       /// <para>Added In: version 1.0.</para>
       /// <para>Supported until at least: version 3.01</para>
       /// </summary>
       /// <param name="username"></param>
       /// <param name="password"></param>
       public void SrmLogin(String username, String password) {
           try {
               Client.SrmService.SrmLogin(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.SrmLoginRequest() {
                       SrmLogin  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.SrmLoginRequestType() {
                           _this  =  This,
                           username  =  username,
                           password  =  password,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "SrmLogin");
           }
       }
       /// <summary>
       /// Log into the remote SRM server. Stays stateful until you log out.
       /// <para>Added In: version 1.0.</para>
       /// <para>Supported until at least: version 3.0.1</para>
       /// </summary>
       /// <param name="samlToken"></param>
       [SupportedSinceApiVersion("4.0")]
       public void SrmLoginByToken(String samlToken) {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               Client.SrmService.SrmLoginByToken(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.SrmLoginByTokenRequest() {
                       SrmLoginByToken  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.SrmLoginByTokenRequestType() {
                           _this  =  This,
                           samlToken  =  samlToken,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "SrmLoginByToken");
           }
       }
       /// <summary>
       /// Log out of the remote SRM server.
       /// <para>Added In: version 1.0.</para>
       /// <para>Supported until at least: version 3.01</para>
       /// </summary>
       public void SrmLogout() {
           try {
               Client.SrmService.SrmLogout(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.SrmLogoutRequest() {
                       SrmLogout  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.SrmLogoutRequestType() {
                           _this  =  This,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "SrmLogout");
           }
       }
       /// <summary>
       /// Retrieves the settings associated with the recovery plan.  This
       /// includes callbacks, priority overrides, and vms included in the plan.
       /// <para>Added In: version 1.0</para>
       /// <para>Supported until at least: version 3.0.1</para>
       /// </summary>
       public SrmApiSettings RecoveryPlanSettings(String name) {
           try {
               return Utils.InvokeServer.ConvertOutputForDataObject<EvteTo.VimAutomation.Srm.WsdlTypes.SrmApiSettings,SrmApiSettings>(Client.SrmService.RecoveryPlanSettings(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanSettingsRequest() {
                       RecoveryPlanSettings  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanSettingsRequestType() {
                           _this  =  This,
                           name  =  name,
                       },
                   }).RecoveryPlanSettingsResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "RecoveryPlanSettings");
           }
       }
       /// <summary>
       /// Perform a recovery operation.
       /// <para>Added In: version 1.0</para>
       /// <para>Supported until at least: version 3.0.1</para>
       /// </summary>
       public void RecoveryPlanStart(String name, SrmApiRecoveryMode mode) {
	           try {
		             // Only the enum value is version checked here; the method itself has no
		             // attribute, so a mode newer than the server is rejected before the call.
		             MethodCallValidations.ValidateEnumValue(mode, Client.ApiVersion);

		             Client.SrmService.RecoveryPlanStart(
		                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanStartRequest() {
		                       RecoveryPlanStart  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanStartRequestType() {
		                           _this  =  This,
		                           name  =  name,
		                           mode  =  Utils.Convert.Enum<SrmApiRecoveryMode, global::EvteTo.VimAutomation.Srm.WsdlTypes.SrmApiRecoveryMode>(mode),
		                       },
		                   });
	           } catch (System.Exception e) {
		             throw Client.ProcessException(e, "RecoveryPlanStart");
	           }
       }
       /// <summary>
       /// Pause a recovery operation.
       /// <para>Added In: version 1.0</para>
       /// <para>Supported until at least: version 3.0.1</para>
       /// </summary>
       public void RecoveryPlanPause(String name) {
           try {
               Client.SrmService.RecoveryPlanPause(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanPauseRequest() {
                       RecoveryPlanPause  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanPauseRequestType() {
                           _this  =  This,
                           name  =  name,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "RecoveryPlanPause");
           }
       }
       /// <summary>
       /// Resume a paused recovery operation.
       /// <para>Added In: version 1.0</para>
       /// <para>Supported until at least: version 3.0.1</para>
       /// </summary>
       public void RecoveryPlanResume(String name) {
           try {
               Client.SrmService.RecoveryPlanResume(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanResumeRequest() {
                       RecoveryPlanResume  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanResumeRequestType() {
                           _this  =  This,
                           name  =  name,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "RecoveryPlanResume");
           }
       }
       /// <summary>
       /// Cancel a recovery operation currently running.
       /// <para>Added In: version 1.0</para>
       /// <para>Supported until at least: version 3.0.1</para>
       /// </summary>
       public void RecoveryPlanCancel(String name) {
           try {
               Client.SrmService.RecoveryPlanCancel(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanCancelRequest() {
                       RecoveryPlanCancel  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanCancelRequestType() {
                           _this  =  This,
                           name  =  name,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "RecoveryPlanCancel");
           }
       }
       /// <summary>
       /// Answer a prompt in the recovery plan.  Note that the system default is used to answer the prompt.
       /// <para>Added In: version 1.0</para>
       /// <para>Supported until at least: version 3.0.1</para>
       /// </summary>
       public void RecoveryPlanAnswerPrompt(String name) {
           try {
               Client.SrmService.RecoveryPlanAnswerPrompt(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanAnswerPromptRequest() {
                       RecoveryPlanAnswerPrompt  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.RecoveryPlanAnswerPromptRequestType() {
                           _this  =  This,
                           name  =  name,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "RecoveryPlanAnswerPrompt");
           }
       }
    } //class SrmApi
    /// <summary>
    /// Wsdl name: SrmArrayManager
    /// </summary>
    public class SrmArrayManager :  global::EvteTo.VimAutomation.Srm.Views.SrmManagedObject
    {

       public SrmArrayManager()
        {
        }

       public SrmArrayManager(ManagedObjectReference reference, SrmClient client) : base(reference, client)
       {
       }
       /// <summary>
       /// Queries the list of replicated array pairs.
       ///
       ///
       /// <br/><para>Added In: Version 8.0 </para>
       /// <para>Supported Until At Least: Version 13.0 </para>
       /// </summary>
       [SupportedSinceApiVersion("8.0")]
       public List<SrmReplicatedArrayPair> QueryReplicatedArrayPairs() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               // The returned references are wrapped as managed object views bound to this client.
               return Utils.InvokeServer.ConvertOutputForManagedObjectList<SrmReplicatedArrayPair>(Client.SrmService.QueryReplicatedArrayPairs(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.QueryReplicatedArrayPairsRequest() {
                       QueryReplicatedArrayPairs  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.QueryReplicatedArrayPairsRequestType() {
                           _this  =  This,
                       },
                   }).QueryReplicatedArrayPairsResponse1, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "QueryReplicatedArrayPairs");
           }
       }
       /// <summary>
       /// Get array manager information.
       ///
       ///
       /// <br/><para>Added In: Version 8.0 </para>
       /// <para>Supported Until At Least: Version 13.0 </para>
       /// </summary>
       [SupportedSinceApiVersion("8.0")]
       public SrmArrayManagerArrayManagerInfo ReadInfo() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForDataObject<EvteTo.VimAutomation.Srm.WsdlTypes.SrmArrayManagerArrayManagerInfo,SrmArrayManagerArrayManagerInfo>(Client.SrmService.ReadInfo(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.ReadInfoRequest() {
                       ReadInfo  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.ReadInfoRequestType() {
                           _this  =  This,
                       },
                   }).ReadInfoResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "ReadInfo");
           }
       }
       /// <summary>
       /// Gets information about configured arrays for the array manager.
       ///
       ///
       /// <br/><para>Added In: Version 11.0 </para>
       /// <para>Supported Until At Least: Version 13.0 </para>
       /// </summary>
       [SupportedSinceApiVersion("11.0")]
       public List<SrmArrayInfo> GetArrayInfo() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForDataObjectList<EvteTo.VimAutomation.Srm.WsdlTypes.SrmArrayInfo,SrmArrayInfo>(Client.SrmService.GetArrayInfo(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetArrayInfoRequest() {
                       GetArrayInfo  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetArrayInfoRequestType() {
                           _this  =  This,
                       },
                   }).GetArrayInfoResponse1, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetArrayInfo");
           }
       }
       /// <summary>
       /// Gets the underlying storage replication adapter.
       ///
       ///
       /// <br/><para>Added In: Version 11.0 </para>
       /// <para>Supported Until At Least: Version 13.0 </para>
       /// </summary>
       [SupportedSinceApiVersion("11.0")]
       public SrmStorageAdapter GetAdapter() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmStorageAdapter>(Client.SrmService.GetAdapter(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetAdapterRequest() {
                       GetAdapter  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetAdapterRequestType() {
                           _this  =  This,
                       },
                   }).GetAdapterResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetAdapter");
           }
       }
       /// <summary>
       /// Configure a pair of array managers for a protection site and a recovery site.
       /// <para>Added In: version 11.0</para>
       /// <para>Supported until at least: version 13.0</para>
       /// </summary>
       [SupportedSinceApiVersion("11.0")]
       public Views.SrmArrayManagerAddArrayPairTask AddArrayPair_Task(String arrayId, String peerArrayId) {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               // The server returns a task reference, which is wrapped as a typed task view so its
               // progress can be followed.
               return Utils.InvokeServer.ConvertOutputForManagedObject<Views.SrmArrayManagerAddArrayPairTask>(Client.SrmService.AddArrayPair_Task(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.AddArrayPair_TaskRequest() {
                       AddArrayPair_Task  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.AddArrayPairRequestType() {
                           _this  =  This,
                           arrayId  =  arrayId,
                           peerArrayId  =  peerArrayId,
                       },
                   }).AddArrayPair_TaskResponse.returnval, Client);
           } catch (System.Exception e) {
               // The reported name drops the _Task suffix, unlike the method name.
               throw Client.ProcessException(e, "AddArrayPair");
           }
       }
       /// <summary>
       /// Unconfigure a pair of array managers for a protection site and a recovery
       /// site.
       /// <para>Added In: version 11.0</para>
       /// <para>Supported until at least: version 13.0</para>
       /// </summary>
       [SupportedSinceApiVersion("11.0")]
       public SrmExtApiTask RemoveArrayPair_Task(ManagedObjectReference arrayPair) {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(Client.SrmService.RemoveArrayPair_Task(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.RemoveArrayPair_TaskRequest() {
                       RemoveArrayPair_Task  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.RemoveArrayPairRequestType() {
                           _this  =  This,
                           arrayPair  =  Utils.Convert.ToWsdl(arrayPair),
                       },
                   }).RemoveArrayPair_TaskResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "RemoveArrayPair");
           }
       }
       /// <summary>
       /// Discover arrays on both sides of the recovery plan.
       /// <para>Added In: version 11.0</para>
       /// <para>Supported until at least: version 13.0</para>
       /// </summary>
       [SupportedSinceApiVersion("11.0")]
       public SrmExtApiTask DiscoverArrays_Task() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(Client.SrmService.DiscoverArrays_Task(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.DiscoverArrays_TaskRequest() {
                       DiscoverArrays_Task  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.DiscoverArraysRequestType() {
                           _this  =  This,
                       },
                   }).DiscoverArrays_TaskResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "DiscoverArrays");
           }
       }
       /// <summary>
       /// Reconfigure an array manager.
       /// <para>Added In: version 11.0</para>
       /// <para>Supported until at least: version 13.0</para>
       /// </summary>
       [SupportedSinceApiVersion("11.0")]
       public SrmExtApiTask ArrayManagerReconfigure_Task(String name, SrmAdapterConnectionSpec[] connectionSpec = null) {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForManagedObject<SrmExtApiTask>(Client.SrmService.ArrayManagerReconfigure_Task(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.ArrayManagerReconfigure_TaskRequest() {
                       ArrayManagerReconfigure_Task  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.ArrayManagerReconfigureRequestType() {
                           _this  =  This,
                           name  =  name,
                           connectionSpec  =  Utils.Convert.ToWsdl(connectionSpec),
                       },
                   }).ArrayManagerReconfigure_TaskResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "ArrayManagerReconfigure");
           }
       }
       /// <summary>
       /// Checks the status of the last discovery operation on the array manager.
       /// <para>Added In: version 11.0</para>
       /// <para>Supported until at least: version 13.0</para>
       /// </summary>
       [SupportedSinceApiVersion("11.0")]
       public SrmArrayManagerArrayDiscoveryStatus GetArrayDiscoveryStatus() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Utils.InvokeServer.ConvertOutputForDataObject<EvteTo.VimAutomation.Srm.WsdlTypes.SrmArrayManagerArrayDiscoveryStatus,SrmArrayManagerArrayDiscoveryStatus>(Client.SrmService.GetArrayDiscoveryStatus(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetArrayDiscoveryStatusRequest() {
                       GetArrayDiscoveryStatus  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetArrayDiscoveryStatusRequestType() {
                           _this  =  This,
                       },
                   }).GetArrayDiscoveryStatusResponse.returnval, Client);
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetArrayDiscoveryStatus");
           }
       }
    } //class SrmArrayManager
    /// <summary>
    /// Wsdl name: SrmAutoprotectManager
    /// </summary>
    public class SrmAutoprotectManager :  global::EvteTo.VimAutomation.Srm.Views.SrmManagedObject
    {

       public SrmAutoprotectManager(ManagedObjectReference reference, SrmClient client) : base(reference, client)
       {
       }

       /// <summary>
       /// Gets autoProtectManager user on the local SRM Server instance.
       ///
       ///
       /// <br/><para>Added In: Version 9.0 </para>
       /// <para>Supported Until At Least: Version 13.0.1 </para>
       /// </summary>
       [SupportedSinceApiVersion("9.0")]
       public String GetAutoprotectUser() {
           try {
               // Autoprotect calls are only available on servers at version 9.0 or later.
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Client.SrmService.GetAutoprotectUser(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetAutoprotectUserRequest() {
                       GetAutoprotectUser  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.GetAutoprotectUserRequestType() {
                           _this  =  This,
                       },
                   }).GetAutoprotectUserResponse.returnval;
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "GetAutoprotectUser");
           }
       }

       /// <summary>
       /// Sets autoProtectManager user on the local SRM Server instance.
       ///
       ///
       /// <param name="user">AutoprotectManager User</param>
       /// <br/><para>Added In: Version 9.0 </para>
       /// <para>Supported Until At Least: Version 13.0.1 </para>
       /// </summary>
       [SupportedSinceApiVersion("9.0")]
       public void SetAutoprotectUser(String user) {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               Client.SrmService.SetAutoprotectUser(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.SetAutoprotectUserRequest() {
                       SetAutoprotectUser  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.SetAutoprotectUserRequestType() {
                           _this  =  This,
                           user  =  user,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "SetAutoprotectUser");
           }
       }

       /// <summary>
       /// Restores default autoProtectManager user on the local SRM Server instance.
       ///
       ///
       /// <br/><para>Added In: Version 9.0 </para>
       /// <para>Supported Until At Least: Version 13.0.1 </para>
       /// </summary>
       [SupportedSinceApiVersion("9.0")]
       public void SetDefaultAutoprotectUser() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               Client.SrmService.SetDefaultAutoprotectUser(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.SetDefaultAutoprotectUserRequest() {
                       SetDefaultAutoprotectUser  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.SetDefaultAutoprotectUserRequestType() {
                           _this  =  This,
                       },
                   });
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "SetDefaultAutoprotectUser");
           }
       }

       /// <summary>
       /// Check if Autoprotect SVC is active
       ///
       ///
       /// <br/><para>Added In: Version 9.0 </para>
       /// <para>Supported Until At Least: Version 13.0.1 </para>
       /// </summary>
       [SupportedSinceApiVersion("9.0")]
       public Boolean IsActive() {
           try {
               MethodCallValidations.ValidateMethod(MethodBase.GetCurrentMethod(), Client.ApiVersion);

               return Client.SrmService.IsActive(
                   new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsActiveRequest() {
                       IsActive  =  new global::EvteTo.VimAutomation.Srm.WsdlTypes.IsActiveRequestType() {
                           _this  =  This,
                       },
                   }).IsActiveResponse.returnval;
           } catch (System.Exception e) {
               throw Client.ProcessException(e, "IsActive");
           }
       }
    } //class SrmAutoprotectManager
}
