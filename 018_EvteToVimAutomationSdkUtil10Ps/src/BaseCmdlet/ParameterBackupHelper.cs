/*
 * Takes a snapshot of a cmdlet's parameter values through reflection and can write some of them
 * back later. SaveParameters walks the cmdlet's public properties and records each one marked as a
 * parameter in the inherited _allParameters. It also copies into _parametersToRestore the
 * properties that carry ObnArgumentTransformationAttribute and pass ShouldSkipParameter.
 * SetPropertySkipList affects saving only when it is called before SaveParameters.
 * RestoreParameters later assigns the saved values back to the matching non-switch parameter
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Util10;

namespace EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet
{
   public class ParameterBackupHelper: ParameterBackupHelperBase
   {
      private readonly PSCmdlet _cmdlet;
      private List<string> _propertySkipList;
      private const string ServerParameterName = "Server";
      /// <summary>
      /// Keyed by property name, this holds only values that passed the skip checks at save time,
      /// and nothing here clears it.
      /// </summary>
      private readonly Dictionary<string, object> _parametersToRestore = new Dictionary<string, object>();

      public ParameterBackupHelper(PSCmdlet cmdlet)
        : base()
      {
         this._cmdlet = cmdlet;
      }

      public override void SaveParameters()
      {
         foreach (var property in this._cmdlet.GetType().GetProperties())
         {
            if (CommonUtil.CheckAttribute<ParameterAttribute>(property))
            {
               // Add throws on a name that is already present, so each helper expects a single
               // SaveParameters call.
               this._allParameters.Add(property.Name, property.GetValue(this._cmdlet, null));
               if (this.IsObnParameter(property) && !this.ShouldSkipParameter(property))
               {
                  this.SaveSingleProperty(property);
               }
            }
         }
      }

      private bool IsObnParameter(System.Reflection.PropertyInfo parameter)
      {
         return CommonUtil.CheckAttribute<ObnArgumentTransformationAttribute>(parameter);
      }

      /// <summary>
      /// The checks run in order: switch type, caller skip list, not bound on this invocation, then
      /// the Server name. For example, a bound string parameter named Server passes the first three
      /// checks and is skipped by the fourth.
      /// </summary>
      private bool ShouldSkipParameter(System.Reflection.PropertyInfo parameter)
      {
         bool shouldSkip = false;

         //Switch parameters are not saved
         if (parameter.PropertyType == typeof(SwitchParameter))
         {
            shouldSkip = true;
         }
         else
         {
            //Parameters passed in by cmdlet need not be saved and restored
            if (_propertySkipList != null && _propertySkipList.Contains(parameter.Name))
            {
               shouldSkip = true;
            }
            else
            {
               //Not having this will allow us to save and restore parameters that have default values
               if (this._cmdlet.MyInvocation.BoundParameters != null && !this._cmdlet.MyInvocation.BoundParameters.ContainsKey(parameter.Name))
               {
                  shouldSkip = true;
               }
               else
               {
                  //Server Parameter
                  if (string.Equals(parameter.Name, ServerParameterName))
                  {
                     shouldSkip = true;
                  }
               }
            }
         }

         return shouldSkip;
      }

      /// <summary>
      /// The base method stores the property's current value as it is; subclasses may override what
      /// gets stored.
      /// </summary>
      public virtual void SaveSingleProperty(System.Reflection.PropertyInfo parameter)
      {
         var param = parameter.GetValue(this._cmdlet, null);
         this._parametersToRestore.Add(parameter.Name, param);
      }

      public void SetPropertySkipList(params string[] skipList)
      {
         if (skipList == null)
         {
            throw new ArgumentNullException();
         }

         // Merging keeps the list free of repeats, while the first call copies the given array
         // into a new list.
         if (this._propertySkipList != null)
         {
            foreach (string skipListItem in skipList)
            {
               if (!this._propertySkipList.Contains(skipListItem))
               {
                  this._propertySkipList.Add(skipListItem);
               }
            }
         }
         else
         {
            this._propertySkipList = new List<string>(skipList);
         }
      }

      /// <summary>
      /// Only names found in _parametersToRestore are written back, and every other parameter keeps
      /// its current value.
      /// </summary>
      public virtual void RestoreParameters()
      {
         foreach (var property in this._cmdlet.GetType().GetProperties())
         {
            //We do not restore Switch Parameters
            if (CommonUtil.CheckAttribute<ParameterAttribute>(property) && property.PropertyType != typeof(SwitchParameter))
            {
               if (this._parametersToRestore.ContainsKey(property.Name))
               {
                  property.SetValue(this._cmdlet, this._parametersToRestore[property.Name], null);
               }
            }
         }
      }
   }
}
