/*
 * A CnsFault subtype that adds one settable CnsVolumeId property.
 */
using EvteTo.Vim;

namespace EvteTo.Vsan.Views {
   public class CnsAlreadyRegisteredFault : CnsFault {

      public CnsVolumeId VolumeId { get; set; }

   }
}
