/*
 * Supplies PowerShell argument transformation attributes that rewrite cmdlet parameter values
 * before they are bound. Each attribute's Transform handles collection input one element at a
 * time, passes each element to a per-class item conversion, and returns an object array. A single
 * value is converted on its own, and null stays null. The item conversion unwraps PSObject to its
 * base object and then replaces recognized inventory objects with what the parameter expects: a
 * storage policy configuration queried from the object's own connection, a name, a disk canonical
 * name, or a vSAN cluster configuration. Values of any other type come back unchanged.
 */
using System;
using System.Collections;
using System.Management.Automation;

using EvteTo.VimAutomation.ViCore.Types.V1.DatastoreManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Storage.Scsi;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.VirtualDevice;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Interop.V1.Service;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan;

namespace EvteTo.VimAutomation.Storage.Commands.Framework
{
   #region Transformation

   /// <summary>
   /// Replaces virtual machines, hard disks and datastores with their storage policy configuration
   /// objects. Configuration objects that are already present, and any other values, pass through
   /// as they are.
   /// </summary>
   public class EntityConfigurationTransformationAttribute : ArgumentTransformationAttribute
   {
      /// <summary>
      /// Example: an array of two virtual machines yields an object array of two configuration
      /// objects in the same order. A null argument returns null without calling any server.
      /// </summary>
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         var retVal = null as object;

         if (inputData != null)
         {
            // A string is not an ICollection, so a single name given as a string is treated as one
            // element rather than split into characters.
            if (inputData is ICollection)
            {
               // It is a collection, therefore the input data is an unprocessed array parameter.
               var dataParam = new ArrayList();

               foreach (var item in (ICollection)inputData)
               {
                  // Spin out array elements.
                  dataParam.Add(TransformSingleItem(item));
               }

               // The result is typed object[] rather than a specific element type, so pass-through
               // items of other types still fit beside converted ones.
               retVal = dataParam.ToArray(typeof(object));
            }
            else
            {
               // It is a single element.
               retVal = TransformSingleItem(inputData);
            }
         }

         return retVal;   
      }

      private static object TransformSingleItem(Object inputObject)
      {
         // Values from the pipeline or from variables often arrive wrapped in PSObject. Unwrapping
         // them lets the type tests below see the real object.
         if (inputObject is PSObject)
         {
            inputObject = ((PSObject)inputObject).BaseObject;
         }

         var retVal = null as object;

         if (inputObject is SpbmEntityConfiguration)
         {
            // Already transformed.
            retVal = inputObject;
         }
         else if (inputObject is VirtualMachine || inputObject is HardDisk ||
                  inputObject is Datastore)
         {
            var viObject = (VIObject) inputObject;

            // Get the client to use when querying the storage profiles by entity.
            var connectionDn = DistinguishedName.GetConnectionDn(viObject.Uid);
            // The connection id comes from the object's own Uid. Each item is therefore queried
            // through the client for the server it came from, even when the input mixes servers.
            var client = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(connectionDn);

            // There is one service call per item, so an array of N entities makes N separate
            // queries.
            retVal = client.SpbmComplianceService.GetConfigurationObjectForEntity(viObject);
         }
         else
         {
            // Unrecognized types are returned as they are, leaving it to PowerShell's own binding
            // to decide whether they fit the parameter type.
            retVal = inputObject;
         }

