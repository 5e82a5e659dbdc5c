/*
 * Lets a string be used as an LcmSoftwareSpecification: the constructor forwards it to
 * StringWrapperImpl, and every interface property, from Image through Uid, throws
 * NotImplementedException when read. The class is public and declares no update-locking methods.
 */
using System;
using EvteTo.VimAutomation.ViCore.Types.V1.Lcm;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   public class StringWrapperLcmSoftwareSpecification : StringWrapperImpl, LcmSoftwareSpecification
   {
      public StringWrapperLcmSoftwareSpecification(string str) : base(str)
      {
      }

      public BaseImage Image
      {
         get { throw new NotImplementedException(); }
      }
      public AddOn VendorAddOn
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// The array properties throw instead of returning an empty array, so a caller cannot read a
      /// wrapped specification as having no components.
      /// </summary>
      public Component[] Components
      {
         get { throw new NotImplementedException(); }
      }
      public Component[] RemovedComponents
      {
         get { throw new NotImplementedException(); }
      }
      public LcmAlternativeImage[] AlternativeImages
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
   }
}
