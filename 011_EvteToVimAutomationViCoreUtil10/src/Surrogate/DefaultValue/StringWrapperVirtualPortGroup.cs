/*
 * Wraps a string as a VirtualPortGroup, passing it to StringWrapperImpl in the constructor. Every
 * property throws NotImplementedException, and so do LockUpdates, UnlockUpdates and the
 * ToVirtualSwitch method. The object can be held and passed as a VirtualPortGroup, but none of its
 * interface members can be used.
 */
using System;
using System.Collections.Generic;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperVirtualPortGroup : StringWrapperImpl, VirtualPortGroup
   {
      public StringWrapperVirtualPortGroup(string str) : base(str)
      {
      }

      /// <summary>
      /// Port throws instead of returning an empty array, so no ports can be enumerated.
      /// </summary>
      public PortGroupPort[] Port
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// VLanId throws rather than returning 0, so a wrapped port group reports no VLAN at all.
      /// </summary>
      public int VLanId
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// The switch and host identifiers and the VirtualSwitch object below all throw, so the port
      /// group cannot be tied to its switch or host.
      /// </summary>
      public string VirtualSwitchName
      {
         get { throw new NotImplementedException(); }
      }
      public string VMHostId
      {
         get { throw new NotImplementedException(); }
      }
      public string VirtualSwitchId
      {
         get { throw new NotImplementedException(); }
      }
      public string Key
      {
         get { throw new NotImplementedException(); }
      }
      public VirtualSwitchBase VirtualSwitch
      {
         get { throw new NotImplementedException(); }
      }
      public string Name
      {
         get { throw new NotImplementedException(); }
      }
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      public string Uid
      {
         get { throw new NotImplementedException(); }
      }
      public object ExtensionData
      {
         get { throw new NotImplementedException(); }
      }
      public void LockUpdates()
      {
         throw new NotImplementedException();
      }
      public void UnlockUpdates()
      {
         throw new NotImplementedException();
      }
      /// <summary>
      /// The method is not an iterator, so the exception comes at the call itself, not on the first
      /// MoveNext of an enumerator.
      /// </summary>
      public IEnumerable<VirtualSwitchBase> ToVirtualSwitch()
      {
         throw new NotImplementedException();
      }
   }
}
