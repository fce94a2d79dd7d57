namespace SelroLia.Model.Model3D
{
	using System;
	using SelroLia.Model.Model3D.Geometry;

	/// <summary>
	/// Предоставляет доступ к трехмерному профилю, записанному в модели.
	/// </summary>
	public partial class Profile : Construction3D
	{
		#region Methods
		#region Nested Types

		#region GeometryData Class

		/// <summary>
		/// Предоставляет доступ к данным, определяющим точки, векторы и криволинейные или поверхностные объекты,
		/// для которых строится 3D-проекция.
		/// </summary>
		public class GeometryData
		{
			#region Properties

			#region CylinderAxis

			/// <summary>
			/// Получает направляющую ось для цилиндра.
			/// </summary>
			public ModelAxis CylinderAxis
			{
				// Every getter in GeometryData builds a new wrapper on each call, so two reads of
				// the same property return different objects over the same stored data.
				get
				{
					return new ModelAxis(m_pProfile, new IntPtr(19));
				}
			}

			#endregion
			#region ToreAxis

			/// <summary>
			/// Получает направляющую ось для тора.
			/// </summary>
			public ModelAxis ToreAxis
			{
				get
				{
					return new ModelAxis(m_pProfile, new IntPtr(20));
				}
			}

			#endregion
			#region LineAxis

			/// <summary>
			/// Получает направляющую ось прямолинейного перемещения.
			/// </summary>
			public ModelAxis LineAxis
			{
				get
				{
					return new ModelAxis(m_pProfile, new IntPtr(133));
				}
			}

			#endregion
			#region CurveAxis

			/// <summary>
			/// Получает направляющую ось перемещения по кривой.
			/// </summary>
			public ModelAxis CurveAxis
			{
				get
				{
					return new ModelAxis(m_pProfile, new IntPtr(135));
				}
			}

			#endregion
			#region CylinderDirection

			/// <summary>
			/// Получает задающее направление для цилиндра.
			/// </summary>
			public ModelDirection CylinderDirection
			{
				get
				{
					return new ModelDirection(m_pProfile, new IntPtr(16));
				}
			}

			#endregion
			#region ToreDirection

			/// <summary>
			/// Получает задающее направление для тора.
			/// </summary>
			public ModelDirection ToreDirection
			{
				get
				{
					return new ModelDirection(m_pProfile, new IntPtr(17));
				}
			}

			#endregion
			#region PlaneDirection

			/// <summary>
			/// Получает задающее направление для плоскости.
			/// </summary>
			public ModelDirection PlaneDirection
			{
				get
				{
					return new ModelDirection(m_pProfile, new IntPtr(18));
				}
			}

			#endregion
			#region LineDirection

			/// <summary>
			/// Получает направление перемещения по прямой.
			/// </summary>
			public ModelDirection LineDirection
			{
				get
				{
					return new ModelDirection(m_pProfile, new IntPtr(132));
				}
			}

			#endregion
			#region CurveDirection

			/// <summary>
			/// Получает направление перемещения по кривой.
			/// </summary>
			public ModelDirection CurveDirection
			{
				get
				{
					return new ModelDirection(m_pProfile, new IntPtr(134));
				}
			}

			#endregion
			#region Plane

			/// <summary>
			/// Получает плоскость для ConvolutionProfile
			/// </summary>
			public SelroLia.Model.Model3D.Geometry.ModelPlane Plane
			{
				get
				{
					return new SelroLia.Model.Model3D.Geometry.ModelPlane(m_pProfile, new IntPtr(16));
				}
			}

			#endregion
			#region SphereCenter

			/// <summary>
			/// Получает точку-центр для сферы.
			/// </summary>
			public ModelPoint3D SphereCenter
			{
				get
				{
					return new ModelPoint3D(m_pProfile, new IntPtr(24));
				}
			}

			#endregion
			#region ToreCenter

			/// <summary>
			/// Получает точку-центр для тора.
			/// </summary>
			public ModelPoint3D ToreCenter
			{
				get
				{
					return new ModelPoint3D(m_pProfile, new IntPtr(25));
				}
			}

			#endregion
			#region CurvePoint

			/// <summary>
			/// Получает точку на кривой - для ConvolutionProfile
			/// </summary>
			public ModelPoint3D CurvePoint
			{
				get
				{
					return new ModelPoint3D(m_pProfile, new IntPtr(26));
				}
			}

			#endregion
			#region SheetContour

			/// <summary>
			/// Получает сечение тонкостенного объекта.
			/// </summary>
			public ModelContour SheetContour
			{
				get
				{
					return new ModelContour(m_pProfile, new IntPtr(27));
				}
			}

			#endregion
			#region LaminarContour

			public ModelContour LaminarContour
			{
				get
				{
					return new ModelContour(m_pProfile, new IntPtr(146));
				}
			}

			#endregion
			#region WireContour

			/// <summary>
			/// Получает сечение проволочного каркаса или профиля.
			/// </summary>
			public ModelContour WireContour
			{
				get
				{
					return new ModelContour(m_pProfile, new IntPtr(129));
				}
			}

			#endregion
			#region Sheet

			public ModelSheet Sheet
			{
				get
				{
					return new ModelSheet(m_pProfile, new IntPtr(32));
				}
			}

			#endregion
			#region Surface

			/// <summary>
			/// Получает поверхность для ConvolutionProfile.
			/// </summary>
			public ModelSurface Surface
			{
				get
				{
					// The first argument selects the geometry kind and the second the slot; the
					// result is cast, so the call throws if the created object is not a
					// ModelSurface.
					return (ModelSurface)SelroLia.Model.Model3D.Geometry.Geometry.Create(m_pProfile, new IntPtr(10), new IntPtr(33));
				}
			}

			#endregion
			#region Curve

			/// <summary>
			/// Получает кривую для ConvolutionProfile.
			/// </summary>
			public ModelCurve Curve
			{
				get
				{
					// The cast throws if the created object is not a ModelCurve.
					return (ModelCurve)SelroLia.Model.Model3D.Geometry.Geometry.Create(m_pProfile, new IntPtr(11), new IntPtr(34));
				}
			}

			#endregion
			#region SheetBox
		 
			/// <summary>
			/// Получает направляющие габариты тонкостенного объекта.
			/// </summary>
			public ModelBox SheetBox
			{
				get
				{
					return new ModelBox(m_pProfile, new IntPtr(126));
				}
			}
	
			#endregion
			#region WireBox
		 
			/// <summary>
			/// Получает направляющие габариты проволочного объекта.
			/// </summary>
			public ModelBox WireBox
			{
				get
				{
					return new ModelBox(m_pProfile, new IntPtr(130));
				}
			}
	
			#endregion
			#endregion

			#region Constructor
		
			/// <summary>
			/// GeometryData keeps only a reference to its profile and has no state of its own.
			/// </summary>
			internal GeometryData(Profile profile)
			{
				m_pProfile = profile;
			}
	
			#endregion
	
			#region Fields
	
			Profile m_pProfile;
	
			#endregion
		}

		#endregion
		#region ThicknessData Class

		/// <summary>
		/// Предоставляет доступ к установкам отображения стенок тонкостенных объектов и проволочных каркасов или профилей.
		/// </summary>
		public partial class ThicknessData
		{
			#region Properties

			#region ThinWalled
		 
			/// <summary>
			/// Задает признак, является ли объект тонкостенным.
			/// </summary>
			public bool ThinWalled
			{
				set
				{
					unsafe
					{
						// ThinWalled owns flag bit 2048 only, so switching it on or off leaves the
						// thickness, gap, corner and loop bits untouched.
						if (value == true)
							Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 2048);
						else
							Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 2048);
					}
				}
			}
	
			#endregion
			#region ThicknessType
		 
			/// <summary>
			/// Задает расположение профиля относительно проволоки.
			/// </summary>
			public Model3D.Thickness ThicknessType
			{
				set
				{
					unsafe
					{
						// The four placement bits 1, 2, 4 and 8 are cleared first so that at most
						// one stays set afterwards. A value not named in the switch leaves all
						// four cleared.
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 1);
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 2);
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 4);
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 8);

						// Exactly one placement bit is set per named value: Outward gives 1,
						// Inward 2, Symmetrical 4 and DoubleSided 8.
						switch (value)
						{
							case Model3D.Thickness.Outward:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 1);
								
								break;
							case Model3D.Thickness.Inward:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 2);
								
								break;
							case Model3D.Thickness.Symmetrical:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 4);
								
								break;
							case Model3D.Thickness.DoubleSided:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 8);
								
								break;
						}
					}
				}
			}
	
			#endregion
			#region Thickness1
		 
			/// <summary>
			/// Получает или задает толщину тонкостенного объекта или проволочного каркаса (профиля) или расстояние
			/// между прямоугольным профилем и проволокой.
			/// </summary>
			public Parameter Thickness1
			{
				get
				{
					// Thickness1 and Thickness2 are stored under separate parameter ids, so
					// setting one leaves the other as it was.
					return m_pProfile.GetParameter(new IntPtr(5725), 0);
				}
				set
				{
					m_pProfile.SetParameter(new IntPtr(5725), value);
				}
			}
	
			#endregion
			#region Thickness2
		 
			/// <summary>
			/// Получает или задает толщину проволочного каркаса (профиля) по горизонтали.
			/// </summary>
			public Parameter Thickness2
			{
				get
				{
					return m_pProfile.GetParameter(new IntPtr(5726), 0);
				}
				set
				{
					m_pProfile.SetParameter(new IntPtr(5726), value);
				}
			}
	
			#endregion
			#region GapFillType
	 
			/// <summary>
			/// Задает заполнение пространства между профилями тонкостенного объекта.
			/// </summary>
			public GapFill GapFillType
			{
				set
				{
					unsafe
					{
						// Gap fill owns bits 16, 32 and 64, which are cleared together so the new
						// choice cannot combine with an old one.
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 16);
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 32);
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 64);
	
						// RoundGap sets 16, LinearGap 32 and NaturalGap 64. Any other value leaves
						// no gap bit set.
						switch (value)
						{
							case GapFill.RoundGap:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 16);
								
								break;
							case GapFill.LinearGap:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 32);
								
								break;
							case GapFill.NaturalGap:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 64);
								
								break;
						}
					}
				}
			}
	
			#endregion
			#region CornerFillType
		 
			/// <summary>
			/// Задает заполнение углов между профилями тонкостенного объекта.
			/// </summary>
			public CornerFill CornerFillType
			{
				set
				{
					unsafe
					{
						// Corner fill owns bits 128 and 256, which do not overlap the gap or
						// placement bits, so each setter can clear its own group without
						// disturbing the others.
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 128);
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 256);
	
						// RoundCorner sets 128 and LinearCorner 256. Any other value leaves both
						// cleared.
						switch (value)
						{
							case CornerFill.RoundCorner:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 128);
								
								break;
							case CornerFill.LinearCorner:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 256);
								
								break;
						}
					}
				}
			}
	
			#endregion
			#region SeparateLoopType
		 
			/// <summary>
			/// Задает способ ввода новой проволоки.
			/// </summary>
			public SeparateLoop SeparateLoopType
			{
				set
				{
					unsafe
					{
						// Loop input owns bits 512 and 1024, which are cleared before one of them
						// is set.
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 512);
						Profile2Dto3D.reset_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 1024);
	
						// ThicknessLoop sets 512 and WireLoop 1024. Any other value leaves neither
						// set.
						switch (value)
						{
							case SeparateLoop.ThicknessLoop:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 512);
								
								break;
							case SeparateLoop.WireLoop:
								Profile2Dto3D.set_Flag(Profile2Dto3D.get_Flags(m_pProfile.ProfileSet), 1024);
								
								break;
						}
					}
				}
			}
	
			#endregion
			#endregion
	
			#region Constructor
		
			internal ThicknessData(Profile profile)
			{
				m_pProfile = profile;
			}
	
			#endregion
	
			#region Fields
	
			Profile m_pProfile;
	
			#endregion
		}

		#endregion
		#region ConvertToSplineData Class
	 
		/// <summary>
		/// Предоставляет доступ к параметрам преобразования сплайна.
		/// </summary>
		public class ConvertToSplineData
		{
			#region Properties

			#region Convert
		 
			/// <summary>
			/// Приводит ли построение профиля к созданию сплайна, для представления которого указана погрешность.
			/// </summary>
			/// <remarks>
			/// Необходимо указать значение параметра Tolerance.
			/// </remarks>
			public bool Convert
			{
				get
				{
					unsafe
					{
						// Reading goes through ProfileGet and writing through ProfileSet, so a
						// read never goes through the handle used for changes.
						return Profile2Dto3D.get_Flag(Profile2Dto3D.get_ProfileFlags(m_pProfile.ProfileGet), Profile2Dto3D.TProfileFlags.CONVERT_TO_SPLINE);
					}
				}
				set
				{
					unsafe
					{
						// The flag only takes effect together with Tolerance, as the remarks
						// require; setting it does not supply a tolerance.
						if (value == true)
							Profile2Dto3D.set_Flag(Profile2Dto3D.get_ProfileFlags(m_pProfile.ProfileSet), Profile2Dto3D.TProfileFlags.CONVERT_TO_SPLINE);
						else
							Profile2Dto3D.reset_Flag(Profile2Dto3D.get_ProfileFlags(m_pProfile.ProfileSet), Profile2Dto3D.TProfileFlags.CONVERT_TO_SPLINE);
					}
				}
			}
	
			#endregion
			#region Tolerance
		 
			/// <summary>
			/// Предельная погрешность для представления сплайна.
			/// </summary>
			public Parameter Tolerance
			{
				get
				{
					// Tolerance and Convert are independent. Changing one never alters the other.
					return m_pProfile.GetParameter(new IntPtr(5752), 0);
				}
				set
				{
					m_pProfile.SetParameter(new IntPtr(5752), value);
				}
			}
	
			#endregion
			#endregion

			#region Constructor
		
			internal ConvertToSplineData(Profile profile)
			{
				m_pProfile = profile;
			}
	
			#endregion
	
			#region Fields
	
			Profile m_pProfile;
	
			#endregion
		}

		#endregion

		#endregion
		#region Properties

		#region Geometry
		
		/// <summary>
		/// Геометрия профиля.
		/// </summary>
		public GeometryData Geometry
		{
			get
			{
				// The wrapper is created on first access and then reused, so every later call
				// returns the same GeometryData instance.
				if (m_pGeometry == null) m_pGeometry = new GeometryData(this);
	
				return m_pGeometry;
			}
		}

		#endregion
		#region Thickness
		
		public ThicknessData Thickness
		{
			get
			{
				// ThicknessData is created lazily and cached like Geometry. It holds only the back
				// reference, and all state stays in the profile.
				if (m_pThickness == null) m_pThickness = new ThicknessData(this);
	
				return m_pThickness;
			}
		}

		#endregion
		#region Transparency
	 
		/// <summary>
		/// Устанавливает прозрачность для профилей.
		/// </summary>
		/// <remarks>
		/// Значения из диапазона [0,1] (0 - прозрачный, 1 - непрозрачный)
		/// </remarks>
		public Parameter Transparency
		{
			set
			{
				unsafe
				{
					// When the handle for changes is null, the value is dropped silently and no
					// exception is raised.
					Profile2Dto3D* profile = (Profile2Dto3D*)HandleForSet;
	
					if (profile != null)
					{
						tfaux.RealParameter* transparency = (tfaux.RealParameter*)Profile2Dto3D.get_Transparency(profile);
						// Both the numeric value and the variable index are written, so a
						// transparency bound to a variable keeps that binding. The remarks give
						// the range as 0 (transparent) to 1 (opaque).
						tfaux.RealParameter.set_Value(transparency, value.Value, value.VarIndex);
					}
				}
			}
		}

		#endregion
		#region ConvertToSpline
		
		public ConvertToSplineData ConvertToSpline
		{
			get
			{
				// ConvertToSplineData is created once and cached.
				if (m_pConvertToSpline == null) m_pConvertToSpline = new ConvertToSplineData(this);
	
				return m_pConvertToSpline;
			}
		}

		#endregion
		#region GroupType
		
		public override ObjectType GroupType
		{
			get
			{
				return ObjectType.Profile;
			}
		}

		#endregion
		#endregion

		#region Constructor

		/// <summary>
		/// The lazily built helpers start empty and are created on first use.
		/// </summary>
		private protected Profile(IntPtr Handle)
			: base(Handle, false)
		{
			m_pGeometry = null;
			m_pThickness = null;
			m_pConvertToSpline = null;
		}

		#endregion

		#region Internal and private fields and properties

		/// <summary>
		/// This is a typed view of HandleForGet, used for every read of native profile data.
		/// </summary>
		private protected unsafe Profile2Dto3D* ProfileGet
		{
			get
			{
				return (Profile2Dto3D*)HandleForGet;
			}
		}
	
		/// <summary>
		/// This is a typed view of HandleForSet, used for every change to native profile data.
		/// </summary>
		private protected unsafe Profile2Dto3D* ProfileSet
		{
			get
			{
				return (Profile2Dto3D*)HandleForSet;
			}
		}

		#endregion
		#region Fields

		GeometryData m_pGeometry;
		ThicknessData m_pThickness;
		ConvertToSplineData m_pConvertToSpline;

		#endregion
		#endregion
	}

	#region SketchProfile

	/// <summary>
	/// Предоставляет доступ к трехмерному профилю, заданному контуром.
	/// </summary>
	public class SketchProfile : Profile
	{
		public SketchProfile(Document Doc) : base(Doc)
		{
			
		}

		internal SketchProfile(IntPtr Handle)
			: base(Handle)
			{

			}
	}
	#endregion

	#region FaceProfile

	/// <summary>
	/// Предоставляет доступ к трехмерному профилю, заданному гранями.
	/// </summary>
	public class FaceProfile : Profile
	{
		public FaceProfile(Document Doc)
			: base(Doc)
		{
			m_pFaces = null;
		}

		internal FaceProfile(IntPtr Handle)
			: base(Handle)
		{
			m_pFaces = null;
		}

		#region Properties

		#region Faces

		/// <summary>
		/// Грани, заданные данным профилем.
		/// </summary>
		public FacesArray Faces
		{
			get
			{
				// The collection is bound to slot 5700 and created only once per wrapper.
				if (m_pFaces == null)
					m_pFaces = new FacesArray(this, new IntPtr(5700));
				
				return m_pFaces;
			}
		}
		#endregion
		#endregion

		#region Fields

		FacesArray m_pFaces;

		#endregion
	}
	#endregion

	#region AreaProfile

	/// <summary>
	/// Предоставляет доступ к трехмерному профилю, заданному областью.
	/// </summary>
	public class AreaProfile : Profile
	{
		public AreaProfile(Document Doc)
			: base(Doc)
		{

		}

		internal AreaProfile(IntPtr Handle)
			: base(Handle)
			{

			}

		#region Properties

		#region WorkSurface

		/// <summary>
		/// Получает или задает рабочую плоскость, на которой лежит область.
		/// </summary>
		public new WorkSurface WorkSurface
		{
			get
			{
				// The "new" modifier hides the inherited WorkSurface; this one reads and writes
				// parent slot 5721.
				return GetParent(new IntPtr(5721)) as WorkSurface;
			}
			set
			{
				SetParent(new IntPtr(5721), value);
			}
		}
		#endregion
		#region Area

		/// <summary>
		/// Area.
		/// </summary>
		public SelroLia.Model.Model2D.Area Area
		{
			get
			{
				// Returns null when the parent is missing or is not an Area.
				return GetParent(new IntPtr(5718)) as SelroLia.Model.Model2D.Area;
			}
		}

		#endregion
		#region Target

		/// <summary>
		/// Узел, устанавливающий связь области с трехмерной моделью.
		/// </summary>
		public Node3D Target
		{
			get
			{
				return GetParent(new IntPtr(5723)) as Node3D;
			}
			set
			{
				SetParent(new IntPtr(5723), value);
			}
		}

		#endregion
		#region OnHatch

		/// <summary>
		/// Узел, определяющий связь области и трехмерной модели.
		/// </summary>
		public SelroLia.Model.Model2D.Node OnHatch
		{
			get
			{
				return GetParent(new IntPtr(5722)) as SelroLia.Model.Model2D.Node;
			}	
			set
			{
				SetParent(new IntPtr(5722), value);
			} 
		}
		#endregion
		#endregion
	}
	#endregion

	#region ConvolutionProfile

	/// <summary>
	/// Предоставляет доступ к трехмерному профилю, заданному поверхностью и контуром на плоскости.
	/// </summary>
	public class ConvolutionProfile : Profile
	{
		#region Constructor
		public ConvolutionProfile(Document Doc)
			: base(Doc)
		{
			m_pFaces = null;

			unsafe
			{
				// Only a newly created profile gets its native type here. The handle constructor
				// wraps an existing object whose type is already stored.
				Profile2Dto3D.set_Type(ProfileSet, Profile2Dto3D.ProfileType.CONVOLUTION_PROFILE);
			}
		}
		
		internal ConvolutionProfile(IntPtr Handle)
			: base(Handle)
		{
			m_pFaces = null;
		}
	#endregion

		#region Properties

		
		#region PlanarContour

		/// <summary>
		/// Контур на плоскости.
		/// </summary>
		public ModelContour PlanarContour
		{
			get
			{
				return GetParentGeometry(new IntPtr(5704)) as ModelContour;
			}
			set
			{
				// Every geometry setter in these profiles passes 1 as the third argument of
				// SetParentGeometry.
				SetParentGeometry(new IntPtr(5704), value, new IntPtr(1));
			}
		}

		#endregion
		#region StartPointOnPlane

		/// <summary>
		/// Точка на плоскости, через которую проходит первая линия направления.
		/// </summary>
		public ModelPoint3D StartPointOnPlane
		{
			get
			{
				return GetParentGeometry(new IntPtr(5705)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5705), value, new IntPtr(1));
			}
		}

		#endregion
		#region DirectionPointOnPlane

		/// <summary>
		/// Точка на плоскости, через которую проходит первая линия направления.
		/// </summary>
		public ModelPoint3D DirectionPointOnPlane
		{
			get
			{
				return GetParentGeometry(new IntPtr(5706)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5706), value, new IntPtr(1));
			}
		}

		#endregion

		#region ConvolutionSurface

		/// <summary>
		/// Поверхность профилирования.
		/// </summary>
		public FacesArray ConvolutionSurface
		{
			get
			{
				// The collection is bound to slot 5701 and created only once per wrapper.
				if (m_pFaces == null)
					m_pFaces = new FacesArray(this, new IntPtr(5701));
				
				return m_pFaces;
			}
		}

		#endregion
		#region StartPointOnSurface

		/// <summary>
		/// Точка на поверхности, задающая положение начала первой линии направления.
		/// </summary>
		public ModelPoint3D StartPointOnSurface
		{
			get
			{
				return GetParentGeometry(new IntPtr(5702)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5702), value, new IntPtr(1));
			}
		}

		#endregion
		#region DirectionPointOnSurface

		/// <summary>
		/// Точка на поверхности, через которую проходит первая линия направления.
		/// </summary>
		public ModelPoint3D DirectionPointOnSurface
		{
			get
			{
				return GetParentGeometry(new IntPtr(5703)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5703), value, new IntPtr(1));
			}
		}

		#endregion
		#endregion

		#region Fields

		FacesArray m_pFaces;

		#endregion
	}

	#endregion

	#region LineSurfaceDevelopmentProfile

	/// <summary>
	/// Определяет трехмерный профиль, задающий поверхность-развертку, которая строится по грани методом линий.
	/// </summary>
	public class LineSurfaceDevelopmentProfile : Profile
	{
		public unsafe LineSurfaceDevelopmentProfile(Document Doc)
			: base(Doc)
		{
			
			// The type is set only when creating a new profile, never when wrapping an existing
			// handle.
			Profile2Dto3D.set_Type(ProfileSet, Profile2Dto3D.ProfileType.LINE_SURFACE_PROFILE);
		}
		
		internal LineSurfaceDevelopmentProfile(IntPtr Handle)
			: base(Handle)
		{
			
		}

		#region Properties

		#region Face

		/// <summary>
		/// Грань, которая задает поверхность для построения линейной поверхности-развертки.
		/// </summary>
		public ModelFace Face
		{
			get
			{
				return GetParentTopol(new IntPtr(5728)) as ModelFace;
			}
			set
			{
				// A null face passes a null reference to SetParent instead of calling ClearParent.
				TopolReference reference = (value != null ? value.Reference : null);
				
				SetParent(new IntPtr(5728), reference);
			}
		}
		#endregion
		#region PointOnFace

		/// <summary>
		/// Точка, которая задает положение линии профилирования на грани.
		/// </summary>
		public ModelPoint3D PointOnFace
		{
			get
			{
				return GetParentGeometry(new IntPtr(5729)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5729), value, new IntPtr(1));
			}
		}
		#endregion
		#endregion
	}

	#endregion

	#region CylinderDevelopmentProfile

	public class CylinderDevelopmentProfile : Profile
	{
		public unsafe CylinderDevelopmentProfile(Document Doc)
			: base(Doc)
		{
	
			// A new cylinder development profile gets its native type at construction.
			Profile2Dto3D.set_Type(ProfileSet, Profile2Dto3D.ProfileType.CYLINDER_PROFILE);
		}
	
		internal CylinderDevelopmentProfile(IntPtr Handle)
			: base(Handle)
			{
	
			}
	
		#region Properties
	
		#region Face
	
		/// <summary>
		/// Грань, которая задает поверхность для построения поверхности-развертки.
		/// </summary>
		public ModelFace Face
		{
			get
			{
				return GetParentTopol(new IntPtr(5733)) as ModelFace;
			}

			
		}
		#endregion
		#region PointOnFace
	
		/// <summary>
		/// Точка, которая задает положение линии профилирования на грани.
		/// </summary>
		public ModelPoint3D PointOnFace
		{
			get
			{
				return GetParentGeometry(new IntPtr(5734)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5734), value, new IntPtr(1));
			}
		}
		#endregion
		#region SectionCurve
		/// <summary>
		/// Кривая, которая определяет траекторию разреза
		/// </summary>
		public ModelWire SectionCurve
		{
			get
			{
				return GetParentGeometry(new IntPtr(5735)) as ModelWire;
			}
			set
			{
				// The section curve, isoline point and isoline angle are alternatives. Setting one
				// clears the other two, so at most one stays stored.
				if (value != null)
				{
					ClearParentGeometry(new IntPtr(5736));
					ClearParent(new IntPtr(5737));
					SetParentGeometry(new IntPtr(5735), value, new IntPtr(1));
				}
				else
					ClearParentGeometry(new IntPtr(5735));
			}
		}
		#endregion
		#region SectionIsolinePoint
		/// <summary>
		/// Начальная точка изолинии
		/// </summary>
		public ModelPoint3D SectionIsolinePoint
		{
			get
			{
				return GetParentGeometry(new IntPtr(5736)) as ModelPoint3D;
			}
			set
			{
				if (value != null)
				{
					// Setting the isoline point drops both the section curve and the angle.
					ClearParentGeometry(new IntPtr(5735));
					ClearParent(new IntPtr(5737));
					SetParentGeometry(new IntPtr(5736), value, new IntPtr(1));
				}
				else
					ClearParentGeometry(new IntPtr(5736));
			}
		}
		#endregion
		#region SectionIsolineAngle
		/// <summary>
		/// Угол между точкой, заданной общим положением относительно оси поверхности, и точкой на поверхности.
		/// </summary>
		public Parameter SectionIsolineAngle
		{
			get
			{
				return GetParameter(new IntPtr(5737), 0);
			}
			set
			{
				if (value != null)
				{
					// Setting the angle drops the section curve and the isoline point. Null clears
					// only the angle.
					ClearParentGeometry(new IntPtr(5735));
					ClearParentGeometry(new IntPtr(5736));
					SetParameter(new IntPtr(5737), value);
				}
				else
					ClearParent(new IntPtr(5737));
			}
		}
		#endregion
		#endregion
		
	}

	#endregion
	#region ConeDevelopmentProfile

	public class ConeDevelopmentProfile : Profile
	{
		public unsafe ConeDevelopmentProfile(Document Doc)
			: base(Doc)
		{

			// A new cone development profile gets its native type at construction.
			Profile2Dto3D.set_Type(ProfileSet, Profile2Dto3D.ProfileType.CONE_PROFILE);
		}

		internal ConeDevelopmentProfile(IntPtr Handle)
			: base(Handle)
		{

		}

		#region Properties

		#region Face

		/// <summary>
		/// Грань, которая задает основание для построения поверхности-развертки.
		/// </summary>
		public ModelFace Face
		{
			get
			{
				return GetParentTopol(new IntPtr(5743)) as ModelFace;
			}
			set
			{
				if (value != null)
				{
					// The face is stored through its topological reference, not as the object
					// itself. Null clears the slot.
					TopolReference reference = value.Reference;
					SetParent(new IntPtr(5743), reference);
					
				}
				
				else
					ClearParent(new IntPtr(5743));
			}
		}
		#endregion
		#region PointOnFace

		/// <summary>
		/// Точка, которая задает положение линии профилирования на грани.
		/// </summary>
		public ModelPoint3D PointOnFace
		{
			get
			{
				return GetParentGeometry(new IntPtr(5744)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5744), value, new IntPtr(1));
			}
		}
		#endregion
		#region SectionIsolinePoint
		/// <summary>
		/// Вершина порождающего конуса.
		/// </summary>
		public ModelPoint3D SectionIsolinePoint
		{
			get
			{
				return GetParentGeometry(new IntPtr(5745)) as ModelPoint3D;
			}
			set
			{
				// Null clears the apex. Any other value replaces it.
				if (value != null)
					SetParentGeometry(new IntPtr(5745), value, new IntPtr(1));
				else
					ClearParentGeometry(new IntPtr(5745));
			}
		}

		#endregion
		#endregion
	}

	#endregion
	#region SurfaceSetDevelopmentProfile

	public class SurfaceSetDevelopmentProfile : Profile
	{
		public unsafe SurfaceSetDevelopmentProfile(Document Doc)
			: base(Doc)
		{
	
			m_pFaces = null;
			m_pEdges = null;
	
			// A new surface-set development profile gets its native type at construction. The face
			// and edge collections are built lazily.
			Profile2Dto3D.set_Type(ProfileSet, Profile2Dto3D.ProfileType.SURFACE_SET_PROFILE);
		}
	
		internal SurfaceSetDevelopmentProfile(IntPtr Handle)
			: base(Handle)
		{
			m_pFaces = null;
			m_pEdges = null;
		}
	
		#region Properties
	
		#region DevelopmentFaces
	
		/// <summary>
		/// Грани, которые образуют поверхность-развертку.
		/// </summary>
		public FacesArray DevelopmentFaces
		{
			get
			{
				// The face collection is bound to slot 5747 and cached after first access.
				if (m_pFaces == null)
					m_pFaces = new FacesArray(this, new IntPtr(5747));
				
				return m_pFaces;
			}
		}
		#endregion
		#region PointOnFace
	
		/// <summary>
		/// Положение линии профилирования на центральной грани.
		/// </summary>
		public ModelPoint3D PointOnFace
		{
			get
			{
				return GetParentGeometry(new IntPtr(5749)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5749), value, new IntPtr(1));
			}
		}
		#endregion
		#region FixedEdges
	
		/// <summary>
		/// Ребра граней, которые будут оставаться неподвижными при сборке поверхности-развертки.
		/// </summary>
		public EdgesArray FixedEdges
		{
			get
			{
				// The fixed edges are bound to slot 5748 and cached after first access.
				if (m_pEdges == null)
					m_pEdges = new EdgesArray(this, new IntPtr(5748));
				
				return m_pEdges;
			}
		}
		#endregion
		#endregion

		#region Fields

		FacesArray m_pFaces;
		EdgesArray m_pEdges;

		#endregion
	}

	#endregion

	#region TextProfile

	/// <summary>
	/// Трехмерный профиль, заданный текстом.
	/// </summary>
	public class TextProfile : Profile
	{
		public TextProfile(Document Doc)
			: base(Doc)
		{

		}

		internal TextProfile(IntPtr Handle)
			: base(Handle)
			{

			}

		#region Properties

		#region WorkSurface

		/// <summary>
		/// Получает или задает рабочую плоскость, на которой лежит текст.
		/// </summary>
		public new WorkSurface WorkSurface
		{
			get
			{
				// This WorkSurface uses the same parent slot 5721 as the one on AreaProfile.
				return GetParent(new IntPtr(5721)) as WorkSurface;
			}
			set
			{
				SetParent(new IntPtr(5721), value);
			}
		}
		#endregion
		#region Text

		/// <summary>
		/// Текст.
		/// </summary>
		public SelroLia.Model.Model2D.Text Text
		{
			get
			{
				return GetParent(new IntPtr(5719)) as SelroLia.Model.Model2D.Text;
			}
			set
			{
				SetParent(new IntPtr(5719), value);
			}
		}

		#endregion
		#region Target

		/// <summary>
		/// Узел, устанавливающий связь текста с трехмерной моделью.
		/// </summary>
		public Node3D Target
		{
			get
			{
				return GetParent(new IntPtr(5723)) as Node3D;
			}
			set
			{
				SetParent(new IntPtr(5723), value);
			}
		}

		#endregion
		#region OnText

		/// <summary>
		/// Узел, определяющий связь текста и трехмерной модели.
		/// </summary>
		public SelroLia.Model.Model2D.Node OnText
		{
			get
			{
				return GetParent(new IntPtr(5722)) as SelroLia.Model.Model2D.Node;
			}
			set
			{
				SetParent(new IntPtr(5722), value);
			}
		}
		#endregion
		#endregion
	}
	#endregion

	#region CopyProfile

	/// <summary>
	/// Трехмерный профиль, заданный копией трехмерного профиля.
	/// </summary>
	public class CopyProfile : Profile
	{
		public CopyProfile(Document Doc)
			: base(Doc)
		{

		}

		internal CopyProfile(IntPtr Handle)
			: base(Handle)
			{

			}

		#region Properties

		#region SourceProfile
		
		/// <summary>
		/// Исходный профиль.
		/// </summary>
		public Profile SourceProfile
		{
			get
			{
				// Returns null when the stored parent is not a Profile.
				return GetParent(new IntPtr(5707)) as Profile;
			}
			set
			{
				SetParent(new IntPtr(5707), value);
			}
		}

		#endregion
		#region SourceLCS
		
		/// <summary>
		///Исходная локальная система координат
		/// </summary>
		public LCS SourceLCS
		{
			get
			{
				unsafe
				{
					// The handle is wrapped through FromHandle, and any object that is not an LCS
					// yields null.
					return FromHandle(new IntPtr(Profile2Dto3D.get_Source_LCS((CTFTransfObj*)ProfileGet))) as LCS;
				}	
			}
			set
			{
				unsafe
				{
					// A null value passes a null pointer, which detaches the source system. A
					// non-null value is passed through its read handle.
					Profile2Dto3D.set_Source_LCS((CTFTransfObj*)ProfileSet, value != null ? (LCSystem2Dto3D*)value.HandleForGet : null, false);
				}
			}
		}
		#endregion
		#region TargetLCS
		
		/// <summary>
		/// Задающая локальная система координат
		/// </summary>
		public LCS TargetLCS
		{
			get
			{
				unsafe
				{
					return FromHandle(new IntPtr(Profile2Dto3D.get_Dest_LCS((CTFTransfObj*)ProfileGet))) as LCS;
				}
			}
			set
			{
				unsafe
				{
					// A null value passes a null pointer, which detaches the target system.
					Profile2Dto3D.set_Dest_LCS((CTFTransfObj*)ProfileSet, value != null ? (LCSystem2Dto3D*)value.HandleForGet : null, false);
				}
			}
		}

		#endregion
		#endregion
	}
	#endregion

	#region ProjectionProfile

	/// <summary>
	/// Предоставляет доступ к трехмерному профилю, заданному c помощью проецирования сечения на поверхность.
	/// </summary>
	public class ProjectionProfile : Profile
	{
		public unsafe ProjectionProfile(Document Doc)
			: base(Doc)
		{
	
			// A new projection profile gets its native type at construction.
			Profile2Dto3D.set_Type(ProfileSet, Profile2Dto3D.ProfileType.PROJECTION_PROFILE);
		}
	
		internal ProjectionProfile(IntPtr Handle)
			: base(Handle)
			{
	
			}
	
		#region Properties
	
		#region ProjectedContour
	
		/// <summary>
		/// Spline contour в плоскости с LCS которая является проецируемой кривой
		/// </summary>
		public ModelContour ProjectedContour
		{
			get
			{
				return GetParentGeometry(new IntPtr(5713)) as ModelContour;
			}
			set
			{
				SetParentGeometry(new IntPtr(5713), value, new IntPtr(1));
			}
		}
		#endregion
		#region ProjectionSurface
	
		/// <summary>
		/// Устанавливает поверхность проецирования
		/// </summary>
		public SelroLia.Model.Model3D.Geometry.Geometry ProjectionSurface
		{
			get
			{
				// A geometric surface in slot 5711 takes priority. The face slot 5712 is read only
				// when no geometry is stored.
				SelroLia.Model.Model3D.Geometry.Geometry geometry = GetParentGeometry(new IntPtr(5711));

				if (geometry != null)
					return geometry;

				return GetParentTopol(new IntPtr(5712));
			}
			set
			{
				// Both slots are cleared first, so only one kind of projection surface is stored
				// afterwards.
				ClearParentGeometry(new IntPtr(5711));
				ClearParent(new IntPtr(5712));
	
				// A face is stored by topological reference in 5712. Any other geometry, including
				// null, goes through SetParentGeometry into 5711.
				if ((value as ModelFace) != null)
					SetParent(new IntPtr(5712), (value as ModelFace).Reference, new IntPtr(1));
				else
					SetParentGeometry(new IntPtr(5711), value, new IntPtr(1));
			}
		}
		#endregion
		#region FirstPoint
	
		/// <summary>
		/// первая точка, задающая луч проецирования
		/// </summary>
		public ModelPoint3D FirstPoint
		{
			get
			{
				return GetParentGeometry(new IntPtr(5715)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5715), value, new IntPtr(1));
			}
		}
		#endregion
		#region SecondPoint
	
		/// <summary>
		/// Вторая точка, задающая луч проецирования
		/// </summary>
		public ModelPoint3D SecondPoint
		{
			get
			{
				return GetParentGeometry(new IntPtr(5716)) as ModelPoint3D;
			}
			set
			{
				SetParentGeometry(new IntPtr(5716), value, new IntPtr(1));
			}
		}
		#endregion
		#region ProjectionDirection
	
		/// <summary>
		/// Направление проецирования
		/// </summary>
		public ModelDirection ProjectionDirection
		{
			get
			{
				return GetParentGeometry(new IntPtr(5714)) as ModelDirection;
			}
			set
			{
				// Null clears the stored direction instead of passing null on.
				if (value != null)
					SetParentGeometry(new IntPtr(5714), value, new IntPtr(1));
				else
					ClearParentGeometry(new IntPtr(5714));
			}
		}
		#endregion
		#endregion
		
	}
	#endregion
}
