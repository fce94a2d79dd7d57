// Stand-in for the host CAD program's native kernel (absent here): the quality-management side (qm). It keeps the
// registered logic factories, the run and fix contexts, results, entries and their object ids as it is given them,
// lists the registered checks by their action info and runs a registered logic on a document through the managed
// LogicManager callbacks, as the host's check window does.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelroLia.QualityManagement;

namespace qm
{
	internal enum RunResultState { }
	internal enum RunResultEntryCause { }
	internal enum FixResultState { }

	internal unsafe struct RunContext { internal CTfw32Doc* Document; internal IParameters* Global; internal IParameters* Action; }
	internal unsafe struct FixContext { internal CTfw32Doc* Document; internal IParameters* Global; internal IParameters* Action; }
	/// <summary>A parameter set; its values sit beside the block.</summary>
	internal struct IParameters { }
	internal unsafe struct RunResult { internal NativeCpp.RunResultEntryVector* _entries; internal RunResultState State; internal bool Fixable; }
	internal unsafe partial struct RunResultEntry { internal TFObjectIDVector* _Ids; internal RunResultEntryCause Cause; internal bool Fixable; }
	/// <summary>The result being fixed; the entries to fix sit beside the block.</summary>
	internal unsafe struct FixTask { internal RunResult* Result; }
	internal struct FixResult { internal FixResultState State; }
	/// <summary>The fix results of one run of a fix; they sit beside the block.</summary>
	internal partial struct FixScriptResult { }
	/// <summary>A check's name and description; they sit beside the block.</summary>
	internal struct ActionInfo { }
	internal partial struct ILogicFactory { }
	internal partial struct IModuleLoader { }
	internal partial struct LogicBase { }
	internal partial struct RunScriptResult { }
	internal partial struct Script { }

	internal static unsafe class __QM__EXPORT
	{
		static List<IntPtr> Items(void* block) { return Host.Data<List<IntPtr>>(block); }

		internal static IParameters* RunContext__globalParameters(RunContext* context) { return context->Global; }
		internal static IParameters* RunContext__actionParameters(RunContext* context) { return context->Action; }
		internal static CTfw32Doc* RunContext__document(RunContext* context) { return context->Document; }

		internal static object IParameters__findValue(IParameters* parameters, string key)
		{
			object value;
			return Host.Data<Dictionary<string, object>>(parameters).TryGetValue(key, out value) ? value : null;
		}

		internal static RunResult* RunResult__CTOR()
		{
			var result = (RunResult*)Host.Alloc(88, null);
			result->_entries = (NativeCpp.RunResultEntryVector*)Host.Alloc(24, new List<IntPtr>());
			return result;
		}

		/// <summary>Frees the entries the result holds; the block itself is freed by delete.</summary>
		internal static void RunResult__DTOR(RunResult* result)
		{
			foreach (IntPtr entry in Items(result->_entries))
			{
				RunResultEntry__DTOR((RunResultEntry*)entry);
				Host.Free((void*)entry);
			}
			Host.Free(result->_entries);
		}

		internal static RunResultState RunResult__getState(RunResult* result) { return result->State; }
		internal static void RunResult__setState(RunResult* result, RunResultState state) { result->State = state; }
		internal static bool RunResult__isFixable(RunResult* result) { return result->Fixable; }
		internal static void RunResult__setFixable(RunResult* result, bool fixable) { result->Fixable = fixable; }

		internal static ulong RunResult_EntriesCollection__size(NativeCpp.RunResultEntryVector* entries) { return (ulong)Items(entries).Count; }
		internal static void RunResult_EntriesCollection__reserve(NativeCpp.RunResultEntryVector* entries, ulong capacity) { Items(entries).Capacity = Math.Max(Items(entries).Count, (int)capacity); }
		internal static RunResultEntry* RunResult_EntriesCollection__back(NativeCpp.RunResultEntryVector* entries) { List<IntPtr> items = Items(entries); return (RunResultEntry*)items[items.Count - 1]; }
		internal static RunResultEntry* RunResult_EntriesCollection__operator_subs(NativeCpp.RunResultEntryVector* entries, ulong index) { return (RunResultEntry*)Items(entries)[(int)index]; }

		/// <summary>Takes the entry into the result.</summary>
		internal static void RunResult_EntriesCollection__push_back(RunResult* result, RunResultEntry* entry) { Items(result->_entries).Add((IntPtr)entry); }

		internal static RunResultEntry* RunResult_EntriesCollection__emplace_back(RunResult* result)
		{
			RunResultEntry* entry = RunResultEntry__CTOR();
			Items(result->_entries).Add((IntPtr)entry);
			return entry;
		}

