/*
 * Wraps a string as a ViApplianceServiceInfo; the constructor forwards it to StringWrapperImpl and
 * adds no state. Description, State, Id, Name, Uid and ExtensionData all throw
 * NotImplementedException, and so do LockUpdates and UnlockUpdates. Whatever works on an instance
 * therefore comes from StringWrapperImpl.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Appliance.Services;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   /// <summary>
   /// Provides surrogate implementation of <see cref="ViApplianceServiceInfo"/>.
   /// </summary>
   public class StringWrapperViApplianceServiceInfo : StringWrapperImpl, ViApplianceServiceInfo
   {
      /// <summary>
      /// Takes the raw string and only passes it to the base class; this class neither checks nor
      /// stores it.
      /// </summary>
      public StringWrapperViApplianceServiceInfo(string str) : base(str)
      {
      }

#pragma warning disable 1591
      public string Description
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// State throws rather than reporting any ApplianceServiceState, so a wrapped service has no
      /// readable running state.
      /// </summary>
      public ApplianceServiceState State
      {
         get { throw new NotImplementedException(); }
      }
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      public string Name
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
      /// <summary>
      /// Both update-locking methods throw, so callers cannot bracket changes on a wrapped service.
      /// </summary>
      public void LockUpdates()
      {
         throw new NotImplementedException();
      }
      public void UnlockUpdates()
      {
         throw new NotImplementedException();
      }
#pragma warning restore 1591
   }
}
