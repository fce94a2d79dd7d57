// Stand-in for the host CAD program's native kernel (absent here): the native quality-management types that Module1's
// helpers pass by pointer. They belong to the quality-management area (partial, so that area's parts join them).

namespace qm
{
	internal partial struct FixScriptResult { }
	internal partial struct ILogicFactory { }
	internal partial struct IModuleLoader { }
	internal partial struct LogicBase { }
	internal partial struct RunResultEntry { }
	internal partial struct RunScriptResult { }
	internal partial struct Script { }
}