		internal static RunResultEntry* RunResultEntry__CTOR()
		{
			var entry = (RunResultEntry*)Host.Alloc(136, null);
			entry->_Ids = (TFObjectIDVector*)Host.Alloc(24, new List<IntPtr>());
			return entry;
		}

		internal static void RunResultEntry__DTOR(RunResultEntry* entry)
		{
			foreach (IntPtr id in Items(entry->_Ids))
				Host.Free((void*)id);
			Host.Free(entry->_Ids);
		}

		internal static RunResultEntryCause RunResultEntry__getCause(RunResultEntry* entry) { return entry->Cause; }
		internal static void RunResultEntry__setCause(RunResultEntry* entry, RunResultEntryCause cause) { entry->Cause = cause; }
		internal static bool RunResultEntry__isFixable(RunResultEntry* entry) { return entry->Fixable; }
		internal static void RunResultEntry__setFixable(RunResultEntry* entry, bool fixable) { entry->Fixable = fixable; }

		internal static ulong RunResultEntry_ObjectIdsCollection__size(TFObjectIDVector* ids) { return (ulong)Items(ids).Count; }
		internal static TFObjectID* RunResultEntry_ObjectIdsCollection__operator_subs(TFObjectIDVector* ids, ulong index) { return (TFObjectID*)Items(ids)[(int)index]; }

		internal static void RunResultEntry_ObjectIdsCollection__push_back(TFObjectIDVector* ids, TFObjectID id)
		{
			var copy = (TFObjectID*)Host.Alloc(sizeof(TFObjectID), null);
			*copy = id;
			Items(ids).Add((IntPtr)copy);
		}

		internal static RunResult* FixTask__runResult(FixTask* task) { return task->Result; }

		/// <summary>An iterator over the entries the task fixes.</summary>
		internal static tfaux.EntriesIterator* FixTask__entries(FixTask* task)
		{
			return (tfaux.EntriesIterator*)Host.Alloc(8, new List<IntPtr>(Items(task)).GetEnumerator());
		}

		internal static RunResultEntry* EntriesIterator__next(tfaux.EntriesIterator* iterator)
		{
			var walk = (List<IntPtr>.Enumerator)Host.Data<object>(iterator);
			bool more = walk.MoveNext();
			Host.Replace(iterator, walk);
			return more ? (RunResultEntry*)walk.Current : null;
		}

		internal static NativeCpp.ud* FixScriptResult__begin(FixScriptResult* result) { return (NativeCpp.ud*)Host.Alloc(8, new int[] { -1 }); }

		internal static FixResult* FixScriptResult__next(FixScriptResult* result, NativeCpp.ud* iterator)
		{
			int[] index = Host.Data<int[]>(iterator);
			List<IntPtr> items = Items(result);
			return ++index[0] < items.Count ? (FixResult*)items[index[0]] : null;
		}

		internal static FixResult* FixResult__CTOR() { return (FixResult*)Host.Alloc(112, null); }

		internal static ActionInfo* ActionInfo__CTOR() { return (ActionInfo*)Host.Alloc(88, new string[2]); }
		internal static string ActionInfo__get(ActionInfo* info, int field) { return Host.Data<string[]>(info)[field]; }
		internal static void ActionInfo__set(ActionInfo* info, int field, string value) { Host.Data<string[]>(info)[field] = value; }

		/// <summary>The slot that keeps the factory registered under uid (zero when empty).</summary>
		internal static ut* LogicManager__factorySlot(Guid uid) { return Host.LogicFactorySlot(uid, true); }

		internal static void LogicManager__unregisterFactory(Guid uid) { Host.UnregisterLogicFactory(uid); }
	}
}

namespace NativeCpp
{
	/// <summary>A result's entries; the entry pointers sit beside the block.</summary>
	internal struct RunResultEntryVector { }
	/// <summary>An iterator over a fix script's results.</summary>
	internal struct ud { }
}

namespace tfaux
{
	/// <summary>An iterator over a fix task's entries.</summary>
	internal struct EntriesIterator { }
}

internal static unsafe partial class Module1
{
	internal static void mvz(qm.ActionInfo* info) { }
	internal static void mwd(qm.FixScriptResult* result)
	{
		foreach (IntPtr fixResult in Host.Data<List<IntPtr>>(result))
			Host.Free((void*)fixResult);
	}
	internal static qm.IParameters* mwq(qm.FixContext* context) { return context->Global; }
	internal static qm.IParameters* mwr(qm.FixContext* context) { return context->Action; }
	internal static CTfw32Doc* mws(qm.FixContext* context) { return context->Document; }
	internal static qm.FixResultState mwt(qm.FixResult* result) { return result->State; }
	internal static void mwv(qm.FixResult* result, qm.FixResultState state) { result->State = state; }
	internal static void mwy(qm.FixResult* result) { }
}

