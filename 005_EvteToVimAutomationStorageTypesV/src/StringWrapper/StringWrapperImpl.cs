using System;
using System.Diagnostics;

using EvteTo.VimAutomation.Sdk.Interop;

namespace EvteTo.VimAutomation.Storage.Types.V1.StringWrapper
{
   public class StringWrapperImpl : EvteTo.VimAutomation.Sdk.Interop.V1.StringWrapper, VersionedObjectInterop
   {
      readonly string _str;

      object _extendedInfo;

      /// <summary>
      /// Wraps a string
      /// </summary>
      /// <param name="str">String</param>
      public StringWrapperImpl(string str)
      {
         // The value is stored as given, so a null string stays null.
         _str = str;
      }

      /// <summary>
      /// Returns the wrapped string
      /// </summary>
      public string String { [DebuggerStepThrough] get { return _str; } }

      /// <summary>
      /// Reserved
      /// </summary>
      public object ExtendedInfo { [DebuggerStepThrough] get { return _extendedInfo; } [DebuggerStepThrough] set { _extendedInfo = value; } }

      /// <summary>
      /// Returns some object
      /// </summary>
      /// <typeparam name="T">Type to convert the object to</typeparam>
      /// <returns>The object</returns>
      public T ConvertToVersion<T>()
      {
         // Only a reference cast, with no new object and no conversion, so it throws
         // InvalidCastException unless IsConvertableTo(typeof(T)) is true.
         return (T)((object)this);
      }

      /// <summary>
      /// Checks wheter current object may be converted to the supplied type
      /// </summary>
      /// <param name="toType">Type to convert the object to</param>
      /// <returns>True if the object can be converted, False otherwise</returns>
      public bool IsConvertableTo(Type toType)
      {
         // Type.IsInstanceOfType throws ArgumentNullException when toType is null, and it is true
         // for this class, its base classes and any interface it implements.
         return toType.IsInstanceOfType(this);
      }
   }
}
