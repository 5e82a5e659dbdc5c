/*
 * Lists compliance outcomes in lowerCamel case, so Enum.Parse without ignoreCase must match that
 * exact casing.
 */
namespace EvteTo.VimAutomation.Storage.Types.V1.Spbm
{
    public enum SpbmComplianceStatusType
    {
        compliant,
        nonCompliant,
        notApplicable,
        unknown,
        outOfDate,
        none
    }
}