         return retVal;
      }
   }

   public partial class HostVMKernelVirtualNicTransformationAttribute : ArgumentTransformationAttribute
   {
      /// <summary>
      /// Uses the same collection-or-single handling as the other attributes here, and null input
      /// again returns null.
      /// </summary>
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         var retVal = null as object;

         if (inputData != null)
         {
            if (inputData is ICollection)
            {
               // It is a collection, therefore the input data is an unprocessed array parameter.
               var dataParam = new ArrayList();

               foreach (var item in (ICollection)inputData)
               {
                  // Spin out array elements.
                  dataParam.Add(TransformSingleItem(item));
               }

               retVal = dataParam.ToArray(typeof(object));
            }
            else
            {
               // It is a single element.
               retVal = TransformSingleItem(inputData);
            }
         }

         return retVal;
      }
   }

   /// <summary>
   /// Reduces inventory objects to their Name, so a string parameter accepts either names or
   /// objects.
   /// </summary>
   public class NamedObjectTransformationAttribute : ArgumentTransformationAttribute
   {
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         var retVal = null as object;

         if (inputData != null)
         {
            if (inputData is ICollection)
            {
               // It is a collection, therefore the input data is an unprocessed array parameter.
               var dataParam = new ArrayList();

               foreach (var item in (ICollection)inputData)
               {
                  // Spin out array elements.
                  dataParam.Add(TransformSingleItem(item));
               }

               retVal = dataParam.ToArray(typeof(object));
            }
            else
            {
               // It is a single element.
               retVal = TransformSingleItem(inputData);
            }
         }

         return retVal;
      }

      private static object TransformSingleItem(Object inputObject)
      {
         if (inputObject is PSObject)
         {
            inputObject = ((PSObject)inputObject).BaseObject;
         }

         var retVal = null as object;
         
         // Strings are tested before VIObject, so a name given directly is kept exactly as typed.
         if (inputObject is string)
         {
            retVal = inputObject;
         }
         else if (inputObject is VIObject)
         {
            retVal = (inputObject as VIObject).Name;
         }
         else
         {
            retVal = inputObject;
         }

         return retVal;
      }
   }

   /// <summary>
   /// Reduces SCSI LUNs and host disks to the LUN canonical name, so a disk parameter can take
   /// names, LUN objects or disk objects.
   /// </summary>
   public class ScsiHostDiskTransformationAttribute : ArgumentTransformationAttribute
   {
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         var retVal = null as object;

         if (inputData != null)
         {
            if (inputData is ICollection)
            {
               // It is a collection, therefore the input data is an unprocessed array parameter.
               var dataParam = new ArrayList();

               foreach (var item in (ICollection) inputData)
               {
                  // Spin out array elements.
                  dataParam.Add(TransformSingleItem(item));
               }

               retVal = dataParam.ToArray(typeof(object));
            }
            else
            {
               // It is a single element.
               retVal = TransformSingleItem(inputData);
            }
         }

         return retVal;
      }
      
      private static object TransformSingleItem(Object inputObject)
      {
         if (inputObject is PSObject)
         {
            inputObject = ((PSObject)inputObject).BaseObject;
         }

         var retVal = null as object;
         
         if (inputObject is string)
         {
            retVal = inputObject;
         }
         else if (inputObject is ScsiLun)
         {
            retVal = (inputObject as ScsiLun).CanonicalName;
         }
         else if (inputObject is VMHostDisk)
         {
            // A host disk is resolved through its underlying SCSI LUN, so a disk and its LUN yield
            // the same canonical name.
            retVal = (inputObject as VMHostDisk).ScsiLun.CanonicalName;
         }
         else
         {
            retVal = inputObject;
         }

         return retVal;
      }
   }

   /// <summary>
   /// Replaces clusters with their vSAN cluster configuration, queried through the cluster's own
   /// connection. Configuration objects that are already present pass through.
   /// </summary>
   public class VsanConfigurationTransformationAttribute : ArgumentTransformationAttribute
   {
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         var retVal = null as object;

         if (inputData != null)
         {
            if (inputData is ICollection)
            {
               // It is a collection, therefore the input data is an unprocessed array parameter.
               var arrayList = new ArrayList();

               foreach (var item in (ICollection)inputData)
               {
                  // Spin out array elements.
                  arrayList.Add(TransformSingleItem(item));
               }

               retVal = arrayList.ToArray(typeof(object));
            }
            else
            {
               // It is a single element.
               retVal = TransformSingleItem(inputData);
            }
         }

         return retVal;   
      }

      private static object TransformSingleItem(Object inputObject)
      {
         if (inputObject is PSObject)
         {
            inputObject = ((PSObject)inputObject).BaseObject;
         }

         var retVal = null as object;

         if (inputObject is VsanClusterConfiguration)
         {
            // Already transformed.
            retVal = inputObject;
         }
         else if (inputObject is Cluster)
         {
            var cluster = inputObject as Cluster;
            
            // Get the client to use when querying the cluster configuration.
            var connectionDn = DistinguishedName.GetConnectionDn(cluster.Uid);
            var client = StorageServiceFactory.StorageCoreService.ClientManager.GetClientByConnectionId(connectionDn);

            // The service takes an array, so each cluster is wrapped in a one-element array. An
            // input of several clusters therefore makes one call per cluster.
            retVal = client.VsanService.GetVsanClusterConfiguration(new Cluster[] { cluster });
         }
         else
         {
            retVal = inputObject;
         }

         return retVal;
      }
   }
   #endregion
}
