/*
 * Declares an empty DynamicData subclass that adds no members of its own.
 */
using EvteTo.Vim;
using System.Runtime.CompilerServices;

namespace EvteTo.Vsan.Views {
   public class CnsBaseCreateSpec : DynamicData {
   }
}
