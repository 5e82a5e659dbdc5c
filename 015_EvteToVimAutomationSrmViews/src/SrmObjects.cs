using System;
using System.Linq;

using EvteTo.Vim;
using VMw = EvteTo.VimAutomation.Srm.WsdlTypes;

namespace EvteTo.VimAutomation.Srm.Views
{
#region complexTypes

   ///<summary>
   ///SrmArrayInfo
   ///</summary>
   public class SrmArrayInfo : SrmObject, MapsToWsdl<VMw.SrmArrayInfo>
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmArrayInfo() {}

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmArrayInfo(VMw.SrmArrayInfo wsdlObject)
      {
         // Built without a client, so nested conversions in LoadFromWsdl receive a null client.
         this.LoadFromWsdl(wsdlObject, null);
      }



      ///<summary>Wrapper property for VMw.SrmArrayInfo.key</summary>
      public string Key { get; set; }



      ///<summary>Wrapper property for VMw.SrmArrayInfo.name</summary>
      public string Name { get; set; }



      ///<summary>Wrapper property for VMw.SrmArrayInfo.peerArray</summary>
      public SrmArrayInfoPeerArrayInfo[] PeerArray { get; set; }



      ///<summary>
      ///Loads the values from the supplied wsdl object into the relevant properties of the
      ///current instance
      ///</summary>
      public void LoadFromWsdl(VMw.SrmArrayInfo wsdlObject, SrmClient client)
      {
         Key = wsdlObject.key;
         Name = wsdlObject.name;
         // A null peerArray gives a null PeerArray, not an empty array, because of the ?. before
         // ToArray.
         PeerArray = Utils.InvokeServer.ConvertOutputForDataObjectList<VMw.SrmArrayInfoPeerArrayInfo, SrmArrayInfoPeerArrayInfo>(wsdlObject.peerArray, client)?.ToArray();
      }
   }

   ///<summary>
   ///SrmArrayInfoPeerArrayInfo
   ///</summary>
   public class SrmArrayInfoPeerArrayInfo : SrmObject, MapsToWsdl<VMw.SrmArrayInfoPeerArrayInfo>
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmArrayInfoPeerArrayInfo() {}

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmArrayInfoPeerArrayInfo(VMw.SrmArrayInfoPeerArrayInfo wsdlObject)
      {
         // Built without a client, and only the key is copied.
         this.LoadFromWsdl(wsdlObject, null);
      }



      ///<summary>Wrapper property for VMw.SrmArrayInfoPeerArrayInfo.key</summary>
      public string Key { get; set; }




      ///<summary>
      ///Loads the values from the supplied wsdl object into the relevant properties of the
      ///current instance
      ///</summary>
      public void LoadFromWsdl(VMw.SrmArrayInfoPeerArrayInfo wsdlObject, SrmClient client)
      {
         Key = wsdlObject.key;
      }
   }
#endregion


#region allTypes
   #region responseTypes
   
   /// <summary>
/// The response for GetOwner
/// </summary>
public class GetOwnerResponse:
   SrmObject,
   MapsToWsdl<VMw.GetOwnerResponse>
{
   
   /// <summary>
   /// Wrapper property for EvteTo.VimAutomation.Srm.WsdlTypes.GetOwnerResponse.returnval
   /// </summary>
   public ManagedObjectReference Returnval {get; set;}




   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public virtual void LoadFromWsdl(VMw.GetOwnerResponse wsdlObject, SrmClient client)
   {
      // Only the returned managed object reference is converted; there is no wsdl-object
      // constructor on this response type.
      Returnval = Utils.Convert.ToView(wsdlObject.returnval);
   }
}
   #endregion
   #region regularTypes
   
   /// <summary>
