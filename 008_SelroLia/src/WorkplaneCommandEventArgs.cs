/*
 * Describes a workplane command raised with either array parameters or a distance. Each
 * constructor sets Command to match its parameters.
 */
using System;
using System.Runtime.InteropServices;

using SelroLia;
using SelroLia.Command;
using SelroLia.Drawing;
using SelroLia.Model;
using SelroLia.Model.Model3D;
using Microsoft.Win32;
using System.Windows.Forms;

namespace SelroLia
{
	public class WorkplaneCommandEventArgs : DocumentEventArgs
	{
		public enum LocalCommands
		{
			/// <summary>
			/// The values run explicitly from 10 to 18, so an int cast to this enum must use those
			/// numbers.
			/// </summary>
			RemoveConstraint     = 10,
			RemoveAllConstraints = 11,
			Distance             = 12,
			Delete               = 13,
			Array                = 14,
			PlaceInRegularIntervals = 15,
			RulersAssociativeMode = 16,
			Properties = 17,
			RulersShowDimensions = 18
		}

		LocalCommands repCommand;
		bool repUseStep;
		double repStep;
		int repCount;

		/// <summary>
		/// Sets Command to Array and keeps the step flag, count and step as given.
		/// </summary>
		internal WorkplaneCommandEventArgs(Document document, [MarshalAs(UnmanagedType.U1)] bool fUseStep_, int nCount_, double dStep_)
			: base(document)
		{
			repCommand = LocalCommands.Array;
			repUseStep = fUseStep_;
			repStep = dStep_;
			repCount = nCount_;
		}

		/// <summary>
		/// Stores the distance in Step and sets IsUseStep false and Count 0. For 25.0, Step reads
		/// 25 and Command reads Distance.
		/// </summary>
		internal WorkplaneCommandEventArgs(Document document, double dDistance_)
			: base(document)
		{
			repCommand = LocalCommands.Distance;
			repUseStep = false;
			repStep = dDistance_;
			repCount = 0;
		}

		public LocalCommands Command
		{
			get
			{
				return repCommand;
			}
		}

		public bool IsUseStep
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return repUseStep;
			}
		}

		public double Step
		{
			get
			{
				return repStep;
			}
		}

		public int Count
		{
			get
			{
				return repCount;
			}
		}
	}
}
