/*
 * Holds the image id and name shared by base and app layers; each subclass only fixes the tag
 * passed to IdParser, and that tag is what tells the two apart in ImageId.
 */
using evteto.mirage.mit.types;
using EvteTo.Mirage.Types.Utils;

namespace EvteTo.Mirage.Types
{
   /// <summary>
   /// A layer image; ImageId reads "tag-id-major.minor", the tag telling base from app layers.
   /// </summary>
   public abstract class LayerInfo
   {
      protected LayerInfo(LayerDetails layer, string tag)
      {
         // A layer without an ImageId keeps ImageId null.
         ImageId = layer.ImageId == null ? null : IdParser.GetImageIdString(layer.ImageId, tag);
         Name = layer.Name;
      }

      public string ImageId { get; private set; }
      public string Name { get; private set; }
   }

   public class BaseLayerInfo : LayerInfo
   {
      public BaseLayerInfo(LayerDetails layer) : base(layer, ConstantStrings.Base) { }
   }

   public class AppLayerInfo : LayerInfo
   {
      public AppLayerInfo(LayerDetails layer) : base(layer, ConstantStrings.App) { }
   }
}
