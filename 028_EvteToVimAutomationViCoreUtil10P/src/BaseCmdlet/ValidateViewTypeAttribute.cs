/*
 * Validates each element of a view-type argument by name against the ManagedEntity subclasses
 * defined in the assembly that holds EntityViewBase. An element is either a StringWrapper holding
 * a type name or a Type whose Name is checked, and the match is case-sensitive. On failure it
 * throws a ValidationMetadataException whose localized message lists every accepted name, sorted
 * without regard to case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Management.Automation;
using EvteTo.VimAutomation.Sdk.Interop;
using EvteTo.VimAutomation.Sdk.Interop.V1;
using Iv = EvteTo.VimAutomation.ViCore.Interop.V1;

namespace EvteTo.VimAutomation.ViCore.Util10Ps.BaseCmdlet
{
    /// <summary>
    /// Validation attribute used to validate managed entity types for a view.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, 
        AllowMultiple = false, Inherited = true)]
    public class ValidateViewTypeAttribute : ValidateEnumeratedArgumentsAttribute
    {
        /// <summary>
        /// Joins the names in the error message, and its length is what gets stripped from the
        /// front of the joined text.
        /// </summary>
        const string SEPARATOR = ", ";

        /// <summary>
        /// Validation validation for the input element.
        /// </summary>
        /// <param name="element">Input type to be validated.</param>
        protected override void ValidateElement(object element)
        {
            List<string> managedEntityVimTypes = GetManagedEntityVimTypes();
            string vimType;

            if (element is StringWrapper)
            {
                vimType = ((StringWrapper)element).String;
            }
            else
            {
                // An element that is neither a StringWrapper nor a Type fails this cast with
                // InvalidCastException rather than a validation error.
                vimType = ((Type)element).Name;
            }

            if (!managedEntityVimTypes.Contains(vimType))
            {
                // The list is built fresh on each call, so sorting it in place affects only this
                // message.
                managedEntityVimTypes.Sort(delegate(string s1, string s2)
                    {
                        return String.Compare(s1, s2, StringComparison.InvariantCultureIgnoreCase);
                    });
                StringBuilder acceptedTypes = new StringBuilder();
                foreach (string managedEntityVimType in managedEntityVimTypes)
                {
                    // Every name is prefixed with the separator, so the text starts with ", ",
                    // which Remove then drops: names [A, B] give "A, B".
                    acceptedTypes.AppendFormat("{0}{1}", SEPARATOR,
                        managedEntityVimType);
                }
                acceptedTypes.Remove(0, SEPARATOR.Length);

                throw new ValidationMetadataException(string.Format(
                    ResourceHelper.ResourceService.GetString("Core_ValidateViewTypesAttribute_ValidateElement_AcceptedTypes"),
                    acceptedTypes.ToString()));
            }
        }

        #region Private members

        /// <summary>
        /// Gets all ManagedEntity derived VimTypes.
        /// </summary>
        /// <returns>List of strings containing the managed entity vim types.</returns>
        private static List<string> GetManagedEntityVimTypes()
        {
            List<string> result = new List<string>();
            foreach (Type type in typeof(EvteTo.Vim.EntityViewBase).Assembly.GetTypes())
            {
                // IsSubclassOf counts indirect subclasses but not ManagedEntity itself, so the
                // name ManagedEntity is rejected.
                if (type.IsSubclassOf(typeof(EvteTo.Vim.ManagedEntity)))
                {
                    result.Add(type.Name);
                }
            }

            return result;
        }

        #endregion
    }
}
