/*
 * Wraps one string as a StringWrapper with a freely settable ExtendedInfo. Version conversion is a
 * plain cast of the same instance, so ConvertToVersion throws InvalidCastException when this type
 * does not implement T.
 */
using System;
using EvteTo.VimAutomation.Sdk.Interop.V1;

namespace EvteTo.VimAutomation.Sdk.Util10.Surrogate
{
   public class StringWrapperImpl : StringWrapper
   {
      private readonly string _str;

      public StringWrapperImpl(string str)
      {
         _str = str;
      }

      public string String
      {
         get { return _str; }
      }

      public object ExtendedInfo { get; set; }

      public T ConvertToVersion<T>()
      {
         return (T)(object)this;
      }

      public bool IsConvertableTo(Type toType)
      {
         return toType.IsInstanceOfType(this);
      }
   }
}
