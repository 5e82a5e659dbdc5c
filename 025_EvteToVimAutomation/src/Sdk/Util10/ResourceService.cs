/*
 * Looks up strings by key through a ResourceManager built from a base name and assembly. For error
 * details, it pairs a key's text with the text stored under the same key plus
 * "_RecommendedAction".
 */
using System.Reflection;
using System.Resources;

namespace EvteTo.VimAutomation.Sdk.Util10
{
   public class ResourceService
   {
      #region Private Members

      private ResourceManager _resourceManager;

      #endregion

      #region Constructors

      public ResourceService(string baseName, Assembly assembly)
      {
         _resourceManager = new ResourceManager(baseName, assembly);
      }

      #endregion

      #region Public Methods

      public string GetString(string key)
      {
         return _resourceManager.GetString(key);
      }

      public void GetErrorTextDetail(string key, out string message, out string recommendedAction)
      {
         message = _resourceManager.GetString(key);
         recommendedAction = _resourceManager.GetString(key + "_RecommendedAction");
      }

      #endregion
   }
}
