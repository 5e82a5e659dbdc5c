/*
 * Builds vSphere PropertyCollector queries for hosts, clusters, datastores and virtual machines,
 * and turns the results into typed views. Each entry point picks an ObjectSpec builder: the whole
 * inventory from the root folder, the objects under given cluster references, or given object ids.
 * It passes the specs to a type-specific method that wraps them in one PropertyFilterSpec for a
 * single managed type. That filter goes to the private GetViews, which pages through
 * RetrieveProperties and converts each page with VimClient.GetViews. The retrieval is written as
 * iterators, so the server is queried only as the sequence is enumerated, and a new enumeration
 * repeats the query.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.ViCore.Util10;
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Storage.Impl.V1.Utils
{
   /// <summary>
   /// Holds no state; every method takes the VimClient to query and, where views are fetched, the
   /// VIAutomation whose ErrorService converts server faults.
   /// </summary>
   public static class ViewUtils
   {
      /// <summary>
      /// Chains the two iterators: pages from RetrieveProperties feed straight into the per-page
      /// conversion, so each page is fetched only when the caller advances past the previous one.
      /// </summary>
      private static IEnumerable<T> GetViews<T>(VimClient vimClient, VIAutomation viClient, PropertyFilterSpec[] propertyFilterSpec, params string[] properties) where T : ViewBase
      {
         return GetViews<T>(vimClient, viClient, RetrieveProperties(vimClient, propertyFilterSpec), properties);
      }

      /// <summary>
      /// Yields the result pages of one property query. The first call uses default
      /// RetrieveOptions; while the last page carries a Token, ContinueRetrievePropertiesEx fetches
      /// the next. A null first result ends the sequence with no pages.
      /// </summary>
      private static IEnumerable<RetrieveResult> RetrieveProperties(VimClient vimClient, PropertyFilterSpec[] propertyFilterSpec)
      {
         // A new collector wrapper is built for each query around the service's own
         // PropertyCollector reference.
         PropertyCollector propertyCollector = new PropertyCollector(vimClient, vimClient.ServiceContent.PropertyCollector);

         RetrieveResult rslts;
         RetrieveOptions opts = new RetrieveOptions();
         rslts = propertyCollector.RetrievePropertiesEx(propertyFilterSpec, opts);

         if (rslts != null)
         {
            yield return rslts;
         }

         // Example: for a query spanning three pages, pages one and two carry tokens, so the loop
         // runs twice and stops when page three comes back with a null Token.
         while ((rslts != null) && rslts.Token != null)
         {
            rslts = propertyCollector.ContinueRetrievePropertiesEx(rslts.Token);
            yield return rslts;
         }
      }

      /// <summary>
      /// Converts each page's ObjectContent into views, asking for the same property names the
      /// filter requested, then casts each view to T. The filter's only PropertySpec names T's
      /// managed type, which keeps the cast in line with what the server returns.
      /// </summary>
      private static IEnumerable<T> GetViews<T>(VimClient vimClient, VIAutomation viClient, IEnumerable<RetrieveResult> objectContentPages, params string[] properties) where T : ViewBase
      {
         foreach (var page in objectContentPages)
         {
            List<ViewBase> rslts;
            try
            {
               rslts = vimClient.GetViews(page.Objects, properties);
            }
            catch (VimException e)
            {
               // Server faults are rethrown through the ErrorService with this message key.
               // Because this runs inside an iterator, the exception surfaces during enumeration,
               // not when the getter is called.
               throw viClient.ErrorService.ConvertRawServerException("Storage_Impl_VsanService_GetViews", e);
            }

            foreach (var rslt in rslts)
            {
               yield return (T)rslt;
            }
         }
      }

      /// <summary>
      /// Returns one ObjectSpec that starts at the root folder and reports only hosts. Folders,
      /// datacenters and compute resources are walked with Skip true, and only the
      /// ComputeResource.host step has Skip false. Path example: root folder, childEntity to a
      /// datacenter, hostFolder, childEntity to a cluster, then host to each HostSystem.
      /// </summary>
      internal static ObjectSpec[] GetAllHostViewsSpec(VimClient vimClient)
      {
         // Go down from root folder to Cluster, the cluster object again to get Host objects
         var clusterToHostTraversal = new TraversalSpec()
         {
            Type = "ComputeResource",
            Path = "host",
            Skip = false,
         };

         // Reaches a datacenter's host folder, then hands back to the folder recursion by name, so
         // nested host folders are walked too.
         var datacenterToHostFolderTraversal = new TraversalSpec
         {
            Path = "hostFolder",
            Skip = true,
            Type = "Datacenter",
            SelectSet = new[] { new SelectionSpec { Name = "recursiveFolderSpec", } }
         };

         // The Name must match the SelectionSpec names above and inside. Those references resolve
         // because this spec sits in the ObjectSpec's SelectSet, and renaming either side breaks
         // the recursion.
         var recursiveFolderSpec = new TraversalSpec
         {
            Name = "recursiveFolderSpec",
            Path = "childEntity",
            Skip = true,
            Type = "Folder",
            SelectSet = new[]
            {
                  new SelectionSpec { Name = "recursiveFolderSpec", },
                  datacenterToHostFolderTraversal,
                  clusterToHostTraversal,
               }
         };

         return new[]
         {
            new ObjectSpec
            {
               // Listing all three traversals at the root lets the named references resolve and
               // lets each step apply wherever its type is met.
               SelectSet = new[]
               {
                  recursiveFolderSpec,
                  clusterToHostTraversal,
                  datacenterToHostFolderTraversal,
               },
               Obj = vimClient.ServiceContent.RootFolder,
               Skip = true
            }
         };
      }

      /// <summary>
      /// Builds one ObjectSpec per cluster reference, each skipping the cluster itself and
      /// following ComputeResource.host. The same traversal instance is shared across all specs. A
      /// null array makes Array.ConvertAll throw ArgumentNullException.
      /// </summary>
      internal static ObjectSpec[] GetHostViewsSpecByClusterMoRef(ManagedObjectReference[] clusterMoRefs)
      {
         // Go down from Cluster, the cluster object again to get Host objects
         var clusterToHostTraversal = new TraversalSpec()
         {
            Type = "ComputeResource",
            Path = "host",
            Skip = false,
         };

         return Array.ConvertAll(clusterMoRefs, input => new ObjectSpec()
         {
            Obj = input,
            Skip = true,
            SelectSet = new[]
            {
               clusterToHostTraversal
            }
         });
      }

      /// <summary>
      /// Each id becomes a managed object reference that is reported directly: Skip is false and
      /// there is no SelectSet, so nothing else is walked. The builder never looks at the object
      /// type, which lets GetVMViewsByMoIds reuse it for VM ids; the type comes later from the
      /// PropertySpec.
      /// </summary>
      internal static ObjectSpec[] GetHostViewsSpecByHostIds(List<string> hostIds)
      {
         if (hostIds == null)
         {
            throw new ArgumentNullException(nameof(hostIds));
         }

         return hostIds.ConvertAll(input => new ObjectSpec()
         {
            Obj = MoHelper.ConvertToViNetMoRef(input),
            Skip = false
         }).ToArray();
      }

      /// <summary>
      /// This method is not an iterator, so the null check on rootObjectSets throws at call time.
      /// The same properties array both selects what the server returns and is handed to
      /// VimClient.GetViews for conversion.
      /// </summary>
      internal static IEnumerable<HostSystem> GetHostViews(VimClient vimClient, VIAutomation viClient, ObjectSpec[] rootObjectSets, string[] properties, Predicate<HostSystem> filter = null)
      {
         if (rootObjectSets == null)
         {
            throw new ArgumentNullException(nameof(rootObjectSets));
         }

         var propertySpec = new PropertySpec()
         {
            PathSet = properties,
            Type = "HostSystem"
         };

         var spec = new PropertyFilterSpec
         {
            PropSet = new[] { propertySpec },
            ReportMissingObjectsInResults = false,
            ObjectSet = rootObjectSets
         };

         var rslts = GetViews<HostSystem>(vimClient, viClient, new[] { spec }, properties);

         // Without a predicate the lazy sequence is returned unchanged; otherwise it goes through
         // Utilities.Where, so filtering happens on the client after retrieval, not in the server
         // query.
         return filter == null ? rslts : Utilities.Where<HostSystem>(rslts, filter);
      }

      /// <summary>
      /// A null id list makes the spec builder throw ArgumentNullException before any query is
      /// built.
      /// </summary>
      internal static IEnumerable<HostSystem> GetHostViewsByHostIds(VimClient vimClient, VIAutomation viClient, List<string> hostIds, string[] properties, Predicate<HostSystem> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetHostViewsSpecByHostIds(hostIds);
         return GetHostViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      internal static IEnumerable<HostSystem> GetAllHostViews(VimClient vimClient, VIAutomation viClient, string[] properties, Predicate<HostSystem> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetAllHostViewsSpec(vimClient);
         return GetHostViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      /// <summary>
      /// Returns hosts of the given clusters only; an empty array gives an ObjectSet with no roots.
      /// </summary>
      internal static IEnumerable<HostSystem> GetHostViewsByClusterIds(VimClient vimClient, VIAutomation viClient, ManagedObjectReference[] clusterMoRefs, string[] properties, Predicate<HostSystem> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetHostViewsSpecByClusterMoRef(clusterMoRefs);
         return GetHostViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      /// <summary>
      /// Uses the same walk as GetAllHostViewsSpec without the host step. Here the folder recursion
      /// has Skip false, so folder children are reported; clusters are children of host folders,
      /// and the ClusterComputeResource PropertySpec narrows the output to clusters.
      /// </summary>
      internal static ObjectSpec[] GetAllClusterViewsSpec(VimClient vimClient)
      {
         TraversalSpec datacenterToHostFolderTraversal = new TraversalSpec
         {
            Path = "hostFolder",
            Skip = true,
            Type = "Datacenter",
            SelectSet = new[] { new SelectionSpec { Name = "recursiveFolderSpec", } }
         };

         TraversalSpec recursiveFolderSpec = new TraversalSpec
         {
            Name = "recursiveFolderSpec",
            Path = "childEntity",
            Skip = false,
            Type = "Folder",
            SelectSet = new[]
            {
                  new SelectionSpec { Name = "recursiveFolderSpec", },
                  datacenterToHostFolderTraversal,
               }
         };

         return new[]
         {
            new ObjectSpec
            {
               SelectSet = new[]
               {
                  recursiveFolderSpec,
                  datacenterToHostFolderTraversal,
               },
               Obj = vimClient.ServiceContent.RootFolder,
               Skip = true
            }
         };
      }

      /// <summary>
      /// Has the same shape as GetHostViewsSpecByHostIds; each cluster id becomes a directly
      /// reported root.
      /// </summary>
      internal static ObjectSpec[] GetClusterViewsSpecByClusterIds(List<string> clusterIds)
      {
         if (clusterIds == null)
         {
            throw new ArgumentNullException(nameof(clusterIds));
         }

         return clusterIds.ConvertAll(input => new ObjectSpec()
         {
            Obj = MoHelper.ConvertToViNetMoRef(input),
            Skip = false
         }).ToArray();
      }

      internal static IEnumerable<ClusterComputeResource> GetClusterViewsById(VimClient vimClient, VIAutomation viClient, List<string> clusterIds, string[] properties, Predicate<ClusterComputeResource> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetClusterViewsSpecByClusterIds(clusterIds);
         return GetClusterViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      internal static IEnumerable<ClusterComputeResource> GetAllClusterViews(VimClient vimClient, VIAutomation viClient, string[] properties, Predicate<ClusterComputeResource> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetAllClusterViewsSpec(vimClient);
         return GetClusterViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      /// <summary>
      /// The PropertySpec type is taken from the view class name, so it relies on
      /// ClusterComputeResource matching the server's managed type name.
      /// </summary>
      internal static IEnumerable<ClusterComputeResource> GetClusterViews(VimClient vimClient, VIAutomation viClient, ObjectSpec[] rootObjectSets, string[] properties, Predicate<ClusterComputeResource> filter = null)
      {
         var propertySpec = new PropertySpec()
         {
            PathSet = properties,
            Type = typeof(ClusterComputeResource).Name
         };

         var spec = new PropertyFilterSpec
         {
            PropSet = new[] { propertySpec },
            ReportMissingObjectsInResults = false,
            ObjectSet = rootObjectSets
         };

         var rslts = GetViews<ClusterComputeResource>(vimClient, viClient, new[] { spec }, properties);

         return filter == null ? rslts : Utilities.Where<ClusterComputeResource>(rslts, filter);
      }

      /// <summary>
      /// Works like GetHostViewsSpecByClusterMoRef but follows ComputeResource.datastore, so each
      /// cluster's datastores are reported and the cluster itself is not.
      /// </summary>
      internal static ObjectSpec[] GetDatastoreViewsSpecByClusterMoRef(ManagedObjectReference[] clusterMoRefs)
      {
         // Go down from Cluster, the cluster object again to get Datastore objects
         var clusterToDatastoreTraversal = new TraversalSpec()
         {
            Type = "ComputeResource",
            Path = "datastore",
            Skip = false,
         };

         return Array.ConvertAll(clusterMoRefs, input => new ObjectSpec()
         {
            Obj = input,
            Skip = true,
            SelectSet = new[]
            {
               clusterToDatastoreTraversal
            }
         });
      }

      internal static IEnumerable<Datastore> GetDatastoreViewsByClusterMoRef(VimClient vimClient, VIAutomation viClient, ManagedObjectReference[] clusterMoRefs, string[] properties, Predicate<Datastore> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetDatastoreViewsSpecByClusterMoRef(clusterMoRefs);
         return GetDatastoreViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      /// <summary>
      /// Datastores sit under each datacenter's datastore folder. The recursion has Skip false
      /// because datastores are reached as folder children, and the Datastore PropertySpec discards
      /// the folders and datacenters the walk also touches.
      /// </summary>
      internal static ObjectSpec[] GetAllDatastoreViewsSpec(VimClient vimClient)
      {
         TraversalSpec datacenterToDatastoreFolderTraversal = new TraversalSpec
         {
            Path = "datastoreFolder",
            Skip = true,
            Type = "Datacenter",
            SelectSet = new[] { new SelectionSpec { Name = "recursiveFolderSpec", } }
         };

         TraversalSpec recursiveFolderSpec = new TraversalSpec
         {
            Name = "recursiveFolderSpec",
            Path = "childEntity",
            Skip = false,
            Type = "Folder",
            SelectSet = new[]
            {
                  new SelectionSpec { Name = "recursiveFolderSpec", },
                  datacenterToDatastoreFolderTraversal,
               }
         };

         return new[]
         {
            new ObjectSpec
            {
               SelectSet = new[]
               {
                  recursiveFolderSpec,
                  datacenterToDatastoreFolderTraversal,
               },
               Obj = vimClient.ServiceContent.RootFolder,
               Skip = true
            }
         };
      }

      internal static IEnumerable<Datastore> GetAllDatastoreViews(VimClient vimClient, VIAutomation viClient, string[] properties, Predicate<Datastore> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetAllDatastoreViewsSpec(vimClient);
         return GetDatastoreViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      /// <summary>
      /// Uses the same filter layout as the host and cluster getters, for the Datastore type.
      /// </summary>
      internal static IEnumerable<Datastore> GetDatastoreViews(VimClient vimClient, VIAutomation viClient, ObjectSpec[] rootObjectSets, string[] properties, Predicate<Datastore> filter = null)
      {
         var propertySpec = new PropertySpec()
         {
            PathSet = properties,
            Type = "Datastore"
         };

         var spec = new PropertyFilterSpec
         {
            PropSet = new[] { propertySpec },
            ReportMissingObjectsInResults = false,
            ObjectSet = rootObjectSets
         };

         var rslts = GetViews<Datastore>(vimClient, viClient, new[] { spec }, properties);

         return filter == null ? rslts : Utilities.Where<Datastore>(rslts, filter);
      }

      /// <summary>
      /// Takes two hops per cluster: ComputeResource.host with Skip true passes through hosts
      /// without reporting them, then HostSystem.vm with Skip false reports each VM. Example: a
      /// cluster with two hosts running three and four VMs yields seven VMs.
      /// </summary>
      internal static ObjectSpec[] GetVMViewsSpecByClusterMoRef(ManagedObjectReference[] clusterMoRefs)
      {
         // Go down from Cluster, the cluster object again to get VirtualMachine objects
         var hostToVMTraversal = new TraversalSpec()
         {
            Type = "HostSystem",
            Path = "vm",
            Skip = false,
         };

         var clusterToHostTraversal = new TraversalSpec()
         {
            Type = "ComputeResource",
            Path = "host",
            Skip = true,
            SelectSet = new[] { hostToVMTraversal }
         };

         return Array.ConvertAll(clusterMoRefs, input => new ObjectSpec()
         {
            Obj = input,
            Skip = true,
            SelectSet = new[]
            {
               clusterToHostTraversal
            }
         });
      }

      internal static IEnumerable<VirtualMachine> GetVMViewsByClusterMoRef(VimClient vimClient, VIAutomation viClient, ManagedObjectReference[] clusterMoRefs, string[] properties, Predicate<VirtualMachine> filter = null)
      {
         ObjectSpec[] rootObjectSets = GetVMViewsSpecByClusterMoRef(clusterMoRefs);
         return GetVMViews(vimClient, viClient, rootObjectSets, properties, filter);
      }

      /// <summary>
      /// Fetches exactly the VMs with the given ids, as GetHostViewsByHostIds does for hosts.
      /// </summary>
      internal static IEnumerable<VirtualMachine> GetVMViewsByMoIds(VimClient vimClient, string[] properties, VIAutomation viClient, string[] vmIds)
      {
         // Copying into a List throws ArgumentNullException on null vmIds before the builder's own
         // check runs. No filter is passed, so every listed VM is returned. In this signature
         // properties comes before viClient.
         return GetVMViews(vimClient, viClient, GetHostViewsSpecByHostIds(new List<string>(vmIds)), properties);
      }

      /// <summary>
      /// typeof(VirtualMachine).Name supplies the managed type name, as for clusters.
      /// </summary>
      internal static IEnumerable<VirtualMachine> GetVMViews(VimClient vimClient, VIAutomation viClient, ObjectSpec[] rootObjectSets, string[] properties, Predicate<VirtualMachine> filter = null)
      {
         var propertySpec = new PropertySpec()
         {
            PathSet = properties,
            Type = typeof(VirtualMachine).Name
         };

         var spec = new PropertyFilterSpec
         {
            PropSet = new[] { propertySpec },
            ReportMissingObjectsInResults = false,
            ObjectSet = rootObjectSets
         };

         var rslts = GetViews<VirtualMachine>(vimClient, viClient, new[] { spec }, properties);

         return filter == null ? rslts : Utilities.Where<VirtualMachine>(rslts, filter);
      }
   }
}
