/*
 * Wraps a string as a Tag through the StringWrapperImpl constructor. Uid, Id, Category,
 * Description and Name all throw NotImplementedException.
 */
using System;
using EvteTo.VimAutomation.Sdk.Types.V1;
using EvteTo.VimAutomation.ViCore.Types.V1.Tagging;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   internal class StringWrapperTag : StringWrapperImpl, Tag {
      public StringWrapperTag(string str) : base(str)
      {
      }

      public string Uid
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Id of a tag.
      /// </summary>
      public string Id
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Name is implemented explicitly for VIObject and NamedObject, so it is reached only through
      /// a cast to either interface.
      /// </summary>
      string VIObject.Name
      {
         get { throw new NotImplementedException(); }
      }
      string NamedObject.Name
      {
         get { throw new NotImplementedException(); }
      }
      /// <summary>
      /// Category throws too, so a wrapped tag cannot be followed to its TagCategory.
      /// </summary>
      public TagCategory Category
      {
         get { throw new NotImplementedException(); }
      }
      public string Description
      {
         get { throw new NotImplementedException(); }
      }
   }
}
