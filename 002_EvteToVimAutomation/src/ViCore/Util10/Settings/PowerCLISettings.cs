/*
 * Common contract for settings stores: an entry count plus typed add and lookup by name.
 */
namespace EvteTo.VimAutomation.ViCore.Util10.Settings {
   public interface PowerCLISettings {
      int Count {
         get;
      }

      void AddSetting<T>(string name, T value);

      T GetSetting<T>(string name);

      bool GetSetting<T>(string name, ref T setting);
   }
}
