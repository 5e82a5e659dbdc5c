/*
 * Exposes the vSAN diagnostics operations on one managed object: network diagnostics, diagnostic
 * thresholds, timed I/O diagnostics runs with their instances and statistics, I/O trip analyzer
 * schedules, and trace object policies. Every method runs the same sequence. It rejects a
 * per-method list of Client.ApiVersion strings with NotSupportedException, requires
 * IsVsanNamespace, converts arguments with ToBindingType, calls the matching operation on
 * ServiceProxy as VsanhealthPortType, and converts the reply with ToViewType. The rejected lists
 * differ between groups of methods, so a client version can reach some operations and be refused
 * others. No state is kept between calls beyond what VsanView provides.
 */
namespace EvteTo.Vsan.Views
{
   using Vmodl = EvteTo.Vim;

   /// <summary>
   /// This class implements the VsanDiagnosticsSystem interface which can be used to manage VSAN
   /// diagnostics.
   /// </summary>
   public class VsanDiagnosticsSystem : VsanView
   {
      #region Constructors

      /// <summary>
      /// Hands the client and reference to VsanView, which supplies MoRef, ServiceProxy, Client and
      /// IsVsanNamespace to every method below.
      /// </summary>
      public VsanDiagnosticsSystem(VsanClient vsanClient, Vmodl.ManagedObjectReference moRef) : base(vsanClient, moRef)
      {
      }

      #endregion Constructors

      #region API Methods

      /// <summary>
      /// This API queries vsan network diagnostics.
      /// </summary>
      /// <param name="cluster">ManagedObjectReference to the cluster which is to be queried</param>
      /// <param name="host">ManagedObjectReference to the host which is to be queried</param>
      /// <returns>VsanNetworkDiagnostics[]</returns>
      public VsanNetworkDiagnostics[] VsanQueryNetworkDiagnostics(Vmodl.ManagedObjectReference cluster, Vmodl.ManagedObjectReference host)
      {
         // This list stops at "7.0.1", unlike the I/O diagnostics methods further down. A client
         // reporting "7.0.2" therefore passes this gate and reaches the namespace check. Matching
         // is exact string equality.
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // Both cluster and host are converted with ToBindingType, so the server receives the
            // two scopes together with _this.
            var request = new VsanApi.VsanQueryNetworkDiagnosticsRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               host = (VsanApi.ManagedObjectReference)this.ToBindingType(host),
            };
            // Sends the wrapped request over the shared service proxy.
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .VsanQueryNetworkDiagnostics(
               new VsanApi.VsanQueryNetworkDiagnosticsRequest(request));
            // For array results the response exposes the array itself as
            // VsanQueryNetworkDiagnosticsResponse1, with no returnval wrapper. The whole array
            // goes through one ToViewType call and is cast to the view array type.
            var returnval = output.VsanQueryNetworkDiagnosticsResponse1;
            return (VsanNetworkDiagnostics[])this.ToViewType(returnval);
         }
         // Reached only for an unlisted version when the view is not in the vSAN namespace.
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// This API returns VSAN diagnostics thresholds.
      /// </summary>
      /// <param name="cluster">ManagedObjectReference to the cluster which is to be queried</param>
      /// <param name="entityType">EntityType</param>
      /// <param name="metric">Metric to be queried</param>
      /// <returns>VsanDiagnosticsThreshold[]</returns>
      public VsanDiagnosticsThreshold[] VsanGetThresholds(Vmodl.ManagedObjectReference cluster, string entityType, string metric)
      {
         // Uses the same six-version gate as VsanQueryNetworkDiagnostics, so "7.0.2" is accepted
         // here as well.
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // entityType and metric are plain strings passed through unchanged; any filtering by
            // them is done by the server.
            var request = new VsanApi.VsanGetThresholdsRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               entityType = entityType,
               metric = metric,
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .VsanGetThresholds(
               new VsanApi.VsanGetThresholdsRequest(request));
            // The threshold array is read straight from VsanGetThresholdsResponse1 and converted
            // as one array.
            var returnval = output.VsanGetThresholdsResponse1;
            return (VsanDiagnosticsThreshold[])this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// This API sets thresholds for VSAN diagnostics.
      /// </summary>
      /// <param name="cluster">ManagedObjectReference to the cluster which is to be queried</param>
      /// <param name="thresholds">VsanDiagnosticsThreshold[]</param>
      public void VsanSetThresholds(Vmodl.ManagedObjectReference cluster, VsanDiagnosticsThreshold[] thresholds)
      {
         // Uses the same gate as VsanGetThresholds, so reading and writing thresholds are
         // available for the same versions.
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // The whole thresholds array is converted with one ToBindingType call and cast to the
            // binding array type before sending.
            var request = new VsanApi.VsanSetThresholdsRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               thresholds = (VsanApi.VsanDiagnosticsThreshold[])this.ToBindingType(thresholds),
            };
            ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .VsanSetThresholds(
               new VsanApi.VsanSetThresholdsRequest(request));
         }
         else
         {
            // This method returns nothing, so the reply of the call above is discarded. The
            // unsupported case sits in an explicit else branch instead of after the block, so a
            // successful call simply falls out of the method.
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }

