using EvteTo.Vim;
using EvteTo.VimAutomation.Sdk.Types.V1;

namespace EvteTo.VimAutomation.ViCore.Util10
{
    /// <summary>
    /// Adds conversions between string ids of the form "Type-Value" and ManagedObjectReference.
    /// </summary>
    public class MoHelper : EvteTo.VimAutomation.Sdk.Util10.MoHelper
    {

        #region Object reference methods

        /// <summary>
        /// Compares two VIObjectCore objects using the VIServer part of their UID. This can used to determine if two objects are on the same VIServer.
        /// </summary>
        /// <param name="obj1">Mo1.</param>
        /// <param name="obj2">Mo2.</param>
        /// <returns>True if VIServer parts of the Uids are the same.</returns>
        public static bool ClientEquals(VIObjectCore obj1, VIObjectCore obj2)
        {
            // Only the VIServer part of each Uid is compared, so two different objects on the same
            // server return true.
            return (DistinguishedName.GetRdnValue(obj1.Uid, "VIServer") == DistinguishedName.GetRdnValue(obj2.Uid, "VIServer"));
        }

        /// <summary>
        /// Converts string Id to Vi5 MoRef.
        /// </summary>
        /// <param name="id">String id of the object.</param>
        /// <returns>ManagedObjectReference.</returns>
        public static ManagedObjectReference ConvertToViNetMoRef(string id)
        {
            string type;
            string value;
            // The id is split at the first '-' only. For example, "VirtualMachine-vm-42" gives
            // type "VirtualMachine" and value "vm-42".
            GetTypeAndValueById(id, out type, out value);

            return new ManagedObjectReference
            {
                Type = type,
                Value = value
            };
        }

        /// <summary>
        /// Converts string id to Vi5 MoRef.
        /// </summary>
        /// <param name="idList">List of String ids.</param>
        /// <returns>ManagedObjectReference array.</returns>
        public static ManagedObjectReference[] ConvertToViNetMoRef(string[] idList)
        {
            // A null list yields an empty array, not null.
            var moRefs = new System.Collections.Generic.List<ManagedObjectReference>();
            if (idList != null)
            {
                foreach (var id in idList)
                {
                    moRefs.Add(ConvertToViNetMoRef(id));
                }
            }

            return moRefs.ToArray();
        }

        /// <summary>
        /// Converts MoRef to string.
        /// </summary>
        /// <param name="moRef">Managed object reference.</param>
        /// <returns>Id as string.</returns>
        public static string ConvertToStringId(ManagedObjectReference moRef)
        {
            if (moRef == null) return null;
            // A null Type returns the bare value, which GetTypeAndValueById reads back as type
            // null with the same value.
            return moRef.Type != null ? GetIdByTypeAndValue(moRef.Type, moRef.Value) : moRef.Value;
        }

        /// <summary>
        /// Combines type and value to string.
        /// </summary>
        /// <param name="type">Managed object type.</param>
        /// <param name="value">Value.</param>
        /// <returns>String.</returns>
        public static string GetIdByTypeAndValue(string type, string value)
        {
            return type + "-" + value;
        }

        /// <summary>
        /// Extracts type and value from id string.
        /// </summary>
        /// <param name="id">Id string.</param>
        /// <param name="type">Type of the managed object.</param>
        /// <param name="value">Value.</param>
        public static void GetTypeAndValueById(string id, out string type, out string value)
        {
            if (id != null)
            {
                int index = id.IndexOf('-');
                if (index != -1)
                {
                    type = id.Substring(0, index);
                    value = id.Substring(index + 1);
                }
                else
                {
                    // With no '-' present, the whole id is taken as the value.
                    type = null;
                    value = id;
                }                
            }
            else
            {
                type = null;
                value = null;
            }
        }

        /// <summary>
        /// Gets the value from string id.
        /// </summary>
        /// <param name="id">Id string.</param>
        /// <returns>Value.</returns>
        public static string GetIdValue(string id)
        {
            string value = null;
            if (id != null)
            {
                // Same first-'-' split as GetTypeAndValueById, so both methods agree on the value
                // part.
                int index = id.IndexOf('-');
                if (index != -1)
                {
                    value = id.Substring(index + 1);
                }
                else
                {
                    value = id;
                }
            }
            return value;
        }
        #endregion
    }
}
