/*
 * Event data for a copy command as it moves through the states in CommandState. It carries the
 * source mode, a merge flag, the source and target objects, and a transform read from native
 * memory. Handlers may register extra objects through AddDependentObject.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using SelroLia.Drawing;

namespace SelroLia
{
	public unsafe class CopyCommandEventArgs : DrawingDocumentEventArgs
	{
		public enum CommandState
		{
			Begin,
			Draw,
			CanApply,
			End,
			Complete,
			Cancel,
			Exit
		}

		public enum FromType
		{
			Paste,
			Selection
		}

		/// <summary>
		/// Raw native pointer that Transformation wraps in a new AffineMap on every read.
		/// </summary>
		TransformData* transformData;
		FromType repFromType;
		CommandState repState;
		bool repMerge;

		/// <summary>
		/// Starts null, so AddDependentObject throws until internal code assigns a list.
		/// </summary>
		internal List<ModelObject> repDependentObjects = null;
		internal IReadOnlyList<ModelObject> _objects = null;
		internal IReadOnlyList<ModelObject> _targets = null;

		public IReadOnlyList<ModelObject> Objects
		{
			get
			{
				return _objects;
			}
		}

		public IReadOnlyList<ModelObject> TargetObjects
		{
			get
			{
				return _targets;
			}
		}

		public AffineMap Transformation
		{
			get
			{
				AffineMap res = new AffineMap(new IntPtr(transformData));
				// Keeps this instance reachable until the AffineMap has been built from its
				// pointer.
				GC.KeepAlive(this);
				return res;
			}
		}

		public FromType ModeType
		{
			get
			{
				return repFromType;
			}
		}

		public CommandState State
		{
			get
			{
				return repState;
			}
		}

		public bool Merge
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return repMerge;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				repMerge = value;
			}
		}

		public void AddDependentObject(ModelObject @object)
		{
			repDependentObjects.Add(@object);
			GC.KeepAlive(this);
		}
	}
}
