namespace SelroLia.Configuration
{
	partial class SketcherOptions
	{
		/// <summary>Sketcher options create constraints.</summary>
		public bool SketcherOptionsCreateConstraints
		{
			get { return GetValue<bool>("SketcherOptionsCreateConstraints"); }
			set { SetValue("SketcherOptionsCreateConstraints", false, value); }
		}

		/// <summary>Sketcher options create dimensions.</summary>
		public bool SketcherOptionsCreateDimensions
		{
			get { return GetValue<bool>("SketcherOptionsCreateDimensions"); }
			set { SetValue("SketcherOptionsCreateDimensions", false, value); }
		}

		/// <summary>Sketcher options create control dimensions.</summary>
		public bool SketcherOptionsCreateControlDimensions
		{
			get { return GetValue<bool>("SketcherOptionsCreateControlDimensions"); }
			set { SetValue("SketcherOptionsCreateControlDimensions", false, value); }
		}

		/// <summary>Sketcher options create service dimensions.</summary>
		public bool SketcherOptionsCreateServiceDimensions
		{
			get { return GetValue<bool>("SketcherOptionsCreateServiceDimensions"); }
			set { SetValue("SketcherOptionsCreateServiceDimensions", false, value); }
		}

		/// <summary>Sketcher options create constraints workplane.</summary>
		public bool SketcherOptionsCreateConstraintsWorkplane
		{
			get { return GetValue<bool>("SketcherOptionsCreateConstraintsWorkplane"); }
			set { SetValue("SketcherOptionsCreateConstraintsWorkplane", false, value); }
		}

		/// <summary>Sketcher options create dimensions workplane.</summary>
		public bool SketcherOptionsCreateDimensionsWorkplane
		{
			get { return GetValue<bool>("SketcherOptionsCreateDimensionsWorkplane"); }
			set { SetValue("SketcherOptionsCreateDimensionsWorkplane", false, value); }
		}

		/// <summary>Sketcher options create control dimensions workplane.</summary>
		public bool SketcherOptionsCreateControlDimensionsWorkplane
		{
			get { return GetValue<bool>("SketcherOptionsCreateControlDimensionsWorkplane"); }
			set { SetValue("SketcherOptionsCreateControlDimensionsWorkplane", false, value); }
		}

		/// <summary>Sketcher options create service dimensions workplane.</summary>
		public bool SketcherOptionsCreateServiceDimensionsWorkplane
		{
			get { return GetValue<bool>("SketcherOptionsCreateServiceDimensionsWorkplane"); }
			set { SetValue("SketcherOptionsCreateServiceDimensionsWorkplane", false, value); }
		}

		/// <summary>Sketcher create horizontal vertical.</summary>
		public bool SketcherCreateHorizontalVertical
		{
			get { return GetValue<bool>("SketcherCreateHorizontalVertical"); }
			set { SetValue("SketcherCreateHorizontalVertical", false, value); }
		}

		/// <summary>Sketcher create coincidence.</summary>
		public bool SketcherCreateCoincidence
		{
			get { return GetValue<bool>("SketcherCreateCoincidence"); }
			set { SetValue("SketcherCreateCoincidence", false, value); }
		}

		/// <summary>Sketcher create perpendicular.</summary>
		public bool SketcherCreatePerpendicular
		{
			get { return GetValue<bool>("SketcherCreatePerpendicular"); }
			set { SetValue("SketcherCreatePerpendicular", false, value); }
		}

		/// <summary>Sketcher create tangent.</summary>
		public bool SketcherCreateTangent
		{
			get { return GetValue<bool>("SketcherCreateTangent"); }
			set { SetValue("SketcherCreateTangent", false, value); }
		}

		/// <summary>Sketcher create align hv.</summary>
		public bool SketcherCreateAlignHV
		{
			get { return GetValue<bool>("SketcherCreateAlignHV"); }
			set { SetValue("SketcherCreateAlignHV", false, value); }
		}

		/// <summary>Sketcher options separate undo actions.</summary>
		public bool SketcherOptionsSeparateUndoActions
		{
			get { return GetValue<bool>("SketcherOptionsSeparateUndoActions"); }
			set { SetValue("SketcherOptionsSeparateUndoActions", false, value); }
		}

		/// <summary>Sketcher find tangents.</summary>
		public bool SketcherFindTangents
		{
			get { return GetValue<bool>("SketcherFindTangents"); }
			set { SetValue("SketcherFindTangents", false, value); }
		}

		/// <summary>Sketcher show constraint index.</summary>
		public bool SketcherShowConstraintIndex
		{
			get { return GetValue<bool>("SketcherShowConstraintIndex"); }
			set { SetValue("SketcherShowConstraintIndex", false, value); }
		}

		/// <summary>Sketcher freedom lcs.</summary>
		public bool SketcherFreedomLCS
		{
			get { return GetValue<bool>("SketcherFreedomLCS"); }
			set { SetValue("SketcherFreedomLCS", false, value); }
		}

		/// <summary>Sketcher max size line to draw icon.</summary>
		public int SketcherMaxSizeLineToDrawIcon
		{
			get { return GetValue<int>("SketcherMaxSizeLineToDrawIcon"); }
			set { SetValue("SketcherMaxSizeLineToDrawIcon", false, value); }
		}

		/// <summary>Sketcher create linear dimensions.</summary>
		public bool SketcherCreateLinearDimensions
		{
			get { return GetValue<bool>("SketcherCreateLinearDimensions"); }
			set { SetValue("SketcherCreateLinearDimensions", false, value); }
		}

