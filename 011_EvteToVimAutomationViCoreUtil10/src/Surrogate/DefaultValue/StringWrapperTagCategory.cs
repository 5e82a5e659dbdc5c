/*
 * Wraps a string as a TagCategory by passing it to StringWrapperImpl. Every member throws
 * NotImplementedException, including the explicit VIObject.Name and NamedObject.Name, which are
 * visible only through casts to those interfaces.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;
using EvteTo.VimAutomation.ViCore.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperTagCategory : StringWrapperImpl, TagCategory
   {
      public StringWrapperTagCategory(string str) : base(str)
      {
      }

      public string Uid
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Id of a tag category.
      /// </summary>
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      string VIObject.Name
      {
         get { throw new NotImplementedException(); }
      }
      string NamedObject.Name
      {
         get { throw new NotImplementedException(); }
      }
      public string Description
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Cardinality throws instead of returning any value of its type.
      /// </summary>
      public Cardinality Cardinality
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// EntityType throws rather than returning an empty array, so a wrapped category cannot be
      /// read as applying to no entity types.
      /// </summary>
      public string[] EntityType
      {
         get { throw new NotImplementedException(); }
      }
   }
}
