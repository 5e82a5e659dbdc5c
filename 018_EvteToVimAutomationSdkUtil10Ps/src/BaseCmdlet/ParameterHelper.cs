/*
 * Checks a cmdlet's properties by reflection against the parameter set the cmdlet is running in.
 * IsParameterInCurrentParameterSet decides membership from PowerShell ParameterAttribute entries.
 * TryValidateMandatoryParameterList uses it to enforce ViParameterAttribute's Mandatory flag only
 * on members of that set.
 */
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Util10.ErrorHandling;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class ParameterHelper
   {
      private readonly BaseCmdlet _cmdlet;
      public ParameterHelper(BaseCmdlet cmdlet)
      {
         _cmdlet = cmdlet;
      }
      public virtual bool IsParameterInCurrentParameterSet(PropertyInfo propertyInfo)
      {
         object[] parameterAttributes = propertyInfo.GetCustomAttributes(typeof(ParameterAttribute), true);
         // A property with no ParameterAttribute is treated as belonging to every parameter set.
         if (parameterAttributes == null || parameterAttributes.Length == 0)
         {
            return true;
         }
         foreach (ParameterAttribute parameterAttribute in parameterAttributes)
         {
            // One matching attribute is enough: either one declared for all sets or one for the
            // set PowerShell bound.
            if (parameterAttribute.ParameterSetName == ParameterAttribute.AllParameterSets ||
                parameterAttribute.ParameterSetName == _cmdlet.ParameterSetName)
            {
               return true;
            }
         }
         return false;
      }
      internal void TryValidateMandatoryParameterList()
      {
         foreach (PropertyInfo propertyInfo in _cmdlet.GetType().GetProperties())
         {
            ViParameterAttribute viParameterAttribute = ViParameterAttribute.GetViParameterAttribute(_cmdlet,
                                                                                                     propertyInfo);
            // Mandatory comes from the ViParameterAttribute chosen for the current set, not from
            // ParameterAttribute. Only a null value throws, so empty strings and value-type
            // properties, which are never null, always pass.
            if (viParameterAttribute != null && viParameterAttribute.Mandatory)
            {
               if (IsParameterInCurrentParameterSet(propertyInfo))
               {
                  object parameterValue = propertyInfo.GetValue(_cmdlet, null);
                  if (parameterValue == null)
                  {
                     throw new ParameterBindingException(
                           "Value cannot be found for the mandatory parameter " + propertyInfo.Name);
                  }
               }
            }
         }
      }
   }
}
