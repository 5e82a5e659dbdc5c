/*
 * XmlSerializer types for the switch, port group and VLAN sections of the backup manifest, all
 * bound to one XML namespace. Plain properties map to child elements, XmlAttribute properties map
 * to namespace-qualified attributes, and XmlElement arrays map to repeated child elements with no
 * wrapping element. Enum values are written as their member names.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace EvteTo.VimAutomation.Vds.Impl.V1.Schema
{
   // The sections of the backup manifest (META-INF/data.xml) that Envelope_Type holds.

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class AnnotationSection_Type
   {
      public string Annotation { get; set; }
      /// <summary>
      /// With no attribute on it, CreateTime serializes as a child element in xs:dateTime form.
      /// </summary>
      public DateTime CreateTime { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class DistributedSwitchSection_Type
   {
      public DistributedSwitch_Type DistributedSwitch { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class DistributedSwitch_Type
   {
      /// <summary>
      /// Qualified form puts each attribute in the type's namespace, so in the XML it carries a
      /// prefix rather than appearing bare.
      /// </summary>
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string id { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string name { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string uuid { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string configVersion { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string fileRef { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string version { get; set; }
      /// <summary>
      /// This is a byte, so numberOfUplinks in the file must fit 0 to 255 to deserialize.
      /// </summary>
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public byte numberOfUplinks { get; set; }
      /// <summary>
      /// This is XmlSerializer's Specified pattern: when the flag is false the attribute is not
      /// written, and reading sets it to true only if the attribute is present. XmlIgnore keeps the
      /// flag itself out of the XML.
      /// </summary>
      [XmlIgnore] public bool numberOfUplinksSpecified { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public uint numberOfResourcePools { get; set; }
      /// <summary>
      /// Pairs with numberOfResourcePools in the same way, telling an absent attribute apart from
      /// an explicit 0.
      /// </summary>
      [XmlIgnore] public bool numberOfResourcePoolsSpecified { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class DistributedPortGroupSection_Type
   {
      /// <summary>
      /// Each DistributedPortGroup child element becomes one array item of the type from the Backup
      /// namespace.
      /// </summary>
      [XmlElement("DistributedPortGroup")] public Backup.DistributedPortGroup_Type[] DistributedPortGroup { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class VlanSection_Type
   {
      /// <summary>
      /// Access, trunk and private VLAN entries are separate element lists, so one section can hold
      /// any mix of the three.
      /// </summary>
      [XmlElement("VlanAccess")] public VlanAccess_Type[] VlanAccess { get; set; }
      [XmlElement("VlanTrunk")] public VlanTrunk_Type[] VlanTrunk { get; set; }
      [XmlElement("PrivateVlan")] public PrivateVlan_Type[] PrivateVlan { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class VlanAccess_Type
   {
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string id { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public int vlan { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class VlanTrunk_Type
   {
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string id { get; set; }
      [XmlElement("VlanTrunkRange")] public VlanTrunkRange_Type[] VlanTrunkRange { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class VlanTrunkRange_Type
   {
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public int start { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public int end { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public class PrivateVlan_Type
   {
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public string id { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public int primary { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public int secondary { get; set; }
      [XmlAttribute(Form = XmlSchemaForm.Qualified)] public PvlanPortType pvlanType { get; set; }
   }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public enum PvlanPortType { promiscuous, isolated, community }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public enum PortGroupType { data, uplink }

   /// <summary>
   /// The @ only escapes the C# keyword; the value in the XML is static.
   /// </summary>
   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public enum PortGroupBinding { @static, dynamic, ephemeral }

   [XmlType(Namespace = "http://evteto.com/vds/envelope/1")]
   public enum PortAllocation { @static, elastic }
}