      /// <summary>
      /// StartIODiagnosticsTask
      /// </summary>
      /// <param name="targets">VsanIODiagnosticsTarget[]</param>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <param name="duration">long?</param>
      /// <returns>Task ManagedObjectReference.</returns>
      public Vmodl.ManagedObjectReference StartIODiagnosticsTask(
         VsanIODiagnosticsTarget[] targets,
         Vmodl.ManagedObjectReference cluster,
         long? duration)
      {
         // The I/O diagnostics methods reject "7.0.2" as well, one more version than the network
         // and threshold methods.
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // A null duration is sent as 0 with durationSpecified false, following the
            // XmlSerializer convention in which a false Specified flag leaves the element out of
            // the message. For example, duration 30 gives duration 30 and durationSpecified true.
            var request = new VsanApi.StartIODiagnosticsTaskRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               targets = (VsanApi.VsanIODiagnosticsTarget[])this.ToBindingType(targets),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               duration = duration != null ?  duration.Value : 0,
               durationSpecified = (duration != null) ? true : false,
            };
            // Starts the run through the service proxy. The result is a task reference, not the
            // diagnostics data.
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .StartIODiagnosticsTask(
               new VsanApi.StartIODiagnosticsTaskRequest(request));
            // ToViewType converts the task reference taken from returnval into a
            // Vmodl.ManagedObjectReference.
            var returnval = output.StartIODiagnosticsTaskResponse.returnval;
            return (Vmodl.ManagedObjectReference)this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// QueryIODiagnosticsInstances
      /// </summary>
      /// <param name="querySpec">VsanIODiagnosticsInstanceQuerySpec</param>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <returns>VsanIODiagnosticsInstance[].</returns>
      public VsanIODiagnosticsInstance[] QueryIODiagnosticsInstances(
         VsanIODiagnosticsInstanceQuerySpec querySpec,
         Vmodl.ManagedObjectReference cluster)
      {
         // Same seven-version gate as StartIODiagnosticsTask.
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // The query spec object is converted with ToBindingType together with the cluster
            // reference.
            var request = new VsanApi.QueryIODiagnosticsInstancesRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               querySpec = (VsanApi.VsanIODiagnosticsInstanceQuerySpec)this.ToBindingType(querySpec),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .QueryIODiagnosticsInstances(
               new VsanApi.QueryIODiagnosticsInstancesRequest(request));
            // The instance array is read directly from QueryIODiagnosticsInstancesResponse1.
            var returnval = output.QueryIODiagnosticsInstancesResponse1;
            return (VsanIODiagnosticsInstance[])this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// QueryIODiagnosticsStats
      /// </summary>
      /// <param name="instanceName">string</param>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <returns>VsanIODiagnosticsTargetStats[].</returns>
      public VsanIODiagnosticsTargetStats[] QueryIODiagnosticsStats(
         string instanceName,
         Vmodl.ManagedObjectReference cluster)
      {
         // Same seven-version gate as the other I/O diagnostics methods.
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // instanceName is sent as a raw string. It selects which run's statistics are
            // returned.
            var request = new VsanApi.QueryIODiagnosticsStatsRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               instanceName = instanceName,
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .QueryIODiagnosticsStats(
               new VsanApi.QueryIODiagnosticsStatsRequest(request));
            // The per-target statistics array comes straight from QueryIODiagnosticsStatsResponse1
            // and is converted as one array.
            var returnval = output.QueryIODiagnosticsStatsResponse1;
            return (VsanIODiagnosticsTargetStats[])this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// CreateIOTripAnalyzerRecurrences
      /// </summary>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <param name="recurrences">VsanIOTripAnalyzerRecurrence[].</param>
      /// <returns>VsanIOTripAnalyzerRecurrence[].</returns>
      public VsanIOTripAnalyzerRecurrence[] CreateIOTripAnalyzerRecurrences(
         Vmodl.ManagedObjectReference cluster,
         VsanIOTripAnalyzerRecurrence[] recurrences)
      {
         // The I/O trip analyzer methods have the longest list, which adds "8.0.0", so clients
         // reporting any of eight versions are refused. A version outside this list, such as
         // "8.0.1", continues to the namespace check.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // The recurrences array is converted as a whole and sent with the cluster.
            var request = new VsanApi.CreateIOTripAnalyzerRecurrencesRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               recurrences = (VsanApi.VsanIOTripAnalyzerRecurrence[])this.ToBindingType(recurrences),
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .CreateIOTripAnalyzerRecurrences(
               new VsanApi.CreateIOTripAnalyzerRecurrencesRequest(request));
            // The server's resulting recurrence array comes from
            // CreateIOTripAnalyzerRecurrencesResponse1 and is converted back to view types.
            var returnval = output.CreateIOTripAnalyzerRecurrencesResponse1;
            return (VsanIOTripAnalyzerRecurrence[])this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// GetIOTripAnalyzerSchedulerConfig
      /// </summary>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <returns>VsanIOTripAnalyzerConfig.</returns>
      public VsanIOTripAnalyzerConfig GetIOTripAnalyzerSchedulerConfig(
         Vmodl.ManagedObjectReference cluster)
      {
         // Same eight-version gate as CreateIOTripAnalyzerRecurrences.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // Only the cluster is sent, so the returned configuration covers that cluster as a
            // whole.
            var request = new VsanApi.GetIOTripAnalyzerSchedulerConfigRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .GetIOTripAnalyzerSchedulerConfig(
               new VsanApi.GetIOTripAnalyzerSchedulerConfigRequest(request));
            // Unlike the array-returning calls, this single object is read from the returnval
            // field of the response body before conversion.
            var returnval = output.GetIOTripAnalyzerSchedulerConfigResponse.returnval;
            return (VsanIOTripAnalyzerConfig)this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// EditIOTripAnalyzerRecurrences
      /// </summary>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <param name="recurrences">VsanIOTripAnalyzerRecurrence[].</param>
      /// <returns>VsanIOTripAnalyzerRecurrence[].</returns>
      public VsanIOTripAnalyzerRecurrence[] EditIOTripAnalyzerRecurrences(
         Vmodl.ManagedObjectReference cluster,
         VsanIOTripAnalyzerRecurrence[] recurrences)
      {
         // Same eight-version gate as the other trip analyzer methods.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // The edited recurrences are converted and sent in the same shape used for creation.
            var request = new VsanApi.EditIOTripAnalyzerRecurrencesRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               recurrences = (VsanApi.VsanIOTripAnalyzerRecurrence[])this.ToBindingType(recurrences),
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .EditIOTripAnalyzerRecurrences(
               new VsanApi.EditIOTripAnalyzerRecurrencesRequest(request));
            // The recurrence array sent back by the server comes from
            // EditIOTripAnalyzerRecurrencesResponse1.
            var returnval = output.EditIOTripAnalyzerRecurrencesResponse1;
            return (VsanIOTripAnalyzerRecurrence[])this.ToViewType(returnval);
         }
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      /// <summary>
      /// RemoveIOTripAnalyzerRecurrences
      /// </summary>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <param name="names">string[].</param>
      public void RemoveIOTripAnalyzerRecurrences(
         Vmodl.ManagedObjectReference cluster,
         string[] names)
      {
         // Same eight-version gate as the other trip analyzer methods.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // names is a plain string array passed without conversion. It identifies which
            // recurrences to remove.
            var request = new VsanApi.RemoveIOTripAnalyzerRecurrencesRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               names = names,
            };
            ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .RemoveIOTripAnalyzerRecurrences(
               new VsanApi.RemoveIOTripAnalyzerRecurrencesRequest(request));
         }
         else
         {
            // As in VsanSetThresholds, the reply is discarded and the unsupported case is an
            // explicit else branch.
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
      }

      /// <summary>
      /// VsanSetTraceObjectPolicy
      /// </summary>
      /// <param name="cluster">ManagedObjectReference.</param>
      /// <param name="traceObjectUuid">string.</param>
      /// <param name="profile">VirtualMachineProfileSpec.</param>
      /// <returns>bool.</returns>
      public bool VsanSetTraceObjectPolicy(
         Vmodl.ManagedObjectReference cluster,
         string traceObjectUuid,
         Vmodl.VirtualMachineProfileSpec profile)
      {
         // Uses the eight-version gate shared with the trip analyzer methods.
         if (Client.ApiVersion == "8.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.2")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "7.0.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.7.0")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6.1")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         if (Client.ApiVersion == "6.6")
         {
            throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
         }
         else if (this.IsVsanNamespace)
         {
            // The object UUID travels as a raw string, while the profile spec is converted from
            // the Vmodl type to its binding type with ToBindingType.
            var request = new VsanApi.VsanSetTraceObjectPolicyRequestType()
            {
               _this = (VsanApi.ManagedObjectReference)this.ToBindingType(this.MoRef),
               cluster = (VsanApi.ManagedObjectReference)this.ToBindingType(cluster),
               traceObjectUuid = traceObjectUuid,
               profile = (VsanApi.VirtualMachineProfileSpec)this.ToBindingType(profile),
            };
            var output = ((VsanApi.VsanhealthPortType)this.ServiceProxy)
               .VsanSetTraceObjectPolicy(
               new VsanApi.VsanSetTraceObjectPolicyRequest(request));
            // The boolean result is taken from returnval and returned without ToViewType.
            var returnval = output.VsanSetTraceObjectPolicyResponse.returnval;
            return (bool)returnval;
         }
         // Reached only when the version is unlisted and the view is not in the vSAN namespace.
         throw new System.NotSupportedException(string.Format(Resources.MethodNotSupported, Client.ApiVersion));
      }

      #endregion API Methods
   }
}
