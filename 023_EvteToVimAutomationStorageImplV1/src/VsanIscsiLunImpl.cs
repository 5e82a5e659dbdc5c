using EvteTo.VimAutomation.Storage.Interop.V1;
using EvteTo.VimAutomation.Storage.Interop.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.Storage.Types.V1.Spbm;
using EvteTo.VimAutomation.Storage.Types.V1.Vsan.Iscsi;
using EvteTo.VimAutomation.ViCore.Interop.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Types.V1.Inventory;
using EvteTo.VimAutomation.ViCore.Interop.V1;
using EvteTo.VimAutomation.Common.Util10;