internal static unsafe partial class Host
{
	static readonly Dictionary<Guid, IntPtr> s_logicFactories = new Dictionary<Guid, IntPtr>();

	/// <summary>The parameters every check sees (the host's quality settings).</summary>
	internal static readonly Dictionary<string, object> QualityGlobalParameters = new Dictionary<string, object>();

	internal static void Replace(void* block, object data) { lock (s_blocks) s_blocks[(IntPtr)block] = data; }

	internal static ut* LogicFactorySlot(Guid uid, bool create)
	{
		IntPtr slot;
		if (!s_logicFactories.TryGetValue(uid, out slot) && create)
			s_logicFactories[uid] = slot = Alloc(8, null);
		return (ut*)slot;
	}

	internal static void UnregisterLogicFactory(Guid uid)
	{
		Free(LogicFactorySlot(uid, false));
		s_logicFactories.Remove(uid);
	}

	/// <summary>A new instance of the logic registered under uid, held for the native side.</summary>
	static uu* NewLogic(Guid uid)
	{
		LogicBase logic = Module1.GetLogicFactoryFromHandle(LogicFactorySlot(uid, false)).Create();
		var slot = (uu*)Alloc(8, null);
		*(long*)slot = (long)GCHandle.ToIntPtr(GCHandle.Alloc(logic));
		return slot;
	}

	static qm.IParameters* NewParameters(Dictionary<string, object> values)
	{
		return (qm.IParameters*)Alloc(8, new Dictionary<string, object>(values ?? new Dictionary<string, object>()));
	}

	/// <summary>The registered checks as the host lists them: the name and description each one's action info gives.</summary>
	internal static List<string[]> QualityChecks()
	{
		var checks = new List<string[]>();
		foreach (Guid uid in s_logicFactories.Keys)
		{
			uu* logic = NewLogic(uid);
			qm.ActionInfo* info = LogicManager.GetActionInfo(logic);
			Module1.FreeLogicBaseHandle(logic);
			Free(logic);
			if (info != null)
			{
				checks.Add(Data<string[]>(info));
				Free(info);
			}
		}
		return checks;
	}

	/// <summary>Runs the check registered under uid on the document; the host keeps the result it gets back.</summary>
	internal static qm.RunResult* RunQualityLogic(CTfw32Doc* doc, Guid uid, Dictionary<string, object> actionParameters)
	{
		uu* logic = NewLogic(uid);
		var context = (qm.RunContext*)Alloc(sizeof(qm.RunContext), null);
		context->Document = doc;
		context->Global = NewParameters(QualityGlobalParameters);
		context->Action = NewParameters(actionParameters);
		try
		{
			return LogicManager.RunLogic(logic, context);
		}
		finally
		{
			Free(context->Global);
			Free(context->Action);
			Free(context);
			Module1.FreeLogicBaseHandle(logic);
			Free(logic);
		}
	}

	/// <summary>Fixes the fixable entries of a run result with the check registered under uid.</summary>
	internal static qm.FixScriptResult* FixQualityLogic(CTfw32Doc* doc, Guid uid, qm.RunResult* result, Dictionary<string, object> actionParameters)
	{
		var entries = new List<IntPtr>();
		foreach (IntPtr entry in Data<List<IntPtr>>(result->_entries))
			if (((qm.RunResultEntry*)entry)->Fixable)
				entries.Add(entry);
		var task = (qm.FixTask*)Alloc(sizeof(qm.FixTask), entries);
		task->Result = result;
		var context = (qm.FixContext*)Alloc(sizeof(qm.FixContext), null);
		context->Document = doc;
		context->Global = NewParameters(QualityGlobalParameters);
		context->Action = NewParameters(actionParameters);
		uu* logic = NewLogic(uid);
		var results = new List<IntPtr>();
		try
		{
			qm.FixResult* fixResult = LogicManager.FixLogic(logic, context, task);
			if (fixResult != null)
				results.Add((IntPtr)fixResult);
			return (qm.FixScriptResult*)Alloc(32, results);
		}
		finally
		{
			Free(context->Global);
			Free(context->Action);
			Free(context);
			Free(task);
			Module1.FreeLogicBaseHandle(logic);
			Free(logic);
		}
	}
}
