/*
 * Names a firmware file by its type and a filename or URL, with a Sha1sum string for checking its
 * content.
 */
using System;
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class VsanHclFirmwareFile : DynamicData {
      public System.String FileType { get; set; }
      public System.String FilenameOrUrl { get; set; }
      public System.String Sha1sum { get; set; }
   }
}
