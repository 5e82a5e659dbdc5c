using System.Linq;
using System.Management.Automation;
using EvteTo.Vim;

namespace EvteTo.VimAutomation.Storage.Commands.Util
{
   /// <summary>
   /// Turns "Type-Value" strings into managed object references; a string without a type gives a
   /// reference with an empty Type and the whole string as Value.
   /// </summary>
   public class MoRefTransformationAttribute : ArgumentTransformationAttribute
   {
      public override object Transform(EngineIntrinsics engineIntrinsics, object inputData)
      {
         object[] items = LanguagePrimitives.GetEnumerable(inputData)?.Cast<object>().ToArray() ?? new[] { inputData };
         return items.Select(item => PSObject.AsPSObject(item).BaseObject is string id
                                        ? (id.Contains('-') ? new ManagedObjectReference(id) : new ManagedObjectReference { Type = "", Value = id })
                                        : PSObject.AsPSObject(item).BaseObject).ToArray();
      }
   }
}
