using System.Management.Automation;

namespace EvteTo.VimAutomation.Cis.Core.Util10.ServicePSObject.CreateInstanceOutputTypes
{
   /// <summary>
   /// A value made by a help object's Create method; an operation receives what GetValue returns.
   /// </summary>
   public interface IUserInputValue
   {
      object GetValue();
   }

   /// <summary>
   /// A placeholder shown by its binding type name; the operation receives the Value the user sets,
   /// or nothing while it is unset.
   /// </summary>
   public class UserInputValue : IUserInputValue
   {
      public UserInputValue(string typeName)
      {
         TypeName = typeName;
      }

      public string TypeName { get; }

      public object Value { get; set; }

      public object GetValue()
      {
         return Value;
      }

      public override string ToString()
      {
         return TypeName;
      }
   }

   public class ListTypeValue : UserInputValue
   {
      public ListTypeValue(string typeName) : base(typeName)
      {
      }
   }

   public class SetTypeValue : UserInputValue
   {
      public SetTypeValue(string typeName) : base(typeName)
      {
      }
   }

   public class MapTypeValue : UserInputValue
   {
      public MapTypeValue(string typeName) : base(typeName)
      {
      }
   }

   /// <summary>
   /// A structure whose fields the user sets as properties; it is passed on as itself.
   /// </summary>
   public class StructureTypeValue : PSObject, IUserInputValue
   {
      public object GetValue()
      {
         return this;
      }

      /// <summary>
      /// The value a PSObject wraps, when it is one made by a Create method; null otherwise.
      /// </summary>
      public static IUserInputValue GetIUserInputValueFromPsObject(PSObject psObject)
      {
         return psObject?.BaseObject as IUserInputValue;
      }
   }
}
