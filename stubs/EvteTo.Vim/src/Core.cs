// Stand-in for the maker's VI API binding: the base types the callers use.
using System;

namespace EvteTo.Vim
{
   public class DynamicData
   {
      public string DynamicType { get; set; }
      public DynamicProperty[] DynamicProperty { get; set; }
   }

   public class DynamicProperty
   {
      public string Name { get; set; }
      public object Val { get; set; }
   }

   public class DynamicArray
   {
      public string DynamicType { get; set; }
      public object[] Val { get; set; }
   }

   public class ManagedObjectReference : DynamicData
   {
      public string Type { get; set; }
      public string Value { get; set; }
      public string ServerGuid { get; set; }

      public ManagedObjectReference() { }

      /// <summary>Parses "Type-Value", the form ToString gives.</summary>
      public ManagedObjectReference(string id)
      {
         int i = id.IndexOf('-');
         Type = id.Substring(0, i);
         Value = id.Substring(i + 1);
      }

      public override string ToString() => Type + "-" + Value;
      public override bool Equals(object obj) => obj is ManagedObjectReference o && o.Type == Type && o.Value == Value;
      public override int GetHashCode() => ToString().GetHashCode();
   }

   public class KeyValue : DynamicData
   {
      public string Key { get; set; }
      public string Value { get; set; }
   }

   public class KeyAnyValue : DynamicData
   {
      public string Key { get; set; }
      public object Value { get; set; }
   }

   public class LocalizableMessage : DynamicData
   {
      public string Key { get; set; }
      public KeyAnyValue[] Arg { get; set; }
      public string Message { get; set; }
   }

   public class MethodFault : DynamicData
   {
      public LocalizedMethodFault FaultCause { get; set; }
      public LocalizableMessage[] FaultMessage { get; set; }
   }

   public class RuntimeFault : MethodFault { }
   public class VimFault : MethodFault { }
   public class InvalidLogin : VimFault { }
   public class NotAuthenticated : VimFault { }
   // Internal: the program has fault classes of these names in namespaces it imports beside this one.
   internal class ManagedObjectNotFound : RuntimeFault { public ManagedObjectReference Obj { get; set; } }
   internal class InvalidArgument : RuntimeFault { public string InvalidProperty { get; set; } }
   internal class NotSupported : RuntimeFault { }
   public class VmConfigFault : VimFault { }
   internal class NotFound : VimFault { }
   internal class AlreadyExists : VimFault { public string Name { get; set; } }
   public class HostConnectFault : VimFault { }
   public class SSLVerifyFault : HostConnectFault { }

   public class LocalizedMethodFault : DynamicData
   {
      public MethodFault Fault { get; set; }
      public string LocalizedMessage { get; set; }
   }

   /// <summary>A server fault as the client raises it.</summary>
   public class VimException : Exception
   {
      public MethodFault MethodFault { get; }

      public VimException(string message, MethodFault fault = null, Exception inner = null) : base(message, inner)
      {
         MethodFault = fault;
      }

      public VimException(string message, Exception inner) : this(message, null, inner)
      {
      }
   }
}
