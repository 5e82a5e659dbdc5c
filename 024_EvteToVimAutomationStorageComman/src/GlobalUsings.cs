// The cmdlets name the SDK's cmdlet base types (ObnArgumentTransformation, ViParameter, BaseCmdlet.ParallelConnectionExecutor, ...) without importing their namespace,
// and CommonUtil and MoHelper by the short name that the SDK and ViCore helpers both carry.
global using EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
global using BaseCmdlet = EvteTo.VimAutomation.Sdk.Util10Ps.BaseCmdlet;
global using CommonUtil = EvteTo.VimAutomation.Sdk.Util10Ps.CommonUtil;
global using MoHelper = EvteTo.VimAutomation.ViCore.Util10.MoHelper;
