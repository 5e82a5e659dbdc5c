/*
 * Declares a settings store that counts its entries and adds and reads values of any type by name.
 */
namespace EvteTo.VimAutomation.ViCore.Util10.Settings
{
   public interface PowerCLISettings
   {
      int Count { get; }

      void AddSetting<T>(string name, T value);

      T GetSetting<T>(string name);

      bool GetSetting<T>(string name, ref T setting);
   }
}
