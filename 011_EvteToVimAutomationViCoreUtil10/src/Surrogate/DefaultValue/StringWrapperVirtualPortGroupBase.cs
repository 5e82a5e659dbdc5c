/*
 * Wraps a string as a VirtualPortGroupBase via the StringWrapperImpl constructor. It implements
 * the base port-group members and the update-locking pair, and each of them throws
 * NotImplementedException. Those members are Id, Uid, Name, ExtensionData, Key and VirtualSwitch.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.Cluster;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperVirtualPortGroupBase : StringWrapperImpl, VirtualPortGroupBase
   {
      public StringWrapperVirtualPortGroupBase(string str) : base(str)
      {
      }

      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      public string Uid
      {
         get { throw new NotImplementedException(); }
      }
      public string Name
      {
         get { throw new NotImplementedException(); }
      }
      public object ExtensionData
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Both update-locking methods throw, so code that brackets changes with LockUpdates and
      /// UnlockUpdates fails at the first call.
      /// </summary>
      public void LockUpdates()
      {
         throw new NotImplementedException();
      }
      public void UnlockUpdates()
      {
         throw new NotImplementedException();
      }
      public string Key
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// VirtualSwitch throws, so a wrapped port group cannot lead to its switch.
      /// </summary>
      public VirtualSwitchBase VirtualSwitch
      {
         get { throw new NotImplementedException(); }
      }
   }
}