/// SrmReplicatedArrayPairReplicatedRdmInfo
/// </summary>
public class SrmReplicatedArrayPairReplicatedRdmInfo:
   SrmObject,
   MapsToWsdl<VMw.SrmReplicatedArrayPairReplicatedRdmInfo>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmReplicatedArrayPairReplicatedRdmInfo() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmReplicatedArrayPairReplicatedRdmInfo(VMw.SrmReplicatedArrayPairReplicatedRdmInfo wsdlObject)
   {
      // Built without a client, so the vm reference is converted without one.
      this.LoadFromWsdl(wsdlObject, null);
   }

   
   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.key
   /// </summary>
   public string Key { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.device
   /// </summary>
   public string Device { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.deviceGroup
   /// </summary>
   public string DeviceGroup { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.stretchedStorage
   /// </summary>
   public bool StretchedStorage { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.stretchedStorageSpecified
   /// </summary>
   public bool StretchedStorageSpecified { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.sitePreference
   /// </summary>
   public bool SitePreference { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.sitePreferenceSpecified
   /// </summary>
   public bool SitePreferenceSpecified { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.vm
   /// </summary>
   public ManagedObjectReference Vm { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.deviceKey
   /// </summary>
   public int DeviceKey { get; set; }
   

   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairReplicatedRdmInfo.lunUuid
   /// </summary>
   public string LunUuid { get; set; }
   



   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmReplicatedArrayPairReplicatedRdmInfo wsdlObject, SrmClient client)
   {
      Key = wsdlObject.key;
      Device = wsdlObject.device;
      DeviceGroup = wsdlObject.deviceGroup;
      // Unlike SrmStorageItemBase, this class keeps the value and its specified flag as two plain
      // bools, so false with StretchedStorageSpecified false still reads as false here.
      StretchedStorage = wsdlObject.stretchedStorage;
      StretchedStorageSpecified = wsdlObject.stretchedStorageSpecified;
      // Same two-field convention as stretchedStorage; callers must check SitePreferenceSpecified
      // themselves.
      SitePreference = wsdlObject.sitePreference;
      SitePreferenceSpecified = wsdlObject.sitePreferenceSpecified;
      // A managed object reference is turned into its view form; the plain fields around it are
      // copied directly.
      Vm = Utils.Convert.ToView(wsdlObject.vm);
      DeviceKey = wsdlObject.deviceKey;
      LunUuid = wsdlObject.lunUuid;
   }
}

/// <summary>
/// SrmStorageItemBase
/// </summary>
public class SrmStorageItemBase:
   SrmObject,
   MapsToWsdl<VMw.SrmStorageItemBase>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageItemBase() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageItemBase(VMw.SrmStorageItemBase wsdlObject)
   {
      // LoadFromWsdl is virtual and the argument is typed as VMw.SrmStorageItemBase, so when a
      // derived constructor chains here through base(wsdlObject) the most derived override runs,
      // and derived fields are filled during this base constructor.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmStorageItemBase.stretchedStorage
   /// </summary>
   public Nullable<bool> StretchedStorage { get; set; }



   /// <summary>
   /// Wrapper property for VMw.SrmStorageItemBase.staticSitePreference
   /// </summary>
   public Nullable<bool> StaticSitePreference { get; set; }



   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public virtual void LoadFromWsdl(VMw.SrmStorageItemBase wsdlObject, SrmClient client)
   {
      // An unset specified flag becomes null rather than the raw default, so false with
      // specified=false reads as null and only false with specified=true reads as false.
      StretchedStorage = !wsdlObject.stretchedStorageSpecified 
                           ? (Nullable<bool>)null 
                           : (Nullable<bool>)wsdlObject.stretchedStorage;
      
      // Same rule as StretchedStorage: null means the server did not send staticSitePreference,
      // not that it was false.
      StaticSitePreference = !wsdlObject.staticSitePreferenceSpecified 
                           ? (Nullable<bool>)null 
                           : (Nullable<bool>)wsdlObject.staticSitePreference;
   }
}

/// <summary>
/// SrmReplicatedDatastore
/// </summary>
public class SrmReplicatedDatastore:
   SrmStorageItemBase,
   MapsToWsdl<VMw.SrmReplicatedDatastore>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmReplicatedDatastore() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmReplicatedDatastore(VMw.SrmReplicatedDatastore wsdlObject) : base(wsdlObject) { }
   


   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedDatastore.datastore
   /// </summary>
   public ManagedObjectReference Datastore { get; set; }



   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedDatastore.extent
   /// </summary>
   public SrmStorageDevicePartition[] Extent { get; set; }



   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedDatastore.sitePreference
   /// </summary>
   public Nullable<bool> SitePreference { get; set; }


   /// @cond SEAL_METHOD

   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public override void LoadFromWsdl(VMw.SrmStorageItemBase wsdlObject, SrmClient client)
   {
      // This override replaces the base-typed loader, so any VMw.SrmStorageItemBase reaching it,
      // including through the base constructor, must be this subtype; anything else, or null, ends
      // in the ArgumentException below.
      var srmReplicatedDatastore = wsdlObject as VMw.SrmReplicatedDatastore;

      if (srmReplicatedDatastore != null)
      {
         // Base fields load first, so StretchedStorage and StaticSitePreference are set before the
         // subtype fields; a null input never gets this far.
         base.LoadFromWsdl(wsdlObject, client);
         Datastore = Utils.Convert.ToView(srmReplicatedDatastore.datastore);
         // A null extent list gives a null Extent rather than an empty array, because of the ?.
         // before ToArray.
         Extent = Utils.InvokeServer.ConvertOutputForDataObjectList<VMw.SrmStorageDevicePartition, SrmStorageDevicePartition>(srmReplicatedDatastore.extent, client)?.ToArray();
         // Same null-when-unspecified rule as the base flags, applied to this subtype's own
         // sitePreference.
         SitePreference = !srmReplicatedDatastore.sitePreferenceSpecified 
                              ? (Nullable<bool>)null
                              : (Nullable<bool>)srmReplicatedDatastore.sitePreference;
      }
      else
      {
         // The message names the runtime type received, or the word null when no object was
         // passed, so a mismatch can be traced from the exception alone.
         throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
      }
   }
   /// @endcond
   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmReplicatedDatastore wsdlObject, SrmClient client)
   {
      ((SrmStorageItemBase)this).LoadFromWsdl(wsdlObject, client);
   }
}

/// <summary>
/// SrmStorageDevicePartition
/// </summary>
public class SrmStorageDevicePartition:
   SrmObject,
   MapsToWsdl<VMw.SrmStorageDevicePartition>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDevicePartition() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDevicePartition(VMw.SrmStorageDevicePartition wsdlObject)
   {
      // Built without a client; all three fields are copied directly.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmStorageDevicePartition.device
   /// </summary>
   public string Device { get; set; }



   /// <summary>
   /// Wrapper property for VMw.SrmStorageDevicePartition.deviceGroup
   /// </summary>
   public string DeviceGroup { get; set; }



   /// <summary>
   /// Wrapper property for VMw.SrmStorageDevicePartition.partition
   /// </summary>
   public int Partition { get; set; }




   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmStorageDevicePartition wsdlObject, SrmClient client)
   {
      Device = wsdlObject.device;
      DeviceGroup = wsdlObject.deviceGroup;
      Partition = wsdlObject.partition;
   }
}

/// <summary>
/// SrmStorageDeviceGroupBase
/// </summary>
public class SrmStorageDeviceGroupBase:
   SrmStorageItemBase,
   MapsToWsdl<VMw.SrmStorageDeviceGroupBase>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDeviceGroupBase() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDeviceGroupBase(VMw.SrmStorageDeviceGroupBase wsdlObject) : base(wsdlObject) { }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceGroupBase.id
   /// </summary>
   public string Id { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceGroupBase.name
   /// </summary>
   public string Name { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceGroupBase.role
   /// </summary>
   public string Role { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceGroupBase.targetKey
   /// </summary>
   public string TargetKey { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceGroupBase.replicationSettings
   /// </summary>
   public string ReplicationSettings { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceGroupBase.queryReplicationSettingsFault
   /// </summary>
   public EvteTo.Vim.LocalizedMethodFault QueryReplicationSettingsFault { get; set; }
   


   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public override void LoadFromWsdl(VMw.SrmStorageItemBase wsdlObject, SrmClient client)
   {
      // Accepts SrmStorageDeviceGroupBase and any subtype; subclasses that override again reach
      // this through base.LoadFromWsdl after their own type check.
      var srmStorageDeviceGroupBase = wsdlObject as VMw.SrmStorageDeviceGroupBase;

      if (srmStorageDeviceGroupBase != null)
      {
         // Order down the chain is SrmStorageItemBase flags, then these group fields, then the
         // subclass fields.
         base.LoadFromWsdl(wsdlObject, client);
         Id = srmStorageDeviceGroupBase.id;
         Name = srmStorageDeviceGroupBase.name;
         Role = srmStorageDeviceGroupBase.role;
         TargetKey = srmStorageDeviceGroupBase.targetKey;
         ReplicationSettings = srmStorageDeviceGroupBase.replicationSettings;
         // A null fault from the server is passed straight to the converter.
         QueryReplicationSettingsFault = Utils.Convert.ToView(srmStorageDeviceGroupBase.queryReplicationSettingsFault);
      }
      else
      {
         throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
      }
   }
   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmStorageDeviceGroupBase wsdlObject, SrmClient client)
   {
      ((SrmStorageItemBase)this).LoadFromWsdl(wsdlObject, client);
   }
}

/// <summary>
/// SrmStorageDeviceGroup
/// </summary>
public class SrmStorageDeviceGroup:
   SrmStorageDeviceGroupBase,
   MapsToWsdl<VMw.SrmStorageDeviceGroup>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDeviceGroup() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDeviceGroup(VMw.SrmStorageDeviceGroup wsdlObject) : base(wsdlObject) { }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceGroup.devices
   /// </summary>
   public string[] Devices { get; set; }



   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public override void LoadFromWsdl(VMw.SrmStorageItemBase wsdlObject, SrmClient client)
   {
      // Only a VMw.SrmStorageDeviceGroup passes; a VMw.SrmStorageDevice or a plain group base is
      // rejected here even though both share the same base.
      var srmStorageDeviceGroup = wsdlObject as VMw.SrmStorageDeviceGroup;

      if (srmStorageDeviceGroup != null)
      {
         // Runs the group-base and storage-item loaders before Devices is set.
         base.LoadFromWsdl(wsdlObject, client);
         // The devices array is assigned as is, not copied element by element.
         Devices = srmStorageDeviceGroup.devices;
      }
      else
      {
         throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
      }
   }
   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmStorageDeviceGroup wsdlObject, SrmClient client)
   {
      ((SrmStorageItemBase)this).LoadFromWsdl(wsdlObject, client);
   }
}

/// <summary>
/// SrmStorageDevice
/// </summary>
public class SrmStorageDevice:
   SrmStorageDeviceGroupBase,
   MapsToWsdl<VMw.SrmStorageDevice>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDevice() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDevice(VMw.SrmStorageDevice wsdlObject) : base(wsdlObject) { }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDevice.groupId
   /// </summary>
   public string GroupId { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDevice.groupName
   /// </summary>
   public string GroupName { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDevice.details
   /// </summary>
   public SrmStorageDeviceDeviceProperty[] Details { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmStorageDevice.queryDetailsFault
   /// </summary>
   public EvteTo.Vim.LocalizedMethodFault QueryDetailsFault { get; set; }
   

   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public override void LoadFromWsdl(VMw.SrmStorageItemBase wsdlObject, SrmClient client)
   {
      // Only a VMw.SrmStorageDevice passes; other SrmStorageDeviceGroupBase subtypes throw below.
      var srmStorageDevice = wsdlObject as VMw.SrmStorageDevice;

      if (srmStorageDevice != null)
      {
         // Loads the storage-item flags and the group-base fields (Id, Name, Role and so on)
         // before the device fields.
         base.LoadFromWsdl(wsdlObject, client);
         GroupId = srmStorageDevice.groupId;
         GroupName = srmStorageDevice.groupName;
         // A null details list gives a null Details, not an empty array.
         Details = Utils.InvokeServer.ConvertOutputForDataObjectList<VMw.SrmStorageDeviceDeviceProperty, SrmStorageDeviceDeviceProperty>(srmStorageDevice.details, client)?.ToArray();
         QueryDetailsFault = Utils.Convert.ToView(srmStorageDevice.queryDetailsFault);
      }
      else
      {
         throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
      }
   }
   
   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmStorageDevice wsdlObject, SrmClient client)
   {
      ((SrmStorageItemBase)this).LoadFromWsdl(wsdlObject, client);
   }
}

/// <summary>
/// SrmStorageDeviceDeviceProperty
/// </summary>
public class SrmStorageDeviceDeviceProperty:
   SrmObject,
   MapsToWsdl<VMw.SrmStorageDeviceDeviceProperty>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDeviceDeviceProperty() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmStorageDeviceDeviceProperty(VMw.SrmStorageDeviceDeviceProperty wsdlObject)
   {
      // Built without a client.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmStorageDeviceDeviceProperty.name
   /// </summary>
   public SrmLocalizableString Name { get; set; }




   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmStorageDeviceDeviceProperty wsdlObject, SrmClient client)
   {
      // A null name stays null instead of becoming an empty SrmLocalizableString.
      Name = wsdlObject.name == null ? null : new SrmLocalizableString(wsdlObject.name);
   }
}

/// <summary>
/// SrmLocalizableString
/// </summary>
public class SrmLocalizableString:
   SrmObject,
   MapsToWsdl<VMw.SrmLocalizableString>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmLocalizableString() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmLocalizableString(VMw.SrmLocalizableString wsdlObject)
   {
      // Built without a client; key and text are copied directly.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmLocalizableString.key
   /// </summary>
   public string Key { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmLocalizableString.text
   /// </summary>
   public string Text { get; set; }
   



   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmLocalizableString wsdlObject, SrmClient client)
   {
      Key = wsdlObject.key;
      Text = wsdlObject.text;
   }


   /// @cond SEAL_METHOD
   public VMw.SrmLocalizableString ToWsdl()
   {
      // Reverse of LoadFromWsdl: key and text round-trip unchanged, so loading and then calling
      // ToWsdl yields equal values.
      return new VMw.SrmLocalizableString
             {
               key   = Key,
               text  = Text,
             };
   }
   /// @endcond

}

/// <summary>
/// SrmPlaceholderDatastoreManagerAddDatastoreResult
/// </summary>
public class SrmPlaceholderDatastoreManagerAddDatastoreResult:
   SrmObject,
   MapsToWsdl<VMw.SrmPlaceholderDatastoreManagerAddDatastoreResult>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerAddDatastoreResult() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerAddDatastoreResult(VMw.SrmPlaceholderDatastoreManagerAddDatastoreResult wsdlObject)
   {
      // Built without a client, so the key and faults are converted without one.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerAddDatastoreResult.key
   /// </summary>
   public ManagedObjectReference Key { get; set; }



   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerAddDatastoreResult.fault
   /// </summary>
   public EvteTo.Vim.LocalizedMethodFault[] Fault { get; set; }




   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerAddDatastoreResult wsdlObject, SrmClient client)
   {
      // The key is converted as a managed object reference.
      Key = Utils.Convert.ToView(wsdlObject.key);
      // A null fault list gives a null Fault, because of the ?. before ToArray.
      Fault = Utils.Convert.ToView(wsdlObject.fault)?.ToArray();
   }
}

/// <summary>
/// SrmPlaceholderDatastoreManagerRemoveDatastoreResult
/// </summary>
public class SrmPlaceholderDatastoreManagerRemoveDatastoreResult:
   SrmObject,
   MapsToWsdl<VMw.SrmPlaceholderDatastoreManagerRemoveDatastoreResult>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerRemoveDatastoreResult() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerRemoveDatastoreResult(VMw.SrmPlaceholderDatastoreManagerRemoveDatastoreResult wsdlObject)
   {
      // Built without a client.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerRemoveDatastoreResult.notConfigured
   /// </summary>
   public ManagedObjectReference[] NotConfigured { get; set; }




   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerRemoveDatastoreResult wsdlObject, SrmClient client)
   {
      NotConfigured = Utils.Convert.ToView(wsdlObject.notConfigured)?.ToArray();
   }
}

/// <summary>
/// SrmPlaceholderDatastoreManagerObjectInfo
/// </summary>
public class SrmPlaceholderDatastoreManagerObjectInfo:
   SrmObject,
   MapsToWsdl<VMw.SrmPlaceholderDatastoreManagerObjectInfo>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerObjectInfo() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerObjectInfo(VMw.SrmPlaceholderDatastoreManagerObjectInfo wsdlObject)
   {
      // Built without a client; subclasses chain here, and the virtual call dispatches to their
      // overrides.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerObjectInfo.name
   /// </summary>
   public string Name { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerObjectInfo.status
   /// </summary>
   public string Status { get; set; }
   



   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public virtual void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerObjectInfo wsdlObject, SrmClient client)
   {
      Name = wsdlObject.name;
      Status = wsdlObject.status;
   }
}

/// <summary>
/// SrmPlaceholderDatastoreManagerDatastoreInfo
/// </summary>
public class SrmPlaceholderDatastoreManagerDatastoreInfo:
   SrmPlaceholderDatastoreManagerObjectInfo,
   MapsToWsdl<VMw.SrmPlaceholderDatastoreManagerDatastoreInfo>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerDatastoreInfo() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerDatastoreInfo(VMw.SrmPlaceholderDatastoreManagerDatastoreInfo wsdlObject) : base(wsdlObject) { }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerDatastoreInfo.key
   /// </summary>
   public ManagedObjectReference Key { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerDatastoreInfo.capacity
   /// </summary>
   public long Capacity { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerDatastoreInfo.freeSpace
   /// </summary>
   public long FreeSpace { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerDatastoreInfo.reservedSpace
   /// </summary>
   public long ReservedSpace { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerDatastoreInfo.type
   /// </summary>
   public string Type { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerDatastoreInfo.visibleTo
   /// </summary>
   public SrmPlaceholderDatastoreManagerComputeResourceInfo[] VisibleTo { get; set; }
   


   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public override void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerObjectInfo wsdlObject, SrmClient client)
   {
      // Accepts this type and its subtypes, such as the placeholder datastore info, which calls
      // this loader through base.
      var srmPlaceholderDatastoreManagerDatastoreInfo = wsdlObject as VMw.SrmPlaceholderDatastoreManagerDatastoreInfo;

      if (srmPlaceholderDatastoreManagerDatastoreInfo != null)
      {
         // Name and Status come from the object-info loader before the datastore fields.
         base.LoadFromWsdl(wsdlObject, client);
         Key = Utils.Convert.ToView(srmPlaceholderDatastoreManagerDatastoreInfo.key);
         Capacity = srmPlaceholderDatastoreManagerDatastoreInfo.capacity;
         FreeSpace = srmPlaceholderDatastoreManagerDatastoreInfo.freeSpace;
         // When reservedSpace is unspecified the property is left untouched: 0 on a new object, or
         // the earlier value if the instance is loaded again.
         if (srmPlaceholderDatastoreManagerDatastoreInfo.reservedSpaceSpecified)
         {
            ReservedSpace = srmPlaceholderDatastoreManagerDatastoreInfo.reservedSpace;
         }
         Type = srmPlaceholderDatastoreManagerDatastoreInfo.type;
         // A null visibleTo list gives a null VisibleTo, not an empty array.
         VisibleTo = Utils.InvokeServer.ConvertOutputForDataObjectList<VMw.SrmPlaceholderDatastoreManagerComputeResourceInfo, SrmPlaceholderDatastoreManagerComputeResourceInfo>(srmPlaceholderDatastoreManagerDatastoreInfo.visibleTo, client)?.ToArray();
      }
      else
      {
         throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
      }
   }
   
   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerDatastoreInfo wsdlObject, SrmClient client)
   {
      ((SrmPlaceholderDatastoreManagerObjectInfo)this).LoadFromWsdl(wsdlObject, client);
   }
}

/// <summary>
/// SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo
/// </summary>
public class SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo:
   SrmPlaceholderDatastoreManagerDatastoreInfo,
   MapsToWsdl<VMw.SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo(VMw.SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo wsdlObject) : base(wsdlObject) { }
   


   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo.fault
   /// </summary>
   public EvteTo.Vim.LocalizedMethodFault[] Fault { get; set; }
   


   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public override void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerObjectInfo wsdlObject, SrmClient client)
   {
      // Only the placeholder subtype passes; a plain datastore info is rejected even though the
      // parent loader would accept it.
      var srmPlaceholderDatastoreManagerPlaceholderDatastoreInfo = wsdlObject as VMw.SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo;

      if (srmPlaceholderDatastoreManagerPlaceholderDatastoreInfo != null)
      {
         // Loads the object-info and datastore-info fields, including the reservedSpace rule,
         // before Fault.
         base.LoadFromWsdl(wsdlObject, client);
         // Each fault is converted one at a time, and a null fault array leaves Fault null.
         Fault = srmPlaceholderDatastoreManagerPlaceholderDatastoreInfo.fault?.Select(s => Utils.Convert.ToView(s)).ToArray();
      }
      else
      {
         throw new ArgumentException("Invalid wsdl object passed to LoadFromWsdl: " + (wsdlObject?.GetType().FullName ?? "null"));
      }
   }
   
   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerPlaceholderDatastoreInfo wsdlObject, SrmClient client)
   {
      ((SrmPlaceholderDatastoreManagerObjectInfo)this).LoadFromWsdl(wsdlObject, client);
   }
}

/// <summary>
/// SrmPlaceholderDatastoreManagerComputeResourceInfo
/// </summary>
public class SrmPlaceholderDatastoreManagerComputeResourceInfo:
   SrmObject,
   MapsToWsdl<VMw.SrmPlaceholderDatastoreManagerComputeResourceInfo>
{
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerComputeResourceInfo() {}
   
   ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
   public SrmPlaceholderDatastoreManagerComputeResourceInfo(VMw.SrmPlaceholderDatastoreManagerComputeResourceInfo wsdlObject)
   {
      // Built without a client.
      this.LoadFromWsdl(wsdlObject, null);
   }



   /// <summary>
   /// Wrapper property for VMw.SrmPlaceholderDatastoreManagerComputeResourceInfo.key
   /// </summary>
   public ManagedObjectReference Key { get; set; }




   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmPlaceholderDatastoreManagerComputeResourceInfo wsdlObject, SrmClient client)
   {
      // The compute resource key is converted as a managed object reference.
      Key = Utils.Convert.ToView(wsdlObject.key);
   }
}

