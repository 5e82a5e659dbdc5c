/*
 * Attaches extra parameter metadata, Mandatory and Critical, to cmdlet properties, and the
 * metadata can differ per parameter set. GetViParameterAttribute picks the instance that applies
 * to the set the cmdlet is running in.
 */
using System;
using System.Management.Automation;
using System.Reflection;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   [AttributeUsage(AttributeTargets.Property, AllowMultiple = true, Inherited = true)]
   public class ViParameterAttribute : Attribute
   {
      private bool _mandatory;
      private bool _critical;
      private string _parameterSetName;

      public bool Mandatory
      {
         get { return _mandatory; }
         set { _mandatory = value; }
      }

      public bool Critical
      {
         get { return _critical; }
         set { _critical = value; }
      }

      public string ParameterSetName
      {
         get { return _parameterSetName; }
         set { _parameterSetName = value; }
      }

      public static ViParameterAttribute GetViParameterAttribute(PSCmdlet cmdlet, PropertyInfo parameter)
      {
         if (cmdlet == null || parameter == null)
         {
            throw new ArgumentNullException();
         }

         // An attribute naming the current set wins over one with no set name, which serves as the
         // fallback; attributes for other sets are ignored. If several qualify for the same role,
         // the last one enumerated is kept. Null arguments throw ArgumentNullException.
         ViParameterAttribute match = null;
         ViParameterAttribute fallback = null;

         var attrs = parameter.GetCustomAttributes(typeof(ViParameterAttribute), true);
         foreach (ViParameterAttribute attribute in attrs)
         {
            if (attribute.ParameterSetName == null)
            {
               fallback = attribute;
            }
            else if (attribute.ParameterSetName == cmdlet.ParameterSetName)
            {
               match = attribute;
            }
         }
         return match ?? fallback;
      }
   }
}
