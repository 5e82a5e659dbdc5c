using System;
using EvteTo.Vim;
using VimVsan = VsanApi;

namespace EvteTo.Vsan.Views
{
   ///<summary>
   ///VSAN ESA conversion opeartions.
   ///</summary>
   public class VsanESAConversion : EvteTo.Vsan.Views.VsanView
   {
      /// <summary>
      /// Binds this view to the service object named by moRef. All calls below send MoRef as the
      /// request target.
      /// </summary>
      public VsanESAConversion(EvteTo.Vsan.Views.VsanClient vsanClient,
            EvteTo.Vim.ManagedObjectReference moRef) : base (vsanClient, moRef)
      {
      }

      ///<summary>
      ///Performs vSAN ESA conversion using the conversion spec on a given vSAN enabled cluster.
      ///</summary>
      ///<param name="cluster">
      ///Reference to the vSAN enabled cluster.
      ///</param>
      ///<param name="spec">
      ///Specification providing the configuration to perform ESA conversion.
      ///</param>
      ///<returns>
      ///Reference to the created parent task.
      ///</returns>
      ///<remarks>
      ///Returns only when the conversion task has been created.
      ///The execution can be tracked on the parent task.
      ///If the task with Task ID (or ParentTask ID of the prechecks status)
      ///  is specified in Task field of the conversion spec,then instead of
      ///  creating a new task, the already existing task associated with
      ///  the task ID will be used.
      ///  The conversion spec will be associated with that task.
      ///  In this mode, triggering conversion without any prechecks is valid as well.
      ///</remarks>
      public EvteTo.Vim.ManagedObjectReference VsanPerformVsanESAConversion(EvteTo.Vim.ManagedObjectReference cluster,
            EvteTo.Vsan.Views.VsanESAConversionSpec spec)
      {
         if (Client.ApiVersion == "8.0.0")
         {
            // Message is MethodNotSupported with the current version filled in, e.g. "8.0.0".
            // Nothing is sent to the server on this path.
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (IsVsanNamespace)
         {
            // Only reached for a version outside the list above and a client in the vsan
            // namespace. A null ApiVersion also reaches this test, because == with null is false
            // rather than an exception.
            VimVsan.VsanPerformVsanESAConversionRequestType request =
                  new VimVsan.VsanPerformVsanESAConversionRequestType();
            // _this is this view's own reference. The cluster travels separately as the operation
            // argument.
            request._this = (VimVsan.ManagedObjectReference)ToBindingType(MoRef);
            request.cluster = (VimVsan.ManagedObjectReference)ToBindingType(cluster);
            // The spec's declared type is VsanESAConversionSpec. A derived precheck spec passed
            // here is cast to the base binding type.
            request.spec = (VimVsan.VsanESAConversionSpec)ToBindingType(spec);
            // Blocks until the server has created the conversion task, not until conversion
            // finishes. Poll the returned task for progress.
            VimVsan.ManagedObjectReference returnVal =
                  ((VimVsan.VsanhealthPortType)ServiceProxy).VsanPerformVsanESAConversion(new VimVsan.VsanPerformVsanESAConversionRequest(request)).VsanPerformVsanESAConversionResponse.returnval;
            // The binding reference is mapped back to a view reference so callers never handle
            // VsanApi types.
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(returnVal);
         }
         else
         {
            // Reached when the version is not listed and the client is not in the vsan namespace.
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
      }

      ///<summary>
      ///Performs ESA conversion prechecks based on the input spec on the given vSAN enabled cluster.
      ///</summary>
      ///<param name="cluster">
      ///Reference to the cluster on which prechecks should be run.
      ///</param>
      ///<param name="conversionSpec">
      ///conversion spec providing the configuration to run prechecks for ESA conversion.
      ///</param>
      ///<returns>
      ///Reference to a pre-created parent task.
      ///</returns>
      ///<remarks>
      ///Returns once the pre-created task is created.
      ///The execution can be tracked using the ESA conversion status api
      ///  with the ParentTask ID in the output.
      ///</remarks>
      public EvteTo.Vim.ManagedObjectReference VsanPerformPrecheckForConversion(EvteTo.Vim.ManagedObjectReference cluster,
            EvteTo.Vsan.Views.VsanESAConversionPrecheckSpec conversionSpec)
      {
         // Same version gate as the conversion call. Keep the list and order in step with the
         // other three methods so that all of them refuse the same versions.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (IsVsanNamespace)
         {
            // The task reference returned here is pre-created. Its progress is read through
            // VsanGetPrecheckStatusForConversion on the same cluster.
            VimVsan.VsanPerformPrecheckForConversionRequestType request =
                  new VimVsan.VsanPerformPrecheckForConversionRequestType();
            request._this = (VimVsan.ManagedObjectReference)ToBindingType(MoRef);
            request.cluster = (VimVsan.ManagedObjectReference)ToBindingType(cluster);
            // Cast to the precheck binding type, so a VsanESAConversionPrecheckSpecForHost
            // instance is sent as that base type.
            request.conversionSpec = (VimVsan.VsanESAConversionPrecheckSpec)ToBindingType(conversionSpec);
            VimVsan.ManagedObjectReference returnVal =
                  ((VimVsan.VsanhealthPortType)ServiceProxy).VsanPerformPrecheckForConversion(new VimVsan.VsanPerformPrecheckForConversionRequest(request)).VsanPerformPrecheckForConversionResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(returnVal);
         }
         else
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
      }

      ///<summary>
      ///Gets the ESA conversion precheck status and results for the given cluster.
      ///</summary>
      ///<param name="cluster">
      ///Reference to the cluster on which prechecks should be run.
      ///</param>
      ///<returns>
      ///ESA conversion precheck status and results for the given cluster.
      ///</returns>
      public EvteTo.Vsan.Views.VsanESAConversionPrecheckStatus VsanGetPrecheckStatusForConversion(EvteTo.Vim.ManagedObjectReference cluster)
      {
         // Same version gate. Status reads are refused on exactly the versions where prechecks
         // cannot be started.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (IsVsanNamespace)
         {
            VimVsan.VsanGetPrecheckStatusForConversionRequestType request =
                  new VimVsan.VsanGetPrecheckStatusForConversionRequestType();
            request._this = (VimVsan.ManagedObjectReference)ToBindingType(MoRef);
            request.cluster = (VimVsan.ManagedObjectReference)ToBindingType(cluster);
            // Result is populated only once Status reports completion. Before that, callers should
            // expect it to be null.
            VimVsan.VsanESAConversionPrecheckStatus returnVal =
                  ((VimVsan.VsanhealthPortType)ServiceProxy).VsanGetPrecheckStatusForConversion(new VimVsan.VsanGetPrecheckStatusForConversionRequest(request)).VsanGetPrecheckStatusForConversionResponse.returnval;
            // The whole status object is converted, including the nested Result, Task and
            // ParentTask.
            return (EvteTo.Vsan.Views.VsanESAConversionPrecheckStatus)ToViewType(returnVal);
         }
         else
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
      }

      ///<summary>
      ///Perform prechecks for converijg the ESA on the host based on the VsanESAConversionPrecheckSpecForHost object.
      ///</summary>
      ///<param name="conversionSpec">
      ///Specification to perform prechecks for ESA conversion
      ///</param>
      ///<returns>
      ///Reference to a pre-created parent task.
      ///</returns>
      ///<remarks>
      ///Returns once the pre-created task is created.
      ///The execution can be tracked using the hostVsanESAConversionPrecheckStatus api.
      ///</remarks>
      public EvteTo.Vim.ManagedObjectReference VsanHostPerformPrecheckForConversion(EvteTo.Vsan.Views.VsanESAConversionPrecheckSpecForHost conversionSpec)
      {
         // Same version gate as the cluster-level calls.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (IsVsanNamespace)
         {
            // There is no cluster argument. The request carries only this view's reference and the
            // host spec.
            VimVsan.VsanHostPerformPrecheckForConversionRequestType request =
                  new VimVsan.VsanHostPerformPrecheckForConversionRequestType();
            request._this = (VimVsan.ManagedObjectReference)ToBindingType(MoRef);
            // Keeps the derived type, so HostsToRemove is included in what is sent.
            request.conversionSpec = (VimVsan.VsanESAConversionPrecheckSpecForHost)ToBindingType(conversionSpec);
            VimVsan.ManagedObjectReference returnVal =
                  ((VimVsan.VsanhealthPortType)ServiceProxy).VsanHostPerformPrecheckForConversion(new VimVsan.VsanHostPerformPrecheckForConversionRequest(request)).VsanHostPerformPrecheckForConversionResponse.returnval;
            return (EvteTo.Vim.ManagedObjectReference)ToViewType(returnVal);
         }
         else
         {
            throw new System.NotSupportedException(String.Format(EvteTo.Vsan.Views.Resources.MethodNotSupported,
                  Client.ApiVersion));
         }
      }
   }
}