/// <summary>
/// SrmReplicatedArrayPairDeviceDiscoveryStatus
/// </summary>
public class SrmReplicatedArrayPairDeviceDiscoveryStatus:
   SrmObject,
   MapsToWsdl<VMw.SrmReplicatedArrayPairDeviceDiscoveryStatus>
{
   /// <summary>
   /// Loads the values from the supplied wsdl object into the relevant properties of the
   /// current instance
   /// </summary>
   public void LoadFromWsdl(VMw.SrmReplicatedArrayPairDeviceDiscoveryStatus wsdlObject, SrmClient client)
   {
      // The null check keeps Fault null without calling the converter.
      Fault = wsdlObject.fault == null ? null : Utils.Convert.ToView(wsdlObject.fault);
      // A null peerMatchingFault stays null; otherwise each element is converted by
      // Array.ConvertAll.
      PeerMatchingFault = wsdlObject.peerMatchingFault == null ? null : Array.ConvertAll(wsdlObject.peerMatchingFault, Utils.Convert.ToView).ToArray();
      StartTimestamp = wsdlObject.startTimestamp;
      // When completeTimestamp is unspecified, CompleteTimestamp is left as it was:
      // DateTime.MinValue on a new object, or the earlier value on a reload.
      if (wsdlObject.completeTimestampSpecified)
      {
         CompleteTimestamp = wsdlObject.completeTimestamp;
      }
   }



   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairDeviceDiscoveryStatus.fault
   /// </summary>
   public EvteTo.Vim.LocalizedMethodFault Fault { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairDeviceDiscoveryStatus.peerMatchingFault
   /// </summary>
   public EvteTo.Vim.LocalizedMethodFault[] PeerMatchingFault { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairDeviceDiscoveryStatus.startTimestamp
   /// </summary>
   public DateTime StartTimestamp { get; set; }
   


   /// <summary>
   /// Wrapper property for VMw.SrmReplicatedArrayPairDeviceDiscoveryStatus.completeTimestamp
   /// </summary>
   public DateTime CompleteTimestamp { get; set; }
}
   #endregion
   #region faultTypes
   ///<summary>
   ///SrmFaultAlreadyLoggedInFault
   ///</summary>
   public class SrmFaultAlreadyLoggedInFault: EvteTo.Vim.MethodFault
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultAlreadyLoggedInFault(VMw.SrmFaultAlreadyLoggedInFault methodFault)
      {
         // The common method-fault data is copied from the wsdl fault into this wrapper.
         Utils.Convert.CopyVimFaultData(this, methodFault);
      }

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultAlreadyLoggedInFault()
      {}
   }
   
   ///<summary>
   ///SrmFaultConnectionDownFault
   ///</summary>
   public class SrmFaultConnectionDownFault: EvteTo.Vim.MethodFault
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultConnectionDownFault(VMw.SrmFaultConnectionDownFault methodFault)
      {
         Utils.Convert.CopyVimFaultData(this, methodFault);
      }

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultConnectionDownFault()
      {}
   }
   
   ///<summary>
   ///SrmFaultConnectionLimitReached
   ///</summary>
   public class SrmFaultConnectionLimitReached: EvteTo.Vim.MethodFault
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultConnectionLimitReached(VMw.SrmFaultConnectionLimitReached methodFault)
      {
         Utils.Convert.CopyVimFaultData(this, methodFault);
         // The type-specific connectionLimit is set after the shared fault data has been copied.
         this.ConnectionLimit = methodFault.connectionLimit;
      }

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultConnectionLimitReached()
      {}
      ///<summary>Wrapper Field</summary>
      public int ConnectionLimit {get; set;}
   }
   
   ///<summary>
   ///SrmFaultDependencyConflict
   ///</summary>
   public class SrmFaultDependencyConflict: EvteTo.Vim.MethodFault
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultDependencyConflict(VMw.SrmFaultDependencyConflict methodFault)
      {
         Utils.Convert.CopyVimFaultData(this, methodFault);
      }

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultDependencyConflict()
      {}
   }
   
   ///<summary>
   ///SrmFaultDuplicateName
   ///</summary>
   public class SrmFaultDuplicateName: EvteTo.Vim.MethodFault
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultDuplicateName(VMw.SrmFaultDuplicateName methodFault)
      {
         Utils.Convert.CopyVimFaultData(this, methodFault);
      }

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultDuplicateName()
      {}
   }
   
   ///<summary>
   ///SrmFaultInsufficientLicensesFault
   ///</summary>
   public class SrmFaultInsufficientLicensesFault: EvteTo.Vim.MethodFault
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultInsufficientLicensesFault(VMw.SrmFaultInsufficientLicensesFault methodFault)
      {
         Utils.Convert.CopyVimFaultData(this, methodFault);
      }

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultInsufficientLicensesFault()
      {}
   }
   
   ///<summary>
   ///SrmFaultInternalError
   ///</summary>
   public class SrmFaultInternalError: EvteTo.Vim.MethodFault
   {
      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultInternalError(VMw.SrmFaultInternalError methodFault)
      {
         Utils.Convert.CopyVimFaultData(this, methodFault);
         // The type-specific reason is set after the shared fault data has been copied.
         this.Reason = methodFault.reason;
      }

      ///<summary>Wrapper class constructor - not to be used by library consumers</summary>
      public SrmFaultInternalError()
      {}
      ///<summary>Wrapper Field</summary>
      public string Reason {get; set;}
   }
   #endregion
#endregion
}
