/*
 * Wraps a PolicyDetails as two read-only strings. The image id is formatted with the "policy" tag,
 * and a null input leaves both properties null.
 */
using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
   public class PolicyInfo
   {
      public PolicyInfo(PolicyDetails policy)
      {
         if (policy == null)
            return;
         _imageId = (policy.ImageId == null) ? null : IdParser.GetImageIdString(policy.ImageId, "policy");
         _name = policy.Name;
      }

      public string ImageId { get { return _imageId; } }

      public string Name { get { return _name; } }

      readonly string _imageId;
      readonly string _name;
   }
}
