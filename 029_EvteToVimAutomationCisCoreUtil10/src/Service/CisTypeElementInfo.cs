/*
 * Immutable description of one element of a CIS type: its type name, element name and whether it
 * is optional, exposed through ElementInfo. The getters are marked DebuggerStepThrough so the
 * debugger steps over them.
 */
using System.Diagnostics;

using EvteTo.VimAutomation.Sdk.Util10Ps.ObjectCustomization;

namespace EvteTo.VimAutomation.Cis.Core.Util10.Service
{
   /// <summary>
   /// CisTypeElement Info.
   /// </summary>
   public class CisTypeElementInfo : ElementInfo
   {
      #region Constructor
      /// <summary>
      /// Values are stored exactly as given, with no null or empty checks on type or name.
      /// </summary>
      public CisTypeElementInfo(string type, string name, bool optional)
      {
         _type = type;
         _name = name;
         _optional = optional;
      }
      #endregion

      #region Properties

      public string Type
      {
         [DebuggerStepThrough]
         get { return _type; }
      }

      public string Name
      {
         [DebuggerStepThrough]
         get { return _name; }
      }

      public bool Optional
      {
         [DebuggerStepThrough]
         get { return _optional; }
      }

      #endregion

      #region Data
      private readonly string _type;
      private readonly string _name;
      private readonly bool _optional;
      #endregion
   }
}
