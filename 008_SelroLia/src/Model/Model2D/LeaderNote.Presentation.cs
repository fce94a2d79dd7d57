using System;

namespace SelroLia.Model.Model2D
{
	public partial class LeaderNote
	{
		/// <summary>
		/// Text on the leader shelf.
		/// </summary>
		public unsafe string TextOnLeader
		{
			get
			{
				string Result = Module1.GetNoteText((INSCR*)((IntPtr)HandleForGet), "textOnLeader");
				GC.KeepAlive(this);
				return Result;
			}
			set
			{
				Module1.SetText((INSCR*)((IntPtr)HandleForSet), "textOnLeader", value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// The arrow of the note's leader at the index (0: the main leader).
		/// </summary>
		public unsafe ObjectKnotList GetObjectKnotList(int index)
		{
			return ObjectKnotList.Create(this, &index);
		}

		/// <summary>
		/// Text of the extra leader at the index (0 to MultipleLeaderCount - 1).
		/// </summary>
		public unsafe string GetMultipleLeaderString(int index)
		{
			string Result = Module1.GetLeaderText(Module1.qxv((INSCR*)((IntPtr)HandleForGet)), index);
			GC.KeepAlive(this);
			return Result;
		}

		public unsafe void SetMultipleLeaderString(int index, string text)
		{
			Module1.SetLeaderText(Module1.qxv((INSCR*)((IntPtr)HandleForSet)), index, text);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Appends an extra leader with the text.
		/// </summary>
		public unsafe void AddMultipleLeaderString(string text)
		{
			Module1.AddLeader(Module1.qxv((INSCR*)((IntPtr)HandleForSet)), text);
			GC.KeepAlive(this);
		}

		public unsafe void RemoveMultipleLeaderString(int index)
		{
			Module1.RemoveLeader(Module1.qxv((INSCR*)((IntPtr)HandleForSet)), index);
			GC.KeepAlive(this);
		}
	}
}
