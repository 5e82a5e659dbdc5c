namespace EvteTo.VimAutomation.Storage.Interop.V1.Spbm
{
    /// <summary>
    /// Represents a SpbmVendorInfoInterop.
    /// </summary>
    public interface SpbmVendorInfoInterop
    {
        /// <summary>
        /// Gets the name.
        /// </summary>
        string Name
        {
            // Vendor details are read-only through this contract; consumers cannot set any of
            // them.
            get;
        }

        /// <summary>
        /// Gets the vendor id.
        /// </summary>
        string VendorUid
        {
            get;
        }

        /// <summary>
        /// Gets the summary.
        /// </summary>
        string Summary
        {
            get;
        }

        /// <summary>
        /// Gets the schema namespace.
        /// </summary>
        string SchemaNamespace
        {
            // The schema namespace and schema version are separate strings and are not tied
            // together or checked against each other here.
            get;
        }

        /// <summary>
        /// Gets the schema version.
        /// </summary>
        string SchemaVersion
        {
            get;
        }
    }
}
