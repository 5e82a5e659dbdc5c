/*
 * Wraps a fixed string with a settable extended-info object; version conversion returns this same
 * instance cast to the requested type.
 */
using System;
using System.Diagnostics;

namespace EvteTo.VimAutomation.ViCore.Util10.Surrogate.DefaultValue
{
   public class StringWrapperImpl : Sdk.Interop.V1.StringWrapper, Sdk.Interop.VersionedObjectInterop
   {
      private readonly string _str;
      private object _extendedInfo;

      public StringWrapperImpl(string str) {
         _str = str;
      }

      public string String { [DebuggerStepThrough] get { return _str; } }
      
      public object ExtendedInfo
      {
         [DebuggerStepThrough] get { return _extendedInfo; }
         [DebuggerStepThrough] set { _extendedInfo = value; }
      }

      public T ConvertToVersion<T>()
      {
          // The hop through object lets any T compile; the cast throws InvalidCastException unless
          // this instance is already a T.
          return (T)(object)this;
      }

      public bool IsConvertableTo(Type toType)
      {
          return toType.IsInstanceOfType(this);
      }
   }
}
