// Stand-in for the host CAD program's native kernel: the texts and values of leader notes and form-limits symbols
// that the fast dialogs edit. Each is kept on its block as the other annotation texts are (a text block made on
// first use, see Annotations.Model2D.cs); an extra leader of a note is a block of its own holding its text.
using System;
using System.Collections.Generic;
using SelroLia;

internal static unsafe partial class Module1
{
	/// <summary>The text kept under the name on the block (empty when none was set).</summary>
	internal static string GetNoteText(void* owner, string name)
	{
		IntPtr block = Host.Field<IntPtr>(owner, name);
		return block != IntPtr.Zero ? Host.Data<string>(block) : string.Empty;
	}

	internal static string GetLeaderText(List<IntPtr> leaders, int index) { return GetNoteText((void*)leaders[index], "text"); }

	internal static void SetLeaderText(List<IntPtr> leaders, int index, string text) { SetText((void*)leaders[index], "text", text); }

	internal static void AddLeader(List<IntPtr> leaders, string text)
	{
		IntPtr leader = Host.Alloc(8, null);
		SetText((void*)leader, "text", text);
		leaders.Add(leader);
	}

	internal static void RemoveLeader(List<IntPtr> leaders, int index)
	{
		void* leader = (void*)leaders[index];
		leaders.RemoveAt(index);
		Host.Free((void*)Host.Field<IntPtr>(leader, "text"));
		Host.Free(leader);
	}
}

internal unsafe partial struct TOLER
{
	internal string GetText(string name) { return Module1.GetNoteText(Self, name); }
	internal void SetText(string name, string text) { Module1.SetText(Self, name, text); }

	internal int GetExpression() { return Host.Field<int>(Self, "expression"); }
	internal void SetExpression(int value) { Host.SetField(Self, "expression", value); }

	internal double GetDimValue(out int varIndex)
	{
		varIndex = Host.Field<int>(Self, "dimValueVar", -1);
		return Host.Field<double>(Self, "dimValue");
	}

	internal void SetDimValue(double value, int varIndex)
	{
		Host.SetField(Self, "dimValue", value);
		Host.SetField(Self, "dimValueVar", varIndex);
	}
}
