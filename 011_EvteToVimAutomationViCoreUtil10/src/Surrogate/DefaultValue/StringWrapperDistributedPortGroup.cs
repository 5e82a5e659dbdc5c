/*
 * Implements the DistributedPortGroup interface over a string, so a string value can be carried
 * where that interface type is expected. The constructor hands the string to StringWrapperImpl,
 * and this class keeps no fields of its own. Every property getter here throws
 * NotImplementedException, and so do LockUpdates and UnlockUpdates. Reading any
 * DistributedPortGroup member therefore fails at run time rather than returning a default, and
 * whatever works on an instance comes from StringWrapperImpl.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Host;
using EvteTo.VimAutomation.ViCore.Types.V1.Host.Networking;
using EvteTo.VimAutomation.ViCore.Types.V1.AnnotationManagement;
using EvteTo.VimAutomation.ViCore.Types.V1.RelatedObject;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperDistributedPortGroup : StringWrapperImpl, DistributedPortGroup
   {
      /// <summary>
      /// Passes str straight to the base class; nothing in this class checks or stores it.
      /// </summary>
      public StringWrapperDistributedPortGroup(string str) : base(str)
      {
      }

      public string Notes
      {
         get { throw new NotImplementedException(); }
      }
      public Datacenter Datacenter
      {
         get { throw new NotImplementedException(); }
      }
      public DistributedPortGroupPortBinding PortBinding
      {
         get { throw new NotImplementedException(); }
      }
      public int NumPorts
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
      /// <summary>
      /// Id of a distributed port group
      /// </summary>
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
   }
}
