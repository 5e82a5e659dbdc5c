/*
 * Writes and reads zip backups of a distributed switch and its port groups. CreateBackup takes
 * backup configs mapped to their managed objects and builds an Envelope_Type manifest in
 * GetEnvelope, which gets switch-level data from FindSwitchView. GetManifestDocument serializes
 * that manifest into META-INF/data.xml, and CreateEntityBackupFiles stores each config blob as
 * data/<key>.bak. ReadBackup works the other way: it deserializes the manifest, loads each .bak
 * entry, matches it to the switch or a port group by file name, and builds a readable summary
 * through GetVlanDescription and GetTrunkRanges. Every member is static, and the only thing the
 * write and read paths share is the archive layout set by the constants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using EvteTo.VimAutomation.Vds.Impl.Resources;
using EvteTo.VimAutomation.Sdk.Util10;
using EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling;
using EvteTo.VimAutomation.ViCore.Types.V1.ErrorHandling;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Backup
{
   using EvteTo.VimAutomation.Vds.Impl.V1.Schema;
   using Types = global::EvteTo.Vim;
   using VimException = EvteTo.VimAutomation.Sdk.Types.V1.ErrorHandling.VimException;

   /// <summary>
   /// Manages VDS backup related operations.
   /// </summary>
   internal class VDSwitchBackupManager
   {
      #region Constants
      
      /// <summary>
      /// These names set the archive layout. GetEnvelope and CreateEntityBackupFiles build full
      /// paths from them, but ReadBackup matches entries only by the end of their file names, so
      /// the folder parts are not checked when reading.
      /// </summary>
      private const string MetaInfoFolderName = "META-INF";
      private const string MetaInfoManifestFileName = "data.xml";
      private const string DataFolderName = "data";
      private const string DataFileExtension = "bak";

      #endregion

      #region Functions - public
      #region Create backup operations
      /// <summary>
      /// Creates backup for the vDS managed object and all port groups.
      /// </summary>
      /// <param name="backupFile">Path to the backup file.</param>
      /// <param name="entityBackups">Network entities to backup.</param>
      /// <param name="description">Description for the backup file.</param>
      internal static void CreateBackup(FileInfo backupFile, Dictionary<Types.EntityBackupConfig, Types.ManagedEntity> entityBackups, string description)
      {
         if (backupFile == null)
         {
            throw new ArgumentNullException("backupFile");
         }

         // An empty dictionary is rejected here because FindSwitchView takes the first entry when
         // no switch is present, so it needs at least one.
         if (entityBackups.IsEmpty())
         {
            throw new ArgumentException("entityBackups");
         }

         // The manifest is built before any existing file is deleted. An unknown entity type or an
         // unsupported switch therefore throws while the old backup file is still on disk.
         var manifestDocument = GetManifestDocument(GetEnvelope(entityBackups, description));

         if (backupFile.Exists)
         {
            //delete the file and refresh the file info now that the file is no longer there
            backupFile.Delete();
            backupFile.Refresh();
         }
         // File.OpenWrite does not truncate an existing file. The delete above is what makes the
         // archive start from an empty file instead of leaving old bytes after the new content.
         using (var backupContent = File.OpenWrite(backupFile.FullName))
         {
            // Passing false for leaveOpen makes disposing the archive also close the file stream.
            // The zip central directory is written at that point, and entry names are encoded as
            // UTF-8.
            using (var backupArchive = new ZipArchive(backupContent, ZipArchiveMode.Create, false, System.Text.Encoding.UTF8))
            {
               // The manifest entry is created at META-INF/data.xml, which ReadBackup later finds
               // by the data.xml suffix of its name.
               using (var metaInfoContent = backupArchive.CreateEntry(MetaInfoFolderName + "/" + MetaInfoManifestFileName).Open())
               {
                  manifestDocument.Save(metaInfoContent);
               }

               CreateEntityBackupFiles(entityBackups, backupArchive);
            }
         }
      }

      /// <summary>
      /// Creates the individual backup .bak files for every entity.
      /// </summary>
      private static void CreateEntityBackupFiles(Dictionary<Types.EntityBackupConfig, Types.ManagedEntity> entityBackups, ZipArchive backupArchive)
      {
         // One entry is written per dictionary key, using only the key's Key and ConfigBlob; the
         // managed object values are not used here.
         foreach (var entityBackup in entityBackups.Keys)
         {
            // The placeholders are out of order: {2} is the folder, {0} the key and {1} the
            // extension. A key "pg-1" gives "data/pg-1.bak", which is the same path GetEnvelope
            // writes as that file's href.
            var fileName = string.Format("{2}/{0}.{1}", entityBackup.Key, DataFileExtension, DataFolderName);
            using (var backupFileEntry = backupArchive.CreateEntry(fileName).Open())
            {
               backupFileEntry.Write(entityBackup.ConfigBlob, 0, entityBackup.ConfigBlob.Length);
            }
         }
      }
      #endregion

      #region Operations for XML manifest file
      /// <summary>
      /// Gets the XML document from an Envelope_Type object.
      /// </summary>
      /// <param name="envelope">The Envelope_Type object to serialize.</param>
      private static XmlDocument GetManifestDocument(Envelope_Type envelope)
      {
         // Serializes the manifest to an indented string and reloads it as an XmlDocument, so the
         // XML declaration can be edited before CreateBackup saves it.
         XmlSerializer serializer = new XmlSerializer(typeof(Envelope_Type));
         System.Text.StringBuilder metaInfoContent = new System.Text.StringBuilder();
         XmlWriterSettings writerSettings = new XmlWriterSettings {Indent = true};
         // Writing to a StringBuilder makes the writer declare a UTF-16 encoding, which is why the
         // document is reloaded as Unicode and its declaration rewritten below.
         serializer.Serialize(XmlWriter.Create(metaInfoContent, writerSettings), envelope);
         
         var xmlDocument = CommonUtil.LoadXmlDocumentFromString(metaInfoContent.ToString(), false, System.Text.Encoding.Unicode);
         // The cast assumes the first node is the declaration, which the serializer writes first
         // by default.
         var xmlDeclaration = (XmlDeclaration)xmlDocument.FirstChild;

         // The metadata must have "UTF-8" as encoding and "yes" as standalone
         // otherwise restore operation will not work as expected!
         xmlDeclaration.Encoding = "UTF-8";
         xmlDeclaration.Standalone = "yes";
         // XmlDocument.Save(Stream) takes its output encoding from the declaration, so the
         // manifest bytes in the archive come out as UTF-8.
         return xmlDocument;
      }

      /// <summary>
      /// Builds the manifest in two passes. The first pass gives every key a file reference, and
      /// the second fills the switch, port group and VLAN sections.
      /// </summary>
      private static Envelope_Type GetEnvelope(Dictionary<Types.EntityBackupConfig, Types.ManagedEntity> entityBackups, string description)
      {
         // The switch view is resolved first because the port group branch also reads its uplink
         // list and private VLAN table.
         var evtetoDistributedVirtualSwitch = FindSwitchView(entityBackups);
         var configFileRefs = new Dictionary<string, string>(entityBackups.Count);
         var envelope = new Envelope_Type();
         envelope.References = new References_Type();
         // The array has one slot per entity, filled in dictionary key order by the loop below.
         envelope.References.File = new File_Type[entityBackups.Count];
         int index = 0;

         //set references
         foreach (var entityBackup in entityBackups.Keys)
         {
            envelope.References.File[index] = new File_Type();
            // Ids are numbered by position. For example, the third key enumerated gets id "file2"
            // and href "data/<key>.bak".
            envelope.References.File[index].id = string.Format("file{0}", index);
            envelope.References.File[index].href = string.Format("{0}/{1}.{2}", DataFolderName, entityBackup.Key, DataFileExtension);
            // This map lets the second pass find each entity's file id by its Key. Two entries
            // sharing a Key make Add throw ArgumentException.
            configFileRefs.Add(entityBackup.Key, envelope.References.File[index].id);
            index++;
         }

         //set descriptions and creation time
         envelope.AnnotationSection = new AnnotationSection_Type();
         // A null description is stored as an empty annotation; CreateTime uses local time.
         envelope.AnnotationSection.Annotation = description ?? "";
         envelope.AnnotationSection.CreateTime = DateTime.Now;

         envelope.DistributedSwitchSection = new DistributedSwitchSection_Type();
         envelope.DistributedPortGroupSection = new DistributedPortGroupSection_Type();
         // All three sections are always created. Their arrays are filled after the loop only when
         // something was collected, so empty lists leave those properties unset.
         envelope.VlanSection = new VlanSection_Type();
         var portGroups = new List<DistributedPortGroup_Type>();
         var accessVlans = new List<VlanAccess_Type>();
         var trunkVlans = new List<VlanTrunk_Type>();
         var privateVlans = new List<PrivateVlan_Type>();
         // A single counter is shared by access, trunk and private VLANs, so their ids never
         // collide. For example, an access VLAN for the first port group becomes "vlan_0" and a
         // trunk for the next becomes "vlan_1".
         int vlanIndex = 0;

         //set backup information
         foreach (var entityBackupKv in entityBackups)
         {
            try
            {
               // Every error escapes this loop, so an unknown entity type or an unreadable entity
               // always aborts the whole backup.
               var entityType = (Types.EntityType)Enum.Parse(typeof(Types.EntityType), entityBackupKv.Key.EntityType, true);
               // The stored type string is parsed ignoring case. A string that names no EntityType
               // makes Enum.Parse throw ArgumentException.
               switch (entityType)
               {
                  case Types.EntityType.DistributedVirtualSwitch:
                     envelope.DistributedSwitchSection.DistributedSwitch = new DistributedSwitch_Type();
                     // The id comes from the switch view's MoRef, while uuid holds the backup Key.
                     // ReadBackup matches the switch's .bak file against uuid.
                     envelope.DistributedSwitchSection.DistributedSwitch.id = evtetoDistributedVirtualSwitch.MoRef.Value;
                     envelope.DistributedSwitchSection.DistributedSwitch.fileRef = configFileRefs[entityBackupKv.Key.Key];
                     envelope.DistributedSwitchSection.DistributedSwitch.name = entityBackupKv.Key.Name;
                     envelope.DistributedSwitchSection.DistributedSwitch.uuid = entityBackupKv.Key.Key;
                     envelope.DistributedSwitchSection.DistributedSwitch.configVersion = entityBackupKv.Key.ConfigVersion;
                     envelope.DistributedSwitchSection.DistributedSwitch.numberOfUplinks = (byte)evtetoDistributedVirtualSwitch.Config.UplinkPortgroup.Length;
                     // XmlSerializer writes a value-type member only when its matching
                     // ...Specified flag is true, so each value set here is paired with its flag.
                     envelope.DistributedSwitchSection.DistributedSwitch.numberOfUplinksSpecified = true;
                     envelope.DistributedSwitchSection.DistributedSwitch.numberOfResourcePools = (uint)evtetoDistributedVirtualSwitch.NetworkResourcePool.Length;
                     envelope.DistributedSwitchSection.DistributedSwitch.numberOfResourcePoolsSpecified = true;
                     envelope.DistributedSwitchSection.DistributedSwitch.version = evtetoDistributedVirtualSwitch.Config.ProductInfo.Version;
                     break;

                  case Types.EntityType.DistributedVirtualPortgroup:
                     // A port group entry must map to a DistributedVirtualPortgroup whose default
                     // port config is EvteToDVSPortSetting; otherwise these casts throw
                     // InvalidCastException.
                     var portgroupManagedObject = (Types.DistributedVirtualPortgroup)entityBackupKv.Value;
                     var psConfig = ((Types.EvteToDVSPortSetting)portgroupManagedObject.Config.DefaultPortConfig);

                     var portGroup = new DistributedPortGroup_Type();
                     // The id is the managed object's Key, but the .bak file is named after the
                     // backup config's Key. ReadBackup finds a port group only when the two are
                     // equal.
                     portGroup.id = portgroupManagedObject.Key;
                     portGroup.name = entityBackupKv.Key.Name;
                     portGroup.configVersion = entityBackupKv.Key.ConfigVersion;
                     portGroup.fileRef = configFileRefs[entityBackupKv.Key.Key];
                     // A port group is marked uplink when its MoRef value appears among the
                     // switch's UplinkPortgroup references, and data otherwise.
                     portGroup.type = (evtetoDistributedVirtualSwitch.Config.UplinkPortgroup.Any(pgRef => pgRef.Value == portgroupManagedObject.MoRef.Value)) ? PortGroupType.uplink : PortGroupType.data;
                     portGroup.typeSpecified = true;
                     portGroup.binding = GetBinding(portgroupManagedObject);
                     portGroup.bindingSpecified = true;
                     // AutoExpand null or false maps to static allocation, and true maps to
                     // elastic.
                     portGroup.allocation = (portgroupManagedObject.Config.AutoExpand == null || portgroupManagedObject.Config.AutoExpand == false) ? PortAllocation.@static : PortAllocation.elastic;
                     portGroup.allocationSpecified = true;

                     var vlan = psConfig.Vlan;
                     // With no VLAN setting the port group gets no vlanRef, and GetVlanDescription
                     // then returns an empty string for it.
                     if (vlan != null)
                     {
                        if (vlan is Types.EvtetoDistributedVirtualSwitchVlanIdSpec)
                        {
                           var vlanAccess = new VlanAccess_Type();
                           vlanAccess.id = string.Format("vlan_{0}", vlanIndex++);
                           vlanAccess.vlan = ((Types.EvtetoDistributedVirtualSwitchVlanIdSpec)vlan).VlanId;
                           accessVlans.Add(vlanAccess);
                           portGroup.vlanRef = vlanAccess.id;
                        }
                        else if (vlan is Types.EvtetoDistributedVirtualSwitchTrunkVlanSpec)
                        {
                           var vlanTrunk = new VlanTrunk_Type();
                           vlanTrunk.id = string.Format("vlan_{0}", vlanIndex++);
                           // Each trunk VLAN id range becomes one range entry. For example, ranges
                           // 1–10 and 20–20 give two VlanTrunkRange_Type items.
                           vlanTrunk.VlanTrunkRange = new VlanTrunkRange_Type[((Types.EvtetoDistributedVirtualSwitchTrunkVlanSpec)vlan).VlanId.Length];
                           for (int i = 0; i < vlanTrunk.VlanTrunkRange.Length; i++)
                           {
                              vlanTrunk.VlanTrunkRange[i] = new VlanTrunkRange_Type();
                              vlanTrunk.VlanTrunkRange[i].start = ((Types.EvtetoDistributedVirtualSwitchTrunkVlanSpec)vlan).VlanId[i].Start;
                              vlanTrunk.VlanTrunkRange[i].end = ((Types.EvtetoDistributedVirtualSwitchTrunkVlanSpec)vlan).VlanId[i].End;
                           }
                           trunkVlans.Add(vlanTrunk);
                           portGroup.vlanRef = vlanTrunk.id;
                        }
                        else if (vlan is Types.EvtetoDistributedVirtualSwitchPvlanSpec)
                        {//the other properties are not needed when we're restoring the VLAN properties (they are different for every DVSwitch and should be recreated)
                           var dvSwitchConfig = (Types.EvteToDVSConfigInfo)evtetoDistributedVirtualSwitch.Config;
                           // Every private VLAN map whose secondary id equals the port group's
                           // PvlanId is recorded. Each match takes a new id and overwrites
                           // vlanRef, so the port group refers to the last match.
                           foreach (var pvlanMap in dvSwitchConfig.PvlanConfig)
                           {
                              if (pvlanMap.SecondaryVlanId == ((Types.EvtetoDistributedVirtualSwitchPvlanSpec)vlan).PvlanId)
                              {
                                 var privateVlan = new PrivateVlan_Type();
                                 privateVlan.id = string.Format("vlan_{0}", vlanIndex++);
                                 privateVlan.primary = pvlanMap.PrimaryVlanId;
                                 privateVlan.secondary = pvlanMap.SecondaryVlanId;
                                 // The type string is parsed ignoring case; a value that is not a
                                 // PvlanPortType name throws ArgumentException.
                                 privateVlan.pvlanType = (PvlanPortType)Enum.Parse(typeof(PvlanPortType), pvlanMap.PvlanType, true);
                                 privateVlans.Add(privateVlan);
                                 portGroup.vlanRef = privateVlan.id;
                              }
                           }
                        }
                     }
                     portGroups.Add(portGroup);
                     break;

                  default:
                     // Reached for any parsed EntityType other than a switch or a port group.
                     throw new ArgumentOutOfRangeException("Unknown entity type: " + entityType.ToString());
               }
            }
            catch (Exception ex)
            {
               if (ex is ArgumentOutOfRangeException)
               {
                  throw;
               }
               throw;
            }
         }

         // Collected lists become arrays only when they are not empty, so sections without entries
         // serialize without those elements.
         if (portGroups.HasValue())
         {
            envelope.DistributedPortGroupSection.DistributedPortGroup = portGroups.ToArray();
         }

         //set the vlans
         if (accessVlans.HasValue())
         {
            envelope.VlanSection.VlanAccess = accessVlans.ToArray();
         }
         if (trunkVlans.HasValue())
         {
            envelope.VlanSection.VlanTrunk = trunkVlans.ToArray();
         }
         if (privateVlans.HasValue())
         {
            envelope.VlanSection.PrivateVlan = privateVlans.ToArray();
         }
         return envelope;
      }

      /// <summary>
      /// Extracts the binding property from a type-specific object.
      /// </summary>
      /// <param name="portgroupManagedObject">The portgroup for which the binding is determined</param>
      /// <returns>A value identifying the binding.</returns>
      private static PortGroupBinding GetBinding(Types.DistributedVirtualPortgroup portgroupManagedObject)
      {
         // Maps the port group's Config.Type string to the backup binding: earlyBinding to static,
         // lateBinding to dynamic, and ephemeral to ephemeral. The string is parsed ignoring case,
         // and an unparseable string throws ArgumentException from Enum.Parse.
         Types.DistributedVirtualPortgroupPortgroupType binding;
         binding = (Types.DistributedVirtualPortgroupPortgroupType)Enum.Parse(typeof(Types.DistributedVirtualPortgroupPortgroupType), portgroupManagedObject.Config.Type, true);
         PortGroupBinding backupBinding;
         switch (binding)
         {
            case Types.DistributedVirtualPortgroupPortgroupType.earlyBinding:
               backupBinding = PortGroupBinding.@static;
               break;
            case Types.DistributedVirtualPortgroupPortgroupType.lateBinding:
               backupBinding = PortGroupBinding.@dynamic;
               break;
            case Types.DistributedVirtualPortgroupPortgroupType.ephemeral:
               backupBinding = PortGroupBinding.ephemeral;
               break;
            default:
               // Any other parsed portgroup type has no backup binding and is rejected.
               throw new ArgumentOutOfRangeException();
         }
         return backupBinding;
      }
      #endregion

      #region Utility helpers
      /// <summary>
      /// Gets the vDS switch view.
      /// </summary>
      /// <param name="entityBackups">Dictionary of backups.</param>
      /// <returns>vDS switch views</returns>
      private static Types.EvtetoDistributedVirtualSwitch FindSwitchView(Dictionary<Types.EntityBackupConfig, Types.ManagedEntity> entityBackups)
      {
         // Every entry is checked, so a switch entry of any other class raises NotSupported even
         // when another valid switch is present. If several switches are found, the last one
         // enumerated wins.
         Types.EvtetoDistributedVirtualSwitch switchView = null;
         foreach (var entityBackupKv in entityBackups)
         {
            //check if we have switch or portgroup
            if ((Types.EntityType)Enum.Parse(typeof(Types.EntityType), entityBackupKv.Key.EntityType, true) == Types.EntityType.DistributedVirtualSwitch)
            {//we have switch
               switchView = entityBackupKv.Value as Types.EvtetoDistributedVirtualSwitch;
               if (switchView == null)
               {
                  throw new NotSupported("VDS_Impl_VDSwitchBackupManager_FindSwitchView_UnsupportedSwitchType",
                     VimException.ErrorCategory.NotImplemented,
                     string.Format(Strings.VDS_Impl_VDSwitchBackupManager_FindSwitchView_UnsupportedSwitchType, entityBackupKv.Value.Name),
                     VimException.VimExceptionSeverity.Error,
                     entityBackupKv.Value, null, null, null);
               }
            }
         }

         // When no switch entry exists, the switch is reached through the first entry's port
         // group. CreateBackup's empty check guarantees that MoveNext finds an entry.
         if (switchView == null)
         {//we have only portgroup selected
            //get view for one of its portgroups - we will need some info about the switch
            var enumerator = entityBackups.Keys.GetEnumerator();
            enumerator.MoveNext();
            var portgroupManagedObject = (Types.DistributedVirtualPortgroup)entityBackups[enumerator.Current];
            // A new view is built from the port group's client and switch reference.
            // UpdateViewData is called before GetEnvelope reads the view's Config and
            // NetworkResourcePool.
            var vDSwitch = new Types.EvtetoDistributedVirtualSwitch(portgroupManagedObject.Client, portgroupManagedObject.Config.DistributedVirtualSwitch);
            vDSwitch.UpdateViewData();
            switchView = vDSwitch;
         }
         return switchView;
      }
      #endregion
      #endregion

      #region Restore operations
      /// <summary>
      /// Reads vDS switch backup.
      /// </summary>
      /// <param name="backupFile">Path to the backup file.</param>
      /// <param name="skipUplinkGroups">Do not read uplink group information</param>
      /// <param name="description">Description of the backup operation.</param>
      /// <returns>A collection of backups, one per entity.</returns>
      internal static Types.EntityBackupConfig[] ReadBackup(FileInfo backupFile, bool skipUplinkGroups, out string description)
      {
         // When no port group matches and no switch is in the manifest, description stays empty.
         var entityBackups = new List<Types.EntityBackupConfig>();
         description = "";

         ZipArchive backupArchive = null;
         try
         {
            backupArchive = ZipFile.OpenRead(backupFile.FullName);
            ZipArchiveEntry manifestEntry = null;

            foreach (var backupEntry in backupArchive.Entries)
            {
               // Entry names are compared without their folder, so the first entry anywhere whose
               // file name ends with data.xml is taken as the manifest.
               if (backupEntry.Name.EndsWith(MetaInfoManifestFileName))
               {//found the manifest
                  manifestEntry = backupEntry;
                  break;
               }
            }
            if (manifestEntry == null)
            {
               // ThrowInvalidBackupError always throws, so manifestEntry is not null below. Its
               // ArgumentException matches none of the catch clauses and propagates unchanged,
               // while finally still disposes the archive.
               ThrowInvalidBackupError(null, "Could not find metadata info.");
            }

            var serializer = new XmlSerializer(typeof(Envelope_Type));
            Envelope_Type envelope;
            using (var manifestContent = manifestEntry.Open())
            {
               envelope = (Envelope_Type)serializer.Deserialize(manifestContent);
            }

            //process the entry files first
            foreach (var backupEntry in backupArchive.Entries)
            {
               // Every entry whose name ends in .bak is treated as an entity backup, whatever
               // folder it is in.
               if (backupEntry.Name.EndsWith("." + DataFileExtension))
               {//found entity backup
                  var entityBackup = new Types.EntityBackupConfig();
                  using (var entityContent = backupEntry.Open())
                  {
                     using (var entityBuffer = new MemoryStream())
                     {
                        entityContent.CopyTo(entityBuffer);
                        // The whole blob is copied into memory before the entry stream is closed.
                        entityBackup.ConfigBlob = entityBuffer.ToArray();
                     }
                  }

                  //we have all the entries in the manifest, let's find the one matching this entry
                  //if this is a switch entry
                  var switchEntry = envelope.DistributedSwitchSection.DistributedSwitch;
                  // An entry is matched by its file name without the extension: "data/abc.bak" has
                  // Name "abc.bak", which gives "abc", and that is compared to the switch uuid.
                  if (switchEntry != null && switchEntry.uuid == Path.GetFileNameWithoutExtension(backupEntry.Name))
                  {//we have a match
                     entityBackup.ConfigVersion = switchEntry.configVersion;
                     entityBackup.EntityType = Types.EntityType.DistributedVirtualSwitch.ToString();
                     entityBackup.Key = switchEntry.uuid;
                     entityBackup.Name = switchEntry.name;
                     entityBackups.Add(entityBackup);
                  }
                  else
                  {//find the matching port group
                     // A .bak entry that matches no port group, or only a skipped uplink group, is
                     // left out of the result.
                     foreach (var portgroupEntry in envelope.DistributedPortGroupSection.DistributedPortGroup)
                     {
                        if (skipUplinkGroups && portgroupEntry.type == PortGroupType.uplink)
                        {
                           continue;
                        }

                        if (portgroupEntry.id == Path.GetFileNameWithoutExtension(backupEntry.Name))
                        { //found the portgroup entry in the manifest
                           //append the required fields to our entity backup config
                           entityBackup.ConfigVersion = portgroupEntry.configVersion;
                           entityBackup.EntityType = Types.EntityType.DistributedVirtualPortgroup.ToString();
                           entityBackup.Key = portgroupEntry.id;
                           entityBackup.Name = portgroupEntry.name;
                           entityBackups.Add(entityBackup);

                           // The description is overwritten for each matched port group, so with
                           // several groups only the last one matched remains, and a switch in the
                           // manifest replaces it below.
                           description = string.Format("Name: {0}, VLAN: '{1}', Type: {2}, Port binding: {3}, Port allocation: {4}, Notes: {5}",
                              portgroupEntry.name,
                              GetVlanDescription(envelope, portgroupEntry.vlanRef),
                              portgroupEntry.type,
                              portgroupEntry.binding,
                              portgroupEntry.allocation,
                              envelope.AnnotationSection.Annotation);
                        }
                     }
                  }
               }
            }

            // The switch summary takes precedence. Its port group count comes from the manifest,
            // so it includes uplink groups even when skipUplinkGroups dropped them.
            if (envelope.DistributedSwitchSection.DistributedSwitch != null)
            {//we have the switch as well
               description = string.Format("Switch name: '{0}', Switch version: {1}, Number of port groups: {2}, Number of resource pools: {3}, Number of uplinks: {4}, Notes: {5}",
                  envelope.DistributedSwitchSection.DistributedSwitch.name,
                  envelope.DistributedSwitchSection.DistributedSwitch.version,
                  envelope.DistributedPortGroupSection.DistributedPortGroup == null ? 0 : envelope.DistributedPortGroupSection.DistributedPortGroup.Length,
                  envelope.DistributedSwitchSection.DistributedSwitch.numberOfResourcePools,
                  envelope.DistributedSwitchSection.DistributedSwitch.numberOfUplinks,
                  envelope.AnnotationSection.Annotation);
            }
         }
         catch (InvalidDataException ex)
         {
            // Archive-format, I/O and unsupported-operation failures are reported as
            // ArgumentException with the original error kept as the inner exception.
            ThrowInvalidBackupError(ex);
         }
         catch (IOException ex)
         {
            ThrowInvalidBackupError(ex);
         }
         catch (NotSupportedException ex)
         {
            ThrowInvalidBackupError(ex);
         }
         finally
         {
            // The archive is disposed on every path, including the exceptions raised above.
            if (backupArchive != null)
            {
               backupArchive.Dispose();
            }
         }
         // Results follow the order of entries in the archive, not the order in the manifest.
         return entityBackups.ToArray();
      }

      /// <summary>
      /// Always throws. A null description leaves the message as "Invalid backup file. " with
      /// nothing after it.
      /// </summary>
      private static void ThrowInvalidBackupError(Exception innerException, string description = null)
      {
         throw new ArgumentException("Invalid backup file. " + description, innerException);
      }

      /// <summary>
      /// Looks up vlanRef in the access, trunk and private VLAN lists in that order, and the first
      /// list with a match decides the text. For example, an access VLAN 100 gives "Access: 100",
      /// and a private VLAN with primary 10 and secondary 11 gives "Private: " followed by its type
      /// and " (10, 11)". If no list matches, the result is an empty string.
      /// </summary>
      private static string GetVlanDescription(Envelope_Type envelope, string vlanRef)
      {
         var vlanDescription = "";
         VlanAccess_Type accessMatch = null;
         if (envelope.VlanSection.VlanAccess != null)
         {
            accessMatch = Array.Find<VlanAccess_Type>(envelope.VlanSection.VlanAccess, type => type.id == vlanRef);
         }

         if (accessMatch != null)
         {
            vlanDescription = "Access: " + accessMatch.vlan.ToString();
         }
         else
         {
            VlanTrunk_Type trunkMatch = null;
            if (envelope.VlanSection.VlanTrunk != null)
            {
               trunkMatch = Array.Find<VlanTrunk_Type>(envelope.VlanSection.VlanTrunk, type => type.id == vlanRef);
            }
            if (trunkMatch != null)
            {
               vlanDescription = "Trunk: " + GetTrunkRanges(trunkMatch.VlanTrunkRange);
            }
            else
            {
               PrivateVlan_Type privateVlanMatch = null;
               if (envelope.VlanSection.PrivateVlan != null)
               {
                  privateVlanMatch = Array.Find<PrivateVlan_Type>(envelope.VlanSection.PrivateVlan, type => type.id == vlanRef);
               }
               if (privateVlanMatch != null)
               {
                  vlanDescription = string.Format("Private: {0} ({1}, {2})",
                     privateVlanMatch.pvlanType,
                     privateVlanMatch.primary,
                     privateVlanMatch.secondary);
               }
            }
         }
         return vlanDescription;
      }

      /// <summary>
      /// Formats each range as "[start - end], " and then removes the trailing comma and space. For
      /// example, ranges 1–10 and 20–20 give "[1 - 10], [20 - 20]".
      /// </summary>
      private static string GetTrunkRanges(VlanTrunkRange_Type[] vlanTrunkRanges)
      {
         var trunkRange = new System.Text.StringBuilder();
         foreach (var trunkRangePair in vlanTrunkRanges)
         {
            trunkRange.AppendFormat("[{0} - {1}], ", trunkRangePair.start, trunkRangePair.end);
         }
         //clear the last comma
         trunkRange.Remove(trunkRange.Length - 2, 2);
         return trunkRange.ToString();
      }
      #endregion
   }
}