		/// <summary>Sketcher create angular dimensions.</summary>
		public bool SketcherCreateAngularDimensions
		{
			get { return GetValue<bool>("SketcherCreateAngularDimensions"); }
			set { SetValue("SketcherCreateAngularDimensions", false, value); }
		}

		/// <summary>Sketcher create horizontal vertical dimensions.</summary>
		public bool SketcherCreateHorizontalVerticalDimensions
		{
			get { return GetValue<bool>("SketcherCreateHorizontalVerticalDimensions"); }
			set { SetValue("SketcherCreateHorizontalVerticalDimensions", false, value); }
		}

		/// <summary>Sketcher create circle dimensions.</summary>
		public bool SketcherCreateCircleDimensions
		{
			get { return GetValue<bool>("SketcherCreateCircleDimensions"); }
			set { SetValue("SketcherCreateCircleDimensions", false, value); }
		}

		/// <summary>Sketcher create base dimensions.</summary>
		public bool SketcherCreateBaseDimensions
		{
			get { return GetValue<bool>("SketcherCreateBaseDimensions"); }
			set { SetValue("SketcherCreateBaseDimensions", false, value); }
		}

		/// <summary>Dimension options change to control on edit.</summary>
		public bool DimensionOptionsChangeToControlOnEdit
		{
			get { return GetValue<bool>("DimensionOptionsChangeToControlOnEdit"); }
			set { SetValue("DimensionOptionsChangeToControlOnEdit", false, value); }
		}

		/// <summary>Sketcher options edit dimensions on create.</summary>
		public bool SketcherOptionsEditDimensionsOnCreate
		{
			get { return GetValue<bool>("SketcherOptionsEditDimensionsOnCreate"); }
			set { SetValue("SketcherOptionsEditDimensionsOnCreate", false, value); }
		}

		/// <summary>Dimension options show controls panel.</summary>
		public bool DimensionOptionsShowControlsPanel
		{
			get { return GetValue<bool>("DimensionOptionsShowControlsPanel"); }
			set { SetValue("DimensionOptionsShowControlsPanel", false, value); }
		}

		/// <summary>Dimension options show controls panel on workplane.</summary>
		public bool DimensionOptionsShowControlsPanelOnWorkplane
		{
			get { return GetValue<bool>("DimensionOptionsShowControlsPanelOnWorkplane"); }
			set { SetValue("DimensionOptionsShowControlsPanelOnWorkplane", false, value); }
		}

		/// <summary>Dimension options autoformat default.</summary>
		public bool DimensionOptionsAutoformatDefault
		{
			get { return GetValue<bool>("DimensionOptionsAutoformatDefault"); }
			set { SetValue("DimensionOptionsAutoformatDefault", false, value); }
		}

		/// <summary>Dimension options autoformat default on workplane.</summary>
		public bool DimensionOptionsAutoformatDefaultOnWorkplane
		{
			get { return GetValue<bool>("DimensionOptionsAutoformatDefaultOnWorkplane"); }
			set { SetValue("DimensionOptionsAutoformatDefaultOnWorkplane", false, value); }
		}

		/// <summary>Sketcher options create chamfer and blend on workplane.</summary>
		public bool SketcherOptionsCreateChamferAndBlendOnWorkplane
		{
			get { return GetValue<bool>("SketcherOptionsCreateChamferAndBlendOnWorkplane"); }
			set { SetValue("SketcherOptionsCreateChamferAndBlendOnWorkplane", false, value); }
		}

		/// <summary>Sketcher options create chamfer and blend default.</summary>
		public bool SketcherOptionsCreateChamferAndBlendDefault
		{
			get { return GetValue<bool>("SketcherOptionsCreateChamferAndBlendDefault"); }
			set { SetValue("SketcherOptionsCreateChamferAndBlendDefault", false, value); }
		}

		/// <summary>Fixed size work plane pmi.</summary>
		public bool FixedSizeWorkPlanePMI
		{
			get { return GetValue<bool>("FixedSizeWorkPlanePMI"); }
			set { SetValue("FixedSizeWorkPlanePMI", false, value); }
		}

		/// <summary>Fixed size2d pmi.</summary>
		public bool FixedSize2dPMI
		{
			get { return GetValue<bool>("FixedSize2dPMI"); }
			set { SetValue("FixedSize2dPMI", false, value); }
		}

		/// <summary>Fixed size3d pmi.</summary>
		public bool FixedSize3dPMI
		{
			get { return GetValue<bool>("FixedSize3dPMI"); }
			set { SetValue("FixedSize3dPMI", false, value); }
		}

		/// <summary>Find constrains limit number.</summary>
		public int FindConstrainsLimitNumber
		{
			get { return GetValue<int>("FindConstrainsLimitNumber"); }
			set { SetValue("FindConstrainsLimitNumber", false, value); }
		}

		/// <summary>Sketcher options create constrains only for edited objects.</summary>
		public bool SketcherOptionsCreateConstrainsOnlyForEditedObjects
		{
			get { return GetValue<bool>("SketcherOptionsCreateConstrainsOnlyForEditedObjects"); }
			set { SetValue("SketcherOptionsCreateConstrainsOnlyForEditedObjects", false, value); }
		}

		/// <summary>Sketcher options controlling chirality for distance dimensions.</summary>
		public bool SketcherOptionsControllingChiralityForDistanceDimensions
		{
			get { return GetValue<bool>("SketcherOptionsControllingChiralityForDistanceDimensions"); }
			set { SetValue("SketcherOptionsControllingChiralityForDistanceDimensions", false, value); }
		}
	}
}
