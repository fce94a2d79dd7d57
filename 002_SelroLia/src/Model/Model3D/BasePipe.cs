/*
 * Wraps a native pipe operation so that managed code can read and change a pipe built along a
 * path. Most properties forward straight to native Pipe_* calls through the operation handle, and
 * the nested helper objects reach that same handle through their owning pipe. Three satellite
 * slots hang off the pipe: slot 0 is the begin end, slot 2 is the end end, and slot 1 is the
 * associative middle fragment. When a change finishes, `OnEndChanges` calls `UpdateEnds`. It
 * re-fixes the begin and end coordinate systems to their wire points, then pushes the path and the
 * end planes into the middle fragment's parameters.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model3D
{
	/// <summary>
	/// Базовый класс для труб
	/// </summary>
	public unsafe abstract partial class BasePipe : Operation
	{
		/// <summary>
		/// Created lazily by `Wires` and kept for the life of this object.
		/// </summary>
		private Model3D.Geometry.WiresArray m_pWires;
		/// <summary>
		/// Filled on first read of `BaseProfileProps` from the derived class's
		/// `getProfileProperties`.
		/// </summary>
		private BaseProfileProperties m_baseProfileProps;
		/// <summary>
		/// Border wrappers are created on first access and cached, so repeated reads return the
		/// same instance.
		/// </summary>
		private BorderInfo m_pBeginBorder;
		private BorderInfo m_pEndBorder;

		internal BasePipe([In] IntPtr Handle) :
			base(Handle, false)
		{
			m_pWires               = null;
			m_baseProfileProps = null;
		}

		internal void SetParentGeometrySatelliteAssociativeFragment3D(Fragment3D pFrag3D)
		{
			// Установление параметров под трубой
			{
				Object3D pPipeParentNode               = null    ;

				// When `pUDF` is null nothing is written and `ClearUDF` is not called.
				UDF pUDF = pFrag3D.EditAssocParams(false);

				// `index` counts every root entry, including null ones and ones that are not model
				// parameters. A case number therefore means a position in the dictionary, not the
				// n-th model parameter.
				int index = 0		    ;
				Path3D pPath  = null    ;
				if (pUDF != null)
				{
					index = 0;
					pUDF.Root.Reset();
					foreach (UDF.BaseParameter pBaseParameter in pUDF.Root) // словарь параметров
					{
						if (pBaseParameter != null)
						{
							UDF.ModelParameter pParameter = pBaseParameter as UDF.ModelParameter;

							if (pParameter != null)
							{
								switch (index)
								{
									case 0: // Выдавливать по пути, ось трубы

										pPath = Path;
										
										if (pPath == null)
											throw new NullReferenceException("An attempt to establish a 'mid part' pipe to set the path");

										pParameter.Value = pPath;

										break;

									case 1: // Стартовая плоскость

										pPipeParentNode = null;

										// Slot 0 is the begin satellite. Its parent node is
										// written only when the lookup reports success; otherwise
										// the parameter keeps its current value.
										if (GetParentNodeForAssociativeFragment3D(0, ref pPipeParentNode))
											pParameter.Value = pPipeParentNode;

										break;

									case 2: // Конечная плоскость

										pPipeParentNode = null;

										if (GetParentNodeForAssociativeFragment3D(2, ref pPipeParentNode))
											pParameter.Value = pPipeParentNode;
										break;
								}
							}
						}

						index++;

						// Only the first three entries are visited; any later entries are left
						// untouched.
						if (index > 2)
							break;
					}

					// Called after the loop so that the edited parameters are released only once
					// all three positions have been written.
					pFrag3D.ClearUDF();
				}
			}
		}

		/// <summary>
		/// The target coordinate system is fixed to the wire node first, so the fragment is then
		/// attached to a system that is already in place.
		/// </summary>
		internal void FixSatelliteFragment3D(InternalFragment3D pFrag3D, PointsLCS targetLCS, OnWirePoint targetNode,
			[In, MarshalAs(UnmanagedType.I1)] bool bBegin)
		{
			// привязать к вирт. системе
			FixSatelliteLCS(targetLCS, targetNode, bBegin);

			// A fragment with no elevable coordinate systems is regenerated once. If it still has
			// none, an exception is thrown instead of attaching it.
			if (pFrag3D.GetElevableLCS().Count == 0)
			{
				// регенерация
				pFrag3D.Regenerate(true);

				if (pFrag3D.GetElevableLCS().Count == 0)
					throw new ObjectDisposedException("PipeEditContext incorrect");
			}

			string lcsName;
			var lcs = pFrag3D.GetDefaultLCS();

			// A null or empty default name falls back to "default".
			if (string.IsNullOrEmpty(lcs))
				lcsName = "default";
			else
				lcsName = lcs;

			pFrag3D.FixByFragmentLCS(lcsName, targetLCS);
		}

		/// <summary>
		/// Both ends are measured from the start of the pipe's wire. The begin node uses
		/// `BeginBorder.Offset` and the end node uses `EndBorder.Offset`.
		/// </summary>
		internal void FixSatelliteNode(OnWirePoint targetNode, [In, MarshalAs(UnmanagedType.I1)] bool bBegin)
		{
			targetNode.Path =Path.Geometry.Wire;
			targetNode.Parameterization = OnWirePoint.ParameterizationType.ByOffset;

			double offset;
			if (bBegin == true)
				offset = BeginBorder.Offset;
			else
				offset = EndBorder.Offset;

			targetNode.Reference = OnWirePoint.ReferenceType.FromStart;
			targetNode.ReferencePoint = null;
			targetNode.Offset = new Parameter(offset);

			targetNode.Regenerate(true);
		}

		/// <summary>
		/// Flips the caller's flag only when this pipe is reversed. For example, true stays true
		/// for a pipe that is not reversed and becomes false for a reversed one.
		/// </summary>
		internal void CheckRevers(bool* bRevers)
		{
			if (IsRevers)
				*bRevers = *bRevers != true;
		}

		internal void UpdateAssociativeSatellite()
		{
			var pTempFrag3D = GetSatelliteFragment(1, false);

			if (pTempFrag3D != null)
			{
				var p = new IntPtr(pTempFrag3D);
				var pFrag3D = (Fragment3D)ModelObject.FromHandle(p);

				if (pFrag3D != null)
					SetParentGeometrySatelliteAssociativeFragment3D(pFrag3D);
			}
		}

		/// <summary>
		/// Visits slots 0 and 2 only. Slot 1 is the middle fragment and is handled by
		/// `UpdateAssociativeSatellite`.
		/// </summary>
		internal void UpdateSatellite()
		{
			for (var i = 0; i < 3; i++)
			{
				if (i == 1) continue;

				Point2Dto3D* matePoint = GetSatelliteNode(i, false);
				OnWirePoint pSatNode;

				if (matePoint != null)
				{
					var p = new IntPtr(matePoint);
					pSatNode = (OnWirePoint)ModelObject.FromHandle(p);
				}
				else
				{
					pSatNode = null;
				}

				var mateLCS = GetSatelliteLCS(i, false);
				PointsLCS pSatLCS;

				if (mateLCS != null)
				{
					var p = new IntPtr(mateLCS);
					pSatLCS = (PointsLCS)ModelObject.FromHandle(p);
				}
				else
				{
					pSatLCS = null;
				}

				// A slot is re-fixed only when both its wire node and its coordinate system exist;
				// a slot missing either one is skipped without error.
				if (pSatNode != null && pSatLCS != null)
				{
					var bIsBegin = (i == 0);
					FixSatelliteLCS(pSatLCS, pSatNode, bIsBegin);
				}
			}
		}

		protected override bool Complete() => base.Complete();
		/// <summary>
		/// The ends are updated before the base class finishes the change, so satellites follow the
		/// new path within the same edit.
		/// </summary>
		protected override void OnEndChanges() { UpdateEnds(); base.OnEndChanges(); }
		protected override void OnCancelChanges() { base.OnCancelChanges(); }

		public void UpdateEnds()
		{
			UpdateSatellite();
			UpdateAssociativeSatellite();
		}

		public Path3D Path
		{
			// Returns null when the native path handle does not map to a `Path3D`.
			get { return ModelObject.FromHandle(Pipe_GetPath(PipeOperGet).Object) as Path3D; }
			set
			{
				// A non-null path is passed as its wire's owner handle plus the wire's geometric
				// method, typed as a 3D edge. A null path clears the native link.
				if (value != null)
				{
					var wire = value.Geometry.Wire;
					if (wire == null)
						throw new ArgumentNullException();
					var owner = wire.Owner;
					if (owner == null)
						throw new ArgumentNullException();
					var parentMethod = wire.Method;
					var parentNode   = owner.HandleForGet;
					Pipe_SetPath(PipeOperSet, (CTFObject*)parentNode, EGeometricType.evEdge3D,
						(EGeometricMethod)parentMethod.ToInt32());
				}
				else
					Pipe_SetPath(PipeOperSet, null, 0, 0);
			}
		}

		public BorderInfo BeginBorder
		{
			get { return m_pBeginBorder ?? (m_pBeginBorder = new BorderInfo(this, PipeOper.GeomFixType.evBegin)); }
		}

		public BorderInfo EndBorder
		{
			get { return m_pEndBorder ?? (m_pEndBorder = new BorderInfo(this, PipeOper.GeomFixType.evEnd)); }
		}

		public bool IsSetBeginPart
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get { return Pipe_GetIsSetBegin(PipeOperGet); }
		}

		public bool IsSetEndPart
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get { return Pipe_GetIsSetEnd(PipeOperGet); }
		}

		public bool IsSetMidPart
		{
			[return: MarshalAs(UnmanagedType.I1)]
			get { return Pipe_GetIsSetMid(PipeOperGet); }
		}

		/// <summary>
		/// Имя начального торца
		/// </summary>
		public string BeginPart
		{
			// Write-only: the name is applied to satellite slot 0 and cannot be read back through
			// this property.
			set { UpdateSatelliteFragment3D(0, value); }
		}

		/// <summary>
		/// Имя конечного торца
		/// </summary>
		public string EndPart
		{
			set { UpdateSatelliteFragment3D(2, value); }
		}

		/// <summary>
		/// Добавить операцию расчёта пересекаемой детали
		/// </summary>
		/// <param name="pOperation">Операция</param>
		/// <returns>удачно ли добавлена операция</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool AddCuttingItem(Operation pOperation)
		{
			// A null operation returns false without calling the native side.
			return pOperation != null && Pipe_AddCuttingOper(PipeOperSet, pOperation.OperationGet);
		}

		/// <summary>
		/// Удаляет объект, указанный по индексу из множества пересекаемых деталей
		/// </summary>
		/// <param name="index">индекс детали</param>
		/// <returns>удачно ли удалена деталь</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool RemoveCuttingItem(int index)
		{
			// The cast to uint turns a negative index into a large unsigned value; for example, -1
			// becomes 4294967295.
			return Pipe_RemoveCuttingOper(PipeOperSet, (uint)index);
		}

		/// <summary>
		/// Удаляет объект, указанный параметром из множества пересекаемых деталей
		/// </summary>
		/// <param name="pOperation">объект</param>
		/// <returns>удачно ли удалена операция</returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool RemoveCuttingItem(Operation pOperation)
		{
			return pOperation != null && Pipe_RemoveCuttingOperByClass(PipeOperSet, pOperation.OperationGet);
		}

		/// <summary>
		/// Удаляет все объекты из множества пересекаемых деталей
		/// </summary>
		/// <returns></returns>
		[return: MarshalAs(UnmanagedType.I1)]
		public bool RemoveAllCuttingItem()
		{
			// The native call returns nothing, so this method reports true in every case.
			Pipe_RemoveAllCuttingOper(PipeOperSet);
			return true;
		}

		/// <summary>
		/// Колличество объектов в множестве пересекаемых деталей
		/// </summary>
		public int CountCuttingItem
		{
			get { return (int)Pipe_GetCuttingOperCount(PipeOperGet); }
		}

		/// <summary>
		/// Переменные для параметризирования торца
		/// </summary>
		/// <returns>Список переменных</returns>
		public ICollection<FragmentVariableValue> GetBeginPartVariables()
		{
			// Returns null when slot 0 has no fragment or the handle maps to no object.
			var p = GetSatelliteFragment(0, false);
			if (p != null)
			{
				var n = new IntPtr(p);
				var pFrag = (InternalFragment3D)ModelObject.FromHandle(n);
				if (pFrag != null)
					return pFrag.GetVariables();
			}

			return null;
		}

		/// <summary>
		/// Получить переменные для параметризирования конечного торца трубы
		/// </summary>
		/// <returns></returns>
		public ICollection<FragmentVariableValue> GetEndPartVariables()
		{
			var pFragOper = GetSatelliteFragment(2, false);
			if (pFragOper != null)
			{
				var n = new IntPtr(pFragOper);
				var pFrag = (InternalFragment3D)ModelObject.FromHandle(n);
				if (pFrag != null)
					return pFrag.GetVariables();
			}

			return null;
		}

		public ICollection<FragmentVariableValue> GetMidPartVariables()
		{
			// The middle slot is read as a `Fragment3D`, while the begin and end slots are read as
			// `InternalFragment3D`.
			var pFragOper = GetSatelliteFragment(1, false);
			if (pFragOper != null)
			{
				var n = new IntPtr(pFragOper);
				var pFrag = (Fragment3D)ModelObject.FromHandle(n);
				if (pFrag != null)
					return pFrag.GetVariables();
			}

			return null;
		}

		/// <summary>
		/// Проводники трубы
		/// </summary>
		public Model3D.Geometry.WiresArray Wires
		{
			get
			{
				if (m_pWires == null)
				{
					var p = new IntPtr(5802);
					m_pWires = new Model3D.Geometry.WiresArray(this, p);
				}

				return m_pWires;
			}
		}

		public bool NotCreateSolids
		{
			set
			{
				// True sets profile parameter 1 and false resets it. The getter treats any nonzero
				// value as set.
				if (value)
					Pipe_SetProfParameter(PipeOperSet, 1, true);
				else
					Pipe_ResetProfParameter(PipeOperSet, 1, true);
			}
			[return: MarshalAs(UnmanagedType.I1)]
			get
			{
				return Pipe_GetProfParameter(PipeOperGet, 1) != 0;
			}
		}

		public bool Simplify
		{
			set { SelroLia_Model_Model3D_TMassObject_SetSimple((Operation3DBase*)PipeOperSet, value, true); }
			[return: MarshalAs(UnmanagedType.I1)]
			get { return SelroLia_Model_Model3D_TMassObject_GetSimple((Operation3DBase*)PipeOperGet); }
		}

		/// <summary>
		/// Accuracy of pipeline material removal in places where two solids intersect
		/// </summary>
		public Parameter Accuracy
		{
			set
			{
				var nPar = new IntPtr(5508);
				SetParameter(nPar, value);
			}
			get
			{
				var nPar = new IntPtr(5508);
				// 0.00001 is the value passed to `GetParameter` as its default.
				return GetParameter(nPar, 0.00001); // 0.00001 standard/default
			}
		}

		#region Inner classes etc.

		public override ObjectType GroupType => ObjectType.Pipe;

		public BaseProfileProperties BaseProfileProps
		{
			get
			{
				// Deferred to first use so that the derived class decides the concrete profile
				// type.
				if (m_baseProfileProps == null)
					m_baseProfileProps = getProfileProperties();
				return m_baseProfileProps;
			}
		}

		protected abstract BaseProfileProperties getProfileProperties();

		/// <summary>
		/// Read and write go through different handles, `HandleForGet` and `HandleForSet`. Queries
		/// use the Get form and every change uses the Set form.
		/// </summary>
		private protected PipeOper* PipeOperGet
		{
			get { return (PipeOper*)HandleForGet; }
		}

		private protected PipeOper* PipeOperSet
		{
			get { return (PipeOper*)HandleForSet; }
		}

		/// <summary>
		/// Struct describing cross-sectional parameters
		/// </summary>
		public class PipeRoundParameters
		{
			internal Model3D.Geometry.BasePoint3D m_center;
			internal double m_radius;
			internal double m_angle;

			public Model3D.Geometry.BasePoint3D Center
			{
				get { return m_center; }
			}

			public double Raduis
			{
				get { return m_radius; }
			}

			public double Angle
			{
				get { return m_angle; }
			}
		}

		/// <summary>
		/// Struct describing pipeline segment parameters
		/// </summary>
		public class PipeSegment
		{
			internal PipeSegmentType m_type;
			internal double m_length;
			internal Model3D.Geometry.BasePoint3D m_start;
			internal Model3D.Geometry.BasePoint3D m_end;
			internal PipeRoundParameters m_round;
			internal bool m_fracture_in_start;
			internal bool m_fracture_in_end;

			public PipeSegmentType Type
			{
				get { return m_type; }
			}

			public double Length
			{
				get { return m_length; }
			}

			public Model3D.Geometry.BasePoint3D Start
			{
				get { return m_start; }
			}

			public Model3D.Geometry.BasePoint3D End
			{
				get { return m_end; }
			}

			public PipeRoundParameters Round
			{
				get { return m_round; }
			}

			public bool FractureInStart
			{
				[return: MarshalAs(UnmanagedType.I1)]
				get { return m_fracture_in_start; }
			}

			public bool FractureInEnd
			{
				[return: MarshalAs(UnmanagedType.I1)]
				get { return m_fracture_in_end; }
			}
		}

		/// <summary>
		/// Property thickness and size
		/// </summary>
		public class BaseProfileProperties
		{
			protected readonly BasePipe m_bPipe;

			private protected PipeOper* PipeOperGet
			{
				get { return m_bPipe.PipeOperGet; }
			}

			private protected PipeOper* PipeOperSet
			{
				get { return m_bPipe.PipeOperSet; }
			}


			internal BaseProfileProperties([In] BasePipe pipe)
			{
				m_bPipe = pipe;
			}

			public bool AsInnerSection
			{
				[return: MarshalAs(UnmanagedType.I1)]
				get
				{
					return Pipe_GetProfParameter(m_bPipe.PipeOperGet, 8) != 0;
				}
				set
				{
					if (value)
						Pipe_SetProfParameter(m_bPipe.PipeOperSet, 8, true);
					else
						Pipe_ResetProfParameter(m_bPipe.PipeOperSet, 8, true);
				}
			}

			public bool WallThickness
			{
				[return: MarshalAs(UnmanagedType.I1)]
				get { return Pipe_GetProfParameter(m_bPipe.PipeOperGet, 4) != 0; }
				set
				{
					if (value)
						Pipe_SetProfParameter(m_bPipe.PipeOperSet, 4, true);
					else
						Pipe_ResetProfParameter(m_bPipe.PipeOperSet, 4, true);
				}
			}

			public Parameter Thickness
			{
				get
				{
					var n = new IntPtr(5804);
					// 3.0 is the default passed to `GetParameter` for the thickness value.
					return m_bPipe.GetParameter(n, 3.0);
				}
				set
				{
					var n = new IntPtr(5804);
					m_bPipe.SetParameter(n, value);
				}
			}
		}

		/// <summary>
		/// Border settings class
		/// </summary>
		public unsafe class BorderInfo
		{
			private readonly BasePipe m_pipe;
			private readonly PipeOper.GeomFixType m_type;

			internal BorderInfo([In] BasePipe pipe, PipeOper.GeomFixType type)
			{
				m_pipe = pipe;
				m_type = type;
			}

			public void Reset()
			{
				// Clearing the point sends a null object with `evUnknown` to the native side.
				Point = null;
			}

			public void RemoveOffset()
			{
				Pipe_RemoveGeomParams(m_pipe.PipeOperSet, m_type);
			}

			public void AddOffset(Parameter parameter)
			{
				// A null parameter is ignored. Otherwise both its value and its variable index are
				// passed, so the offset stays linked to that parameter.
				if (parameter != null)
					Pipe_AddGeomParams(m_pipe.PipeOperSet, m_type, parameter.Value,
						AuxGetParam.aux_Get_Index_Of_Parameter(parameter));
			}

			/// <summary>
			/// Offset value (if any)
			/// </summary>
			public double Offset
			{
				get { return Pipe_GetGeomOffset(m_pipe.PipeOperGet, m_type); }
			}

			public Model3D.Geometry.ModelPoint3D Point
			{
				set
				{
					SelScnObj* tr3  = null;
					EGeometricMethod                             meth = EGeometricMethod.evUnknown;
					if (value != null)
					{
						Object3D obj = value.Reference;
						if (obj != null)
							tr3 = (SelScnObj*)obj.HandleForGet;
						meth = (EGeometricMethod)value.Method.ToInt32();
						// A non-null point must resolve to a native object. A missing reference or
						// handle throws instead of clearing the border.
						if (tr3 == null)
							throw new ArgumentNullException();
					}

					Pipe_SetGeomPoint(m_pipe.PipeOperSet, m_type, tr3, meth);
				}
			}

		}

		#endregion

		public enum PipeSegmentType
		{
			evMitre = 0,
			evElbow = 1,
			evCoupling = 2
		}
	}

	/// <summary>
	/// Concrete pipe with a round cross-section; it supplies `CircleProfileProperties` to the base
	/// class.
	/// </summary>
	public class Pipe : BasePipe
	{
		protected override BaseProfileProperties getProfileProperties()
		{
			return new CircleProfileProperties(this);
		}

		public Pipe([In] Document Doc) :
			base(Doc)
		{
		}

		internal Pipe([In] IntPtr Handle) :
			base(Handle)
		{
		}

		#region Inner classes etc.

		/// <summary>
		/// Returns the cached base profile object cast to the circle type.
		/// </summary>
		public CircleProfileProperties ProfileProps => BaseProfileProps as CircleProfileProperties;

		/// <summary>
		/// Circle profile property class
		/// </summary>
		public unsafe class CircleProfileProperties : BaseProfileProperties
		{
			internal CircleProfileProperties([In] BasePipe pipe) :
				base(pipe)
			{
			}

			public bool CreateOneBody
			{
				[return: MarshalAs(UnmanagedType.I1)]
				get { return Pipe_GetProfParameter(PipeOperGet, 2) != 0; }
				set
				{
					if (value)
						Pipe_SetProfParameter(PipeOperSet, 2, true);
					else
						Pipe_ResetProfParameter(PipeOperSet, 2, true);
				}
			}

			public Parameter Diameter
			{
				get
				{
					var n = new IntPtr(5803);
					// 10.0 is the default passed to `GetParameter` for the diameter.
					return m_bPipe.GetParameter(n, 10.0);
				}
				set
				{
					var n = new IntPtr(5803);
					m_bPipe.SetParameter(n, value);
				}
			}
		}

		#endregion
	}
}
