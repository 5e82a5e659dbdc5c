/*
 * Finds a cmdlet's public properties that hold managed objects, singly or as arrays, and turns
 * each one that has a value into a MoParameter. Each MoParameter carries the property's name, its
 * values and the parameter sets where it is mandatory. The scan runs on the first GetParameters
 * call and its result is cached, so later changes to the cmdlet's properties are not seen.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Reflection;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet.Parameters
{
   public class ReflectingParameterCollector : IParameterCollector
   {
      private bool parametersCollected = false;

      private BaseCmdlet Cmdlet { get; }
      private IList<MoParameter> Parameters { get; } = new List<MoParameter>();

      public ReflectingParameterCollector(BaseCmdlet cmdlet)
      {
         Cmdlet = cmdlet;
      }

      public IEnumerable<MoParameter> GetParameters()
      {
         // result is the cached list itself, so every call returns the same instance.
         var result = Parameters;
         if (!parametersCollected)
         {
            var dispatchableParameters = GetDispatchableParameters();
            foreach (var parameter in dispatchableParameters)
            {
               MoParameter parameterValue;
               if (TryGetMoParameter(parameter, out parameterValue))
               {
                  result.Add(parameterValue);
               }
            }
            parametersCollected = true;
         }
         return result;
      }

      private bool TryGetMoParameter(PropertyInfo parameter, out MoParameter mo)
      {
         var value = GetParameterValue(parameter);
         if (value != null && value.Any())
         {
            mo = new MoParameter
            {
               Name = parameter.Name,
               Values = value,
               MandatoryParameterSetNames = GetMandatoryParameterNames(parameter)
            };
            return true;
         }

         mo = null;
         return false;
      }

      private IEnumerable<PropertyInfo> GetDispatchableParameters()
      {
         return Cmdlet.GetType().GetProperties(
                  BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance | BindingFlags.Public)
               .Where(p => IsParameterDispatchable(p));
      }

      private bool IsParameterDispatchable(PropertyInfo parameter)
      {
         var parameterType = parameter.PropertyType;
         // Server is excluded by name, even when its type would qualify.
         if (parameter.Name == "Server") return false;

         if (typeof(VIObjectCore).IsAssignableFrom(parameterType)) return true;
         // Only VIObjectCore-derived types and arrays of them qualify; other collections such as
         // List<T> are skipped.
         if (parameterType.IsArray && typeof(VIObjectCore).IsAssignableFrom(parameterType.GetElementType())) return true;
         return false;
      }

      private IEnumerable<string> GetMandatoryParameterNames(PropertyInfo parameter)
      {
         var parameterSetNames = new List<string>();
         // Each mandatory ParameterAttribute contributes its set name, which is
         // ParameterAttribute.AllParameterSets when none was given. An empty list means the
         // property is mandatory in no set.
         foreach (ParameterAttribute attribute in parameter.GetCustomAttributes(typeof(ParameterAttribute)))
         {
            if (attribute.Mandatory)
            {
               parameterSetNames.Add(attribute.ParameterSetName);
            }
         }
         return parameterSetNames;
      }

      private IEnumerable<VIObjectCore> GetParameterValue(PropertyInfo parameter)
      {
         var value = parameter.GetValue(Cmdlet);

         var values = new List<VIObjectCore>();
         if (value is VIObjectCore)
         {
            values.Add(value as VIObjectCore);
         }
         else if (value is IEnumerable)
         {
            // Items are taken with as-casts and not filtered, so null array elements stay in the
            // list as null entries. An array holding only nulls still counts as having values in
            // TryGetMoParameter.
            foreach (var item in value as IEnumerable)
            {
               values.Add(item as VIObjectCore);
            }
         }
         return values;
      }
   }
}
