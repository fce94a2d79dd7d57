namespace SelroLia.CAD.Strings {
    using System;
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("SelroLia.CAD.Strings.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Control {
            get {
                return ResourceManager.GetString("Control", resourceCulture);
            }
        }
        
        public static string PD_ActiveDevice_Caption {
            get {
                return ResourceManager.GetString("PD_ActiveDevice_Caption", resourceCulture);
            }
        }
        
        public static string PD_ActiveDevice_Description {
            get {
                return ResourceManager.GetString("PD_ActiveDevice_Description", resourceCulture);
            }
        }
        
        public static string PD_ActiveObjSel_Caption {
            get {
                return ResourceManager.GetString("PD_ActiveObjSel_Caption", resourceCulture);
            }
        }
        
        public static string PD_ActiveObjSel_Description {
            get {
                return ResourceManager.GetString("PD_ActiveObjSel_Description", resourceCulture);
            }
        }
        
        public static string PD_ActiveProjection_Caption {
            get {
                return ResourceManager.GetString("PD_ActiveProjection_Caption", resourceCulture);
            }
        }
        
        public static string PD_ActiveProjection_Description {
            get {
                return ResourceManager.GetString("PD_ActiveProjection_Description", resourceCulture);
            }
        }
        
        public static string PD_ActiveView_Caption {
            get {
                return ResourceManager.GetString("PD_ActiveView_Caption", resourceCulture);
            }
        }
        
        public static string PD_ActiveView_Description {
            get {
                return ResourceManager.GetString("PD_ActiveView_Description", resourceCulture);
            }
        }
        
        public static string PD_ActualThickness {
            get {
                return ResourceManager.GetString("PD_ActualThickness", resourceCulture);
            }
        }
        
        public static string PD_Allowance_Caption {
            get {
                return ResourceManager.GetString("PD_Allowance_Caption", resourceCulture);
            }
        }
        
        public static string PD_AllowStandartInsertionMethod_Caption {
            get {
                return ResourceManager.GetString("PD_AllowStandartInsertionMethod_Caption", resourceCulture);
            }
        }
        
        public static string PD_AllowStandartInsertionMethod_Description {
            get {
                return ResourceManager.GetString("PD_AllowStandartInsertionMethod_Description", resourceCulture);
            }
        }
        
        public static string PD_AltDimension_Item_Caption {
            get {
                return ResourceManager.GetString("PD_AltDimension_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_AltDimension_Item_Description {
            get {
                return ResourceManager.GetString("PD_AltDimension_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_AltDimensionScale_Category {
            get {
                return ResourceManager.GetString("PD_AltDimensionScale_Category", resourceCulture);
            }
        }
        
        public static string PD_AltDimSeporator_Category {
            get {
                return ResourceManager.GetString("PD_AltDimSeporator_Category", resourceCulture);
            }
        }
        
        public static string PD_AltDimText_Category {
            get {
                return ResourceManager.GetString("PD_AltDimText_Category", resourceCulture);
            }
        }
        
        public static string PD_AltScale_Caption {
            get {
                return ResourceManager.GetString("PD_AltScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_AltScale_Description {
            get {
                return ResourceManager.GetString("PD_AltScale_Description", resourceCulture);
            }
        }
        
        public static string PD_AltScaleFactor_Caption {
            get {
                return ResourceManager.GetString("PD_AltScaleFactor_Caption", resourceCulture);
            }
        }
        
        public static string PD_AltScaleFactor_Description {
            get {
                return ResourceManager.GetString("PD_AltScaleFactor_Description", resourceCulture);
            }
        }
        
        public static string PD_AlwaysThreePixels {
            get {
                return ResourceManager.GetString("PD_AlwaysThreePixels", resourceCulture);
            }
        }
        
        public static string PD_Angle_Caption {
            get {
                return ResourceManager.GetString("PD_Angle_Caption", resourceCulture);
            }
        }
        
        public static string PD_Angle_Description {
            get {
                return ResourceManager.GetString("PD_Angle_Description", resourceCulture);
            }
        }
        
        public static string PD_AngleDimension_Category {
            get {
                return ResourceManager.GetString("PD_AngleDimension_Category", resourceCulture);
            }
        }
        
        public static string PD_AngleElements_Category {
            get {
                return ResourceManager.GetString("PD_AngleElements_Category", resourceCulture);
            }
        }
        
        public static string PD_AngleMinimumDigits_Caption {
            get {
                return ResourceManager.GetString("PD_AngleMinimumDigits_Caption", resourceCulture);
            }
        }
        
        public static string PD_AngleMinimumDigits_Description {
            get {
                return ResourceManager.GetString("PD_AngleMinimumDigits_Description", resourceCulture);
            }
        }
        
        public static string PD_AnglePrecision_Caption {
            get {
                return ResourceManager.GetString("PD_AnglePrecision_Caption", resourceCulture);
            }
        }
        
        public static string PD_AnglePrecision_Description {
            get {
                return ResourceManager.GetString("PD_AnglePrecision_Description", resourceCulture);
            }
        }
        
        public static string PD_AngleUnits_Caption {
            get {
                return ResourceManager.GetString("PD_AngleUnits_Caption", resourceCulture);
            }
        }
        
        public static string PD_AngleUnits_Description {
            get {
                return ResourceManager.GetString("PD_AngleUnits_Description", resourceCulture);
            }
        }
        
        public static string PD_Annotations_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Annotations_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Annotations_Item_Description {
            get {
                return ResourceManager.GetString("PD_Annotations_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_AnnotationsStandard_Caption {
            get {
                return ResourceManager.GetString("PD_AnnotationsStandard_Caption", resourceCulture);
            }
        }
        
        public static string PD_AnnotationsStandard_Description {
            get {
                return ResourceManager.GetString("PD_AnnotationsStandard_Description", resourceCulture);
            }
        }
        
        public static string PD_ApplyAdaptiveParametersToDocuments_Caption {
            get {
                return ResourceManager.GetString("PD_ApplyAdaptiveParametersToDocuments_Caption", resourceCulture);
            }
        }
        
        public static string PD_ApplyAdaptiveParametersToDocuments_Description {
            get {
                return ResourceManager.GetString("PD_ApplyAdaptiveParametersToDocuments_Description", resourceCulture);
            }
        }
        
        public static string PD_ApplyScaleToProjectionDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_ApplyScaleToProjectionDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_ApplyScaleToProjectionDimensions_Description {
            get {
                return ResourceManager.GetString("PD_ApplyScaleToProjectionDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_ArcAngle_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ArcAngle_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ArcAngle_Item_Description {
            get {
                return ResourceManager.GetString("PD_ArcAngle_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_AreModelEditorControlsBlocked_Caption {
            get {
                return ResourceManager.GetString("PD_AreModelEditorControlsBlocked_Caption", resourceCulture);
            }
        }
        
        public static string PD_AreModelEditorControlsBlocked_Description {
            get {
                return ResourceManager.GetString("PD_AreModelEditorControlsBlocked_Description", resourceCulture);
            }
        }
        
        public static string PD_ArrowSize_Caption {
            get {
                return ResourceManager.GetString("PD_ArrowSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_ArrowSize_Description {
            get {
                return ResourceManager.GetString("PD_ArrowSize_Description", resourceCulture);
            }
        }
        
        public static string PD_AskOnCommandCompletion_Caption {
            get {
                return ResourceManager.GetString("PD_AskOnCommandCompletion_Caption", resourceCulture);
            }
        }
        
        public static string PD_AskOnCommandCompletion_Description {
            get {
                return ResourceManager.GetString("PD_AskOnCommandCompletion_Description", resourceCulture);
            }
        }
        
        public static string PD_Assembly_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Assembly_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Assembly_Item_Description {
            get {
                return ResourceManager.GetString("PD_Assembly_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_AssemblyMode_Caption {
            get {
                return ResourceManager.GetString("PD_AssemblyMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_AssemblyMode_Description {
            get {
                return ResourceManager.GetString("PD_AssemblyMode_Description", resourceCulture);
            }
        }
        
        public static string PD_AssocExe_Caption {
            get {
                return ResourceManager.GetString("PD_AssocExe_Caption", resourceCulture);
            }
        }
        
        public static string PD_AssocExe_Description {
            get {
                return ResourceManager.GetString("PD_AssocExe_Description", resourceCulture);
            }
        }
        
        public static string PD_AssocExeArgs_Caption {
            get {
                return ResourceManager.GetString("PD_AssocExeArgs_Caption", resourceCulture);
            }
        }
        
        public static string PD_AssocExeArgs_Description {
            get {
                return ResourceManager.GetString("PD_AssocExeArgs_Description", resourceCulture);
            }
        }
        
        public static string PD_assocPages_Item_Caption {
            get {
                return ResourceManager.GetString("PD_assocPages_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_assocPages_Item_Description {
            get {
                return ResourceManager.GetString("PD_assocPages_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoMenu_Caption {
            get {
                return ResourceManager.GetString("PD_AutoMenu_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoMenu_Description {
            get {
                return ResourceManager.GetString("PD_AutoMenu_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoSave_Caption {
            get {
                return ResourceManager.GetString("PD_AutoSave_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoSave_Description {
            get {
                return ResourceManager.GetString("PD_AutoSave_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoSaveSyncedData_Caption {
            get {
                return ResourceManager.GetString("PD_AutoSaveSyncedData_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoSaveSyncedData_Description {
            get {
                return ResourceManager.GetString("PD_AutoSaveSyncedData_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoSaveTime_Caption {
            get {
                return ResourceManager.GetString("PD_AutoSaveTime_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoSaveTime_Description {
            get {
                return ResourceManager.GetString("PD_AutoSaveTime_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoUpdateNomenclature_Caption {
            get {
                return ResourceManager.GetString("PD_AutoUpdateNomenclature_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoUpdateNomenclature_Description {
            get {
                return ResourceManager.GetString("PD_AutoUpdateNomenclature_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoViewAngle_Caption {
            get {
                return ResourceManager.GetString("PD_AutoViewAngle_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoViewAngle_Description {
            get {
                return ResourceManager.GetString("PD_AutoViewAngle_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoViewNaming_Caption {
            get {
                return ResourceManager.GetString("PD_AutoViewNaming_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoViewNaming_Description {
            get {
                return ResourceManager.GetString("PD_AutoViewNaming_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoViewNamingReverseOrder_Caption {
            get {
                return ResourceManager.GetString("PD_AutoViewNamingReverseOrder_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoViewNamingReverseOrder_Description {
            get {
                return ResourceManager.GetString("PD_AutoViewNamingReverseOrder_Description", resourceCulture);
            }
        }
        
        public static string PD_AutoViewNamingType_Document {
            get {
                return ResourceManager.GetString("PD_AutoViewNamingType_Document", resourceCulture);
            }
        }
        
        public static string PD_AutoViewNamingType_None {
            get {
                return ResourceManager.GetString("PD_AutoViewNamingType_None", resourceCulture);
            }
        }
        
        public static string PD_AutoViewNamingType_Page {
            get {
                return ResourceManager.GetString("PD_AutoViewNamingType_Page", resourceCulture);
            }
        }
        
        public static string PD_AutoViewScale_Caption {
            get {
                return ResourceManager.GetString("PD_AutoViewScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_AutoViewScale_Description {
            get {
                return ResourceManager.GetString("PD_AutoViewScale_Description", resourceCulture);
            }
        }
        
        public static string PD_AuxiliaryPageFormat_Caption {
            get {
                return ResourceManager.GetString("PD_AuxiliaryPageFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_AuxiliaryPageFormat_Description {
            get {
                return ResourceManager.GetString("PD_AuxiliaryPageFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_AuxiliaryVisible_Caption {
            get {
                return ResourceManager.GetString("PD_AuxiliaryVisible_Caption", resourceCulture);
            }
        }
        
        public static string PD_AuxiliaryVisible_Description {
            get {
                return ResourceManager.GetString("PD_AuxiliaryVisible_Description", resourceCulture);
            }
        }
        
        public static string PD_AxialMomentInertiaXX_Caption {
            get {
                return ResourceManager.GetString("PD_AxialMomentInertiaXX_Caption", resourceCulture);
            }
        }
        
        public static string PD_AxialMomentInertiaXX_Description {
            get {
                return ResourceManager.GetString("PD_AxialMomentInertiaXX_Description", resourceCulture);
            }
        }
        
        public static string PD_AxialMomentInertiaYY_Caption {
            get {
                return ResourceManager.GetString("PD_AxialMomentInertiaYY_Caption", resourceCulture);
            }
        }
        
        public static string PD_AxialMomentInertiaYY_Description {
            get {
                return ResourceManager.GetString("PD_AxialMomentInertiaYY_Description", resourceCulture);
            }
        }
        
        public static string PD_AxialMomentInertiaZZ_Caption {
            get {
                return ResourceManager.GetString("PD_AxialMomentInertiaZZ_Caption", resourceCulture);
            }
        }
        
        public static string PD_AxialMomentInertiaZZ_Description {
            get {
                return ResourceManager.GetString("PD_AxialMomentInertiaZZ_Description", resourceCulture);
            }
        }
        
        public static string PD_Axis3DWireDrawMode_Caption {
            get {
                return ResourceManager.GetString("PD_Axis3DWireDrawMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_Axis3DWireDrawMode_Description {
            get {
                return ResourceManager.GetString("PD_Axis3DWireDrawMode_Description", resourceCulture);
            }
        }
        
        public static string PD_Backend2DType_Legacy {
            get {
                return ResourceManager.GetString("PD_Backend2DType_Legacy", resourceCulture);
            }
        }
        
        public static string PD_Backend2DType_SkiaCPU {
            get {
                return ResourceManager.GetString("PD_Backend2DType_SkiaCPU", resourceCulture);
            }
        }
        
        public static string PD_Backend2DType_SkiaGL {
            get {
                return ResourceManager.GetString("PD_Backend2DType_SkiaGL", resourceCulture);
            }
        }
        
        public static string PD_Backend2DType_SkiaGLAlt {
            get {
                return ResourceManager.GetString("PD_Backend2DType_SkiaGLAlt", resourceCulture);
            }
        }
        
        public static string PD_Background_Category {
            get {
                return ResourceManager.GetString("PD_Background_Category", resourceCulture);
            }
        }
        
        public static string PD_BackgroundColor_Caption {
            get {
                return ResourceManager.GetString("PD_BackgroundColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_BackgroundColor_Description {
            get {
                return ResourceManager.GetString("PD_BackgroundColor_Description", resourceCulture);
            }
        }
        
        public static string PD_BackgroundImage_Caption {
            get {
                return ResourceManager.GetString("PD_BackgroundImage_Caption", resourceCulture);
            }
        }
        
        public static string PD_BackgroundImage_Description {
            get {
                return ResourceManager.GetString("PD_BackgroundImage_Description", resourceCulture);
            }
        }
        
        public static string PD_BackgroundImage_Title {
            get {
                return ResourceManager.GetString("PD_BackgroundImage_Title", resourceCulture);
            }
        }
        
        public static string PD_BackupMode_Always {
            get {
                return ResourceManager.GetString("PD_BackupMode_Always", resourceCulture);
            }
        }
        
        public static string PD_BackupMode_AlwaysNew {
            get {
                return ResourceManager.GetString("PD_BackupMode_AlwaysNew", resourceCulture);
            }
        }
        
        public static string PD_BackupMode_None {
            get {
                return ResourceManager.GetString("PD_BackupMode_None", resourceCulture);
            }
        }
        
        public static string PD_BackupMode_Once {
            get {
                return ResourceManager.GetString("PD_BackupMode_Once", resourceCulture);
            }
        }
        
        public static string PD_BeamView_Caption {
            get {
                return ResourceManager.GetString("PD_BeamView_Caption", resourceCulture);
            }
        }
        
        public static string PD_BeamView_Description {
            get {
                return ResourceManager.GetString("PD_BeamView_Description", resourceCulture);
            }
        }
        
        public static string PD_BeepOn_Caption {
            get {
                return ResourceManager.GetString("PD_BeepOn_Caption", resourceCulture);
            }
        }
        
        public static string PD_BeepOn_Description {
            get {
                return ResourceManager.GetString("PD_BeepOn_Description", resourceCulture);
            }
        }
        
        public static string PD_BillOfMaterialsPageFormat_Caption {
            get {
                return ResourceManager.GetString("PD_BillOfMaterialsPageFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_BillOfMaterialsPageFormat_Description {
            get {
                return ResourceManager.GetString("PD_BillOfMaterialsPageFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_BillOfMaterialsVisible_Caption {
            get {
                return ResourceManager.GetString("PD_BillOfMaterialsVisible_Caption", resourceCulture);
            }
        }
        
        public static string PD_BillOfMaterialsVisible_Description {
            get {
                return ResourceManager.GetString("PD_BillOfMaterialsVisible_Description", resourceCulture);
            }
        }
        
        public static string PD_BkColor_Caption {
            get {
                return ResourceManager.GetString("PD_BkColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_BkColor_Description {
            get {
                return ResourceManager.GetString("PD_BkColor_Description", resourceCulture);
            }
        }
        
        public static string PD_BlockDocumentMacros_Caption {
            get {
                return ResourceManager.GetString("PD_BlockDocumentMacros_Caption", resourceCulture);
            }
        }
        
        public static string PD_BlockDocumentMacros_Description {
            get {
                return ResourceManager.GetString("PD_BlockDocumentMacros_Description", resourceCulture);
            }
        }
        
        public static string PD_BodiesPlacement_Caption {
            get {
                return ResourceManager.GetString("PD_BodiesPlacement_Caption", resourceCulture);
            }
        }
        
        public static string PD_BodiesPlacement_Description {
            get {
                return ResourceManager.GetString("PD_BodiesPlacement_Description", resourceCulture);
            }
        }
        
        public static string PD_BodiesPlacementInModelTree_BodiesFolder {
            get {
                return ResourceManager.GetString("PD_BodiesPlacementInModelTree_BodiesFolder", resourceCulture);
            }
        }
        
        public static string PD_BodiesPlacementInModelTree_BodiesFolderWithSubFolders {
            get {
                return ResourceManager.GetString("PD_BodiesPlacementInModelTree_BodiesFolderWithSubFolders", resourceCulture);
            }
        }
        
        public static string PD_BodiesPlacementInModelTree_Root {
            get {
                return ResourceManager.GetString("PD_BodiesPlacementInModelTree_Root", resourceCulture);
            }
        }
        
        public static string PD_BOMHiddenRecsColor_Caption {
            get {
                return ResourceManager.GetString("PD_BOMHiddenRecsColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_BOMHiddenRecsColor_Description {
            get {
                return ResourceManager.GetString("PD_BOMHiddenRecsColor_Description", resourceCulture);
            }
        }
        
        public static string PD_BOMSectionsDatabase_Caption {
            get {
                return ResourceManager.GetString("PD_BOMSectionsDatabase_Caption", resourceCulture);
            }
        }
        
        public static string PD_BOMSectionsDatabase_Description {
            get {
                return ResourceManager.GetString("PD_BOMSectionsDatabase_Description", resourceCulture);
            }
        }
        
        public static string PD_BOMSectionsDatabase_Filter {
            get {
                return ResourceManager.GetString("PD_BOMSectionsDatabase_Filter", resourceCulture);
            }
        }
        
        public static string PD_BOMTemplateFolder_Caption {
            get {
                return ResourceManager.GetString("PD_BOMTemplateFolder_Caption", resourceCulture);
            }
        }
        
        public static string PD_BOMTemplateFolder_Description {
            get {
                return ResourceManager.GetString("PD_BOMTemplateFolder_Description", resourceCulture);
            }
        }
        
        public static string PD_Boolean_Caption {
            get {
                return ResourceManager.GetString("PD_Boolean_Caption", resourceCulture);
            }
        }
        
        public static string PD_BooleanOperation_Caption {
            get {
                return ResourceManager.GetString("PD_BooleanOperation_Caption", resourceCulture);
            }
        }
        
        public static string PD_BooleanOperation_Description {
            get {
                return ResourceManager.GetString("PD_BooleanOperation_Description", resourceCulture);
            }
        }
        
        public static string PD_BooleanType_Caption {
            get {
                return ResourceManager.GetString("PD_BooleanType_Caption", resourceCulture);
            }
        }
        
        public static string PD_BooleanType_Description {
            get {
                return ResourceManager.GetString("PD_BooleanType_Description", resourceCulture);
            }
        }
        
        public static string PD_BooleanTypes_Add {
            get {
                return ResourceManager.GetString("PD_BooleanTypes_Add", resourceCulture);
            }
        }
        
        public static string PD_BooleanTypes_Intersect {
            get {
                return ResourceManager.GetString("PD_BooleanTypes_Intersect", resourceCulture);
            }
        }
        
        public static string PD_BooleanTypes_None {
            get {
                return ResourceManager.GetString("PD_BooleanTypes_None", resourceCulture);
            }
        }
        
        public static string PD_BooleanTypes_Sub {
            get {
                return ResourceManager.GetString("PD_BooleanTypes_Sub", resourceCulture);
            }
        }
        
        public static string PD_BorderColor_Caption {
            get {
                return ResourceManager.GetString("PD_BorderColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_BorderColor_Description {
            get {
                return ResourceManager.GetString("PD_BorderColor_Description", resourceCulture);
            }
        }
        
        public static string PD_BottomOperandColor_Caption {
            get {
                return ResourceManager.GetString("PD_BottomOperandColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_BottomOperandColor_Description {
            get {
                return ResourceManager.GetString("PD_BottomOperandColor_Description", resourceCulture);
            }
        }
        
        public static string PD_BoundingBoxRenderingLevelDiameter_Caption {
            get {
                return ResourceManager.GetString("PD_BoundingBoxRenderingLevelDiameter_Caption", resourceCulture);
            }
        }
        
        public static string PD_BoundingBoxRenderingLevelDiameter_Description {
            get {
                return ResourceManager.GetString("PD_BoundingBoxRenderingLevelDiameter_Description", resourceCulture);
            }
        }
        
        public static string PD_CableAllowance_Caption {
            get {
                return ResourceManager.GetString("PD_CableAllowance_Caption", resourceCulture);
            }
        }
        
        public static string PD_CableAllowance_Description {
            get {
                return ResourceManager.GetString("PD_CableAllowance_Description", resourceCulture);
            }
        }
        
        public static string PD_CableProducts_Item_Caption {
            get {
                return ResourceManager.GetString("PD_CableProducts_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_CableProducts_Item_Description {
            get {
                return ResourceManager.GetString("PD_CableProducts_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_CancelCommandsAndCancellationWithoutTeam {
            get {
                return ResourceManager.GetString("PD_CancelCommandsAndCancellationWithoutTeam", resourceCulture);
            }
        }
        
        public static string PD_CancelCommandsAndMenusWithoutTeam {
            get {
                return ResourceManager.GetString("PD_CancelCommandsAndMenusWithoutTeam", resourceCulture);
            }
        }
        
        public static string PD_CancellationWindowDelay_Caption {
            get {
                return ResourceManager.GetString("PD_CancellationWindowDelay_Caption", resourceCulture);
            }
        }
        
        public static string PD_CancellationWindowDelay_Description {
            get {
                return ResourceManager.GetString("PD_CancellationWindowDelay_Description", resourceCulture);
            }
        }
        
        public static string PD_CenterArc_Item_Caption {
            get {
                return ResourceManager.GetString("PD_CenterArc_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_CenterArc_Item_Description {
            get {
                return ResourceManager.GetString("PD_CenterArc_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_CenterGravityX_Caption {
            get {
                return ResourceManager.GetString("PD_CenterGravityX_Caption", resourceCulture);
            }
        }
        
        public static string PD_CenterGravityX_Description {
            get {
                return ResourceManager.GetString("PD_CenterGravityX_Description", resourceCulture);
            }
        }
        
        public static string PD_CenterGravityY_Caption {
            get {
                return ResourceManager.GetString("PD_CenterGravityY_Caption", resourceCulture);
            }
        }
        
        public static string PD_CenterGravityY_Description {
            get {
                return ResourceManager.GetString("PD_CenterGravityY_Description", resourceCulture);
            }
        }
        
        public static string PD_CenterGravityZ_Caption {
            get {
                return ResourceManager.GetString("PD_CenterGravityZ_Caption", resourceCulture);
            }
        }
        
        public static string PD_CenterGravityZ_Description {
            get {
                return ResourceManager.GetString("PD_CenterGravityZ_Description", resourceCulture);
            }
        }
        
        public static string PD_CentrifugalMomentInertiaXY_Caption {
            get {
                return ResourceManager.GetString("PD_CentrifugalMomentInertiaXY_Caption", resourceCulture);
            }
        }
        
        public static string PD_CentrifugalMomentInertiaXY_Description {
            get {
                return ResourceManager.GetString("PD_CentrifugalMomentInertiaXY_Description", resourceCulture);
            }
        }
        
        public static string PD_CentrifugalMomentInertiaXZ_Caption {
            get {
                return ResourceManager.GetString("PD_CentrifugalMomentInertiaXZ_Caption", resourceCulture);
            }
        }
        
        public static string PD_CentrifugalMomentInertiaXZ_Description {
            get {
                return ResourceManager.GetString("PD_CentrifugalMomentInertiaXZ_Description", resourceCulture);
            }
        }
        
        public static string PD_CentrifugalMomentInertiaYZ_Caption {
            get {
                return ResourceManager.GetString("PD_CentrifugalMomentInertiaYZ_Caption", resourceCulture);
            }
        }
        
        public static string PD_CentrifugalMomentInertiaYZ_Description {
            get {
                return ResourceManager.GetString("PD_CentrifugalMomentInertiaYZ_Description", resourceCulture);
            }
        }
        
        public static string PD_ChainsAndSignals_Caption {
            get {
                return ResourceManager.GetString("PD_ChainsAndSignals_Caption", resourceCulture);
            }
        }
        
        public static string PD_ChainsAndSignals_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ChainsAndSignals_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ChainsAndSignals_Item_Description {
            get {
                return ResourceManager.GetString("PD_ChainsAndSignals_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_CharacterExtension_Caption {
            get {
                return ResourceManager.GetString("PD_CharacterExtension_Caption", resourceCulture);
            }
        }
        
        public static string PD_CharacterExtension_Description {
            get {
                return ResourceManager.GetString("PD_CharacterExtension_Description", resourceCulture);
            }
        }
        
        public static string PD_CharacterInterval_Caption {
            get {
                return ResourceManager.GetString("PD_CharacterInterval_Caption", resourceCulture);
            }
        }
        
        public static string PD_CharacterInterval_Description {
            get {
                return ResourceManager.GetString("PD_CharacterInterval_Description", resourceCulture);
            }
        }
        
        public static string PD_CharacteristicPoint_Item_Caption {
            get {
                return ResourceManager.GetString("PD_CharacteristicPoint_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_CharacteristicPoint_Item_Description {
            get {
                return ResourceManager.GetString("PD_CharacteristicPoint_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Characteristics_Caption {
            get {
                return ResourceManager.GetString("PD_Characteristics_Caption", resourceCulture);
            }
        }
        
        public static string PD_CheckFileAction_NotUpdate {
            get {
                return ResourceManager.GetString("PD_CheckFileAction_NotUpdate", resourceCulture);
            }
        }
        
        public static string PD_CheckFileAction_UpdateAsk {
            get {
                return ResourceManager.GetString("PD_CheckFileAction_UpdateAsk", resourceCulture);
            }
        }
        
        public static string PD_CheckFileAction_UpdateFile {
            get {
                return ResourceManager.GetString("PD_CheckFileAction_UpdateFile", resourceCulture);
            }
        }
        
        public static string PD_CheckFileFromPDM_Caption {
            get {
                return ResourceManager.GetString("PD_CheckFileFromPDM_Caption", resourceCulture);
            }
        }
        
        public static string PD_CheckFileFromPDM_Description {
            get {
                return ResourceManager.GetString("PD_CheckFileFromPDM_Description", resourceCulture);
            }
        }
        
        public static string PD_CheckMinSize_Caption {
            get {
                return ResourceManager.GetString("PD_CheckMinSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_CheckMinSize_Description {
            get {
                return ResourceManager.GetString("PD_CheckMinSize_Description", resourceCulture);
            }
        }
        
        public static string PD_CircleEllipseIntersectionPoints_Item_Caption {
            get {
                return ResourceManager.GetString("PD_CircleEllipseIntersectionPoints_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_CircleEllipseIntersectionPoints_Item_Description {
            get {
                return ResourceManager.GetString("PD_CircleEllipseIntersectionPoints_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_CircuitPageFormat_Caption {
            get {
                return ResourceManager.GetString("PD_CircuitPageFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_CircuitPageFormat_Description {
            get {
                return ResourceManager.GetString("PD_CircuitPageFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_CircuitVisible_Caption {
            get {
                return ResourceManager.GetString("PD_CircuitVisible_Caption", resourceCulture);
            }
        }
        
        public static string PD_CircuitVisible_Description {
            get {
                return ResourceManager.GetString("PD_CircuitVisible_Description", resourceCulture);
            }
        }
        
        public static string PD_ClearBackground_Caption {
            get {
                return ResourceManager.GetString("PD_ClearBackground_Caption", resourceCulture);
            }
        }
        
        public static string PD_ClearBackground_Description {
            get {
                return ResourceManager.GetString("PD_ClearBackground_Description", resourceCulture);
            }
        }
        
        public static string PD_ClipPlane3D_Caption {
            get {
                return ResourceManager.GetString("PD_ClipPlane3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_ClipPlane3D_Description {
            get {
                return ResourceManager.GetString("PD_ClipPlane3D_Description", resourceCulture);
            }
        }
        
        public static string PD_ClipPlaneColorType_Caption {
            get {
                return ResourceManager.GetString("PD_ClipPlaneColorType_Caption", resourceCulture);
            }
        }
        
        public static string PD_ClipPlaneColorType_ColorBody {
            get {
                return ResourceManager.GetString("PD_ClipPlaneColorType_ColorBody", resourceCulture);
            }
        }
        
        public static string PD_ClipPlaneColorType_ColorSection {
            get {
                return ResourceManager.GetString("PD_ClipPlaneColorType_ColorSection", resourceCulture);
            }
        }
        
        public static string PD_ClipPlaneColorType_Description {
            get {
                return ResourceManager.GetString("PD_ClipPlaneColorType_Description", resourceCulture);
            }
        }
        
        public static string PD_ClipPlaneColorType_MaterialBody {
            get {
                return ResourceManager.GetString("PD_ClipPlaneColorType_MaterialBody", resourceCulture);
            }
        }
        
        public static string PD_CloseStartupPageAfterOpenDocument_Caption {
            get {
                return ResourceManager.GetString("PD_CloseStartupPageAfterOpenDocument_Caption", resourceCulture);
            }
        }
        
        public static string PD_CloseStartupPageAfterOpenDocument_Description {
            get {
                return ResourceManager.GetString("PD_CloseStartupPageAfterOpenDocument_Description", resourceCulture);
            }
        }
        
        public static string PD_CloseViewOnESC_Caption {
            get {
                return ResourceManager.GetString("PD_CloseViewOnESC_Caption", resourceCulture);
            }
        }
        
        public static string PD_CloseViewOnESC_Description {
            get {
                return ResourceManager.GetString("PD_CloseViewOnESC_Description", resourceCulture);
            }
        }
        
        public static string PD_CoaxSize_Caption {
            get {
                return ResourceManager.GetString("PD_CoaxSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_CoaxSize_Description {
            get {
                return ResourceManager.GetString("PD_CoaxSize_Description", resourceCulture);
            }
        }
        
        public static string PD_CollisionDetectionMethod_Caption {
            get {
                return ResourceManager.GetString("PD_CollisionDetectionMethod_Caption", resourceCulture);
            }
        }
        
        public static string PD_CollisionDetectionMethod_Description {
            get {
                return ResourceManager.GetString("PD_CollisionDetectionMethod_Description", resourceCulture);
            }
        }
        
        public static string PD_CollisionDetectionMethod_Mesh {
            get {
                return ResourceManager.GetString("PD_CollisionDetectionMethod_Mesh", resourceCulture);
            }
        }
        
        public static string PD_CollisionDetectionMethod_Parasolid {
            get {
                return ResourceManager.GetString("PD_CollisionDetectionMethod_Parasolid", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory {
            get {
                return ResourceManager.GetString("PD_ColorCategory", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory1 {
            get {
                return ResourceManager.GetString("PD_ColorCategory1", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory10 {
            get {
                return ResourceManager.GetString("PD_ColorCategory10", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory11 {
            get {
                return ResourceManager.GetString("PD_ColorCategory11", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory12 {
            get {
                return ResourceManager.GetString("PD_ColorCategory12", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory2 {
            get {
                return ResourceManager.GetString("PD_ColorCategory2", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory3 {
            get {
                return ResourceManager.GetString("PD_ColorCategory3", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory4 {
            get {
                return ResourceManager.GetString("PD_ColorCategory4", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory5 {
            get {
                return ResourceManager.GetString("PD_ColorCategory5", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory6 {
            get {
                return ResourceManager.GetString("PD_ColorCategory6", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory7 {
            get {
                return ResourceManager.GetString("PD_ColorCategory7", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory8 {
            get {
                return ResourceManager.GetString("PD_ColorCategory8", resourceCulture);
            }
        }
        
        public static string PD_ColorCategory9 {
            get {
                return ResourceManager.GetString("PD_ColorCategory9", resourceCulture);
            }
        }
        
        public static string PD_Common_Category {
            get {
                return ResourceManager.GetString("PD_Common_Category", resourceCulture);
            }
        }
        
        public static string PD_CommonSettings_Category {
            get {
                return ResourceManager.GetString("PD_CommonSettings_Category", resourceCulture);
            }
        }
        
        public static string PD_CompanyName_Caption {
            get {
                return ResourceManager.GetString("PD_CompanyName_Caption", resourceCulture);
            }
        }
        
        public static string PD_CompanyName_Description {
            get {
                return ResourceManager.GetString("PD_CompanyName_Description", resourceCulture);
            }
        }
        
        public static string PD_Compatibility_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Compatibility_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Compatibility_Item_Description {
            get {
                return ResourceManager.GetString("PD_Compatibility_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_CompatibilityDb_Category {
            get {
                return ResourceManager.GetString("PD_CompatibilityDb_Category", resourceCulture);
            }
        }
        
        public static string PD_CompatibilityDOCs_Category {
            get {
                return ResourceManager.GetString("PD_CompatibilityDOCs_Category", resourceCulture);
            }
        }
        
        public static string PD_Condition_string {
            get {
                return ResourceManager.GetString("PD_Condition_string", resourceCulture);
            }
        }
        
        public static string PD_ConditionType_Caption {
            get {
                return ResourceManager.GetString("PD_ConditionType_Caption", resourceCulture);
            }
        }
        
        public static string PD_ConditionType_Description {
            get {
                return ResourceManager.GetString("PD_ConditionType_Description", resourceCulture);
            }
        }
        
        public static string PD_Construction_Caption {
            get {
                return ResourceManager.GetString("PD_Construction_Caption", resourceCulture);
            }
        }
        
        public static string PD_Construction_Description {
            get {
                return ResourceManager.GetString("PD_Construction_Description", resourceCulture);
            }
        }
        
        public static string PD_ConstructionColor_Caption {
            get {
                return ResourceManager.GetString("PD_ConstructionColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_ConstructionColor_Description {
            get {
                return ResourceManager.GetString("PD_ConstructionColor_Description", resourceCulture);
            }
        }
        
        public static string PD_ConstructionElements_Category {
            get {
                return ResourceManager.GetString("PD_ConstructionElements_Category", resourceCulture);
            }
        }
        
        public static string PD_ConstructionExtents_Caption {
            get {
                return ResourceManager.GetString("PD_ConstructionExtents_Caption", resourceCulture);
            }
        }
        
        public static string PD_ConstructionExtents_Description {
            get {
                return ResourceManager.GetString("PD_ConstructionExtents_Description", resourceCulture);
            }
        }
        
        public static string PD_ConstructionsDrawLast_Caption {
            get {
                return ResourceManager.GetString("PD_ConstructionsDrawLast_Caption", resourceCulture);
            }
        }
        
        public static string PD_ConstructionsDrawLast_Description {
            get {
                return ResourceManager.GetString("PD_ConstructionsDrawLast_Description", resourceCulture);
            }
        }
        
        public static string PD_ConstructionsSearch_Caption {
            get {
                return ResourceManager.GetString("PD_ConstructionsSearch_Caption", resourceCulture);
            }
        }
        
        public static string PD_ConstructionsSearch_Description {
            get {
                return ResourceManager.GetString("PD_ConstructionsSearch_Description", resourceCulture);
            }
        }
        
        public static string PD_ConstructionsView_Caption {
            get {
                return ResourceManager.GetString("PD_ConstructionsView_Caption", resourceCulture);
            }
        }
        
        public static string PD_ConstructionsView_Description {
            get {
                return ResourceManager.GetString("PD_ConstructionsView_Description", resourceCulture);
            }
        }
        
        public static string PD_ContinueImage_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ContinueImage_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ContinueImage_Item_Description {
            get {
                return ResourceManager.GetString("PD_ContinueImage_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Control_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Control_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_CoordinateSystem_Category {
            get {
                return ResourceManager.GetString("PD_CoordinateSystem_Category", resourceCulture);
            }
        }
        
        public static string PD_CreateAdaptiveGeometricReferences_Caption {
            get {
                return ResourceManager.GetString("PD_CreateAdaptiveGeometricReferences_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateAdaptiveGeometricReferences_Description {
            get {
                return ResourceManager.GetString("PD_CreateAdaptiveGeometricReferences_Description", resourceCulture);
            }
        }
        
        public static string PD_CreateAutoExplode_Caption {
            get {
                return ResourceManager.GetString("PD_CreateAutoExplode_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateAutoExplode_Description {
            get {
                return ResourceManager.GetString("PD_CreateAutoExplode_Description", resourceCulture);
            }
        }
        
        public static string PD_CreateBackup_Caption {
            get {
                return ResourceManager.GetString("PD_CreateBackup_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateBackup_Description {
            get {
                return ResourceManager.GetString("PD_CreateBackup_Description", resourceCulture);
            }
        }
        
        public static string PD_CreateFragmentImages_Caption {
            get {
                return ResourceManager.GetString("PD_CreateFragmentImages_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateFragmentImages_Description {
            get {
                return ResourceManager.GetString("PD_CreateFragmentImages_Description", resourceCulture);
            }
        }
        
        public static string PD_CreateImageNodes_Caption {
            get {
                return ResourceManager.GetString("PD_CreateImageNodes_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateImageNodes_Description {
            get {
                return ResourceManager.GetString("PD_CreateImageNodes_Description", resourceCulture);
            }
        }
        
        public static string PD_CreateReferenceDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_CreateReferenceDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateReferenceDimensions_Description {
            get {
                return ResourceManager.GetString("PD_CreateReferenceDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_CreateReferenceDimensionsType_Automatically {
            get {
                return ResourceManager.GetString("PD_CreateReferenceDimensionsType_Automatically", resourceCulture);
            }
        }
        
        public static string PD_CreateReferenceDimensionsType_Manually {
            get {
                return ResourceManager.GetString("PD_CreateReferenceDimensionsType_Manually", resourceCulture);
            }
        }
        
        public static string PD_CreateReferenceDimensionsType_No {
            get {
                return ResourceManager.GetString("PD_CreateReferenceDimensionsType_No", resourceCulture);
            }
        }
        
        public static string PD_CreateRulers_Caption {
            get {
                return ResourceManager.GetString("PD_CreateRulers_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateRulers_Description {
            get {
                return ResourceManager.GetString("PD_CreateRulers_Description", resourceCulture);
            }
        }
        
        public static string PD_CreateScrollBars_Caption {
            get {
                return ResourceManager.GetString("PD_CreateScrollBars_Caption", resourceCulture);
            }
        }
        
        public static string PD_CreateScrollBars_Description {
            get {
                return ResourceManager.GetString("PD_CreateScrollBars_Description", resourceCulture);
            }
        }
        
        public static string PD_CrossCursorColor_Caption {
            get {
                return ResourceManager.GetString("PD_CrossCursorColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_CrossCursorColor_Description {
            get {
                return ResourceManager.GetString("PD_CrossCursorColor_Description", resourceCulture);
            }
        }
        
        public static string PD_CrossDraw_Item_Caption {
            get {
                return ResourceManager.GetString("PD_CrossDraw_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_CrossDraw_Item_Description {
            get {
                return ResourceManager.GetString("PD_CrossDraw_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Cursor_Category {
            get {
                return ResourceManager.GetString("PD_Cursor_Category", resourceCulture);
            }
        }
        
        public static string PD_CursorMode_Caption {
            get {
                return ResourceManager.GetString("PD_CursorMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_CursorMode_Description {
            get {
                return ResourceManager.GetString("PD_CursorMode_Description", resourceCulture);
            }
        }
        
        public static string PD_CursorModeType_Cross {
            get {
                return ResourceManager.GetString("PD_CursorModeType_Cross", resourceCulture);
            }
        }
        
        public static string PD_CursorModeType_Default {
            get {
                return ResourceManager.GetString("PD_CursorModeType_Default", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisGlobalMaximum_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisGlobalMaximum_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisGlobalMaximum_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisGlobalMaximum_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisGlobalMinimum_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisGlobalMinimum_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisGlobalMinimum_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisGlobalMinimum_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisInflection_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisInflection_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisInflection_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisInflection_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisMaximum_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisMaximum_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisMaximum_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisMaximum_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisMinimum_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisMinimum_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisMinimum_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisMinimum_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSmoothness_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSmoothness_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSmoothness_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSmoothness_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSmoothnessDefect_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSmoothnessDefect_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSmoothnessDefect_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSmoothnessDefect_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSmoothnessDefectPartial_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSmoothnessDefectPartial_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSmoothnessDefectPartial_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSmoothnessDefectPartial_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSystem_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSystem_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisSystem_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisSystem_Description", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisUser_Caption {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisUser_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurvatureAnalysisUser_Description {
            get {
                return ResourceManager.GetString("PD_CurvatureAnalysisUser_Description", resourceCulture);
            }
        }
        
        public static string PD_CurveChordAng_Caption {
            get {
                return ResourceManager.GetString("PD_CurveChordAng_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurveChordAng_Description {
            get {
                return ResourceManager.GetString("PD_CurveChordAng_Description", resourceCulture);
            }
        }
        
        public static string PD_CurveChordTol_Caption {
            get {
                return ResourceManager.GetString("PD_CurveChordTol_Caption", resourceCulture);
            }
        }
        
        public static string PD_CurveChordTol_Description {
            get {
                return ResourceManager.GetString("PD_CurveChordTol_Description", resourceCulture);
            }
        }
        
        public static string PD_CuttingPlaneThickness_Caption {
            get {
                return ResourceManager.GetString("PD_CuttingPlaneThickness_Caption", resourceCulture);
            }
        }
        
        public static string PD_CuttingPlaneThickness_Description {
            get {
                return ResourceManager.GetString("PD_CuttingPlaneThickness_Description", resourceCulture);
            }
        }
        
        public static string PD_DDLCS_Size_Caption {
            get {
                return ResourceManager.GetString("PD_DDLCS_Size_Caption", resourceCulture);
            }
        }
        
        public static string PD_DDLCS_Size_Description {
            get {
                return ResourceManager.GetString("PD_DDLCS_Size_Description", resourceCulture);
            }
        }
        
        public static string PD_Decoration3D1_Caption {
            get {
                return ResourceManager.GetString("PD_Decoration3D1_Caption", resourceCulture);
            }
        }
        
        public static string PD_Decoration3D1_Description {
            get {
                return ResourceManager.GetString("PD_Decoration3D1_Description", resourceCulture);
            }
        }
        
        public static string PD_Decoration3D2_Caption {
            get {
                return ResourceManager.GetString("PD_Decoration3D2_Caption", resourceCulture);
            }
        }
        
        public static string PD_Decoration3D2_Description {
            get {
                return ResourceManager.GetString("PD_Decoration3D2_Description", resourceCulture);
            }
        }
        
        public static string PD_Decoration3D3_Caption {
            get {
                return ResourceManager.GetString("PD_Decoration3D3_Caption", resourceCulture);
            }
        }
        
        public static string PD_Decoration3D3_Description {
            get {
                return ResourceManager.GetString("PD_Decoration3D3_Description", resourceCulture);
            }
        }
        
        public static string PD_DecorOptions_Item_Caption {
            get {
                return ResourceManager.GetString("PD_DecorOptions_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_DecorOptions_Item_Description {
            get {
                return ResourceManager.GetString("PD_DecorOptions_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_DefaultColor_Caption {
            get {
                return ResourceManager.GetString("PD_DefaultColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_DefaultColor_Description {
            get {
                return ResourceManager.GetString("PD_DefaultColor_Description", resourceCulture);
            }
        }
        
        public static string PD_DefaultColor_Group {
            get {
                return ResourceManager.GetString("PD_DefaultColor_Group", resourceCulture);
            }
        }
        
        public static string PD_DefaultLCS_Caption {
            get {
                return ResourceManager.GetString("PD_DefaultLCS_Caption", resourceCulture);
            }
        }
        
        public static string PD_DefaultLCS_Description {
            get {
                return ResourceManager.GetString("PD_DefaultLCS_Description", resourceCulture);
            }
        }
        
        public static string PD_DefaultScript_Caption {
            get {
                return ResourceManager.GetString("PD_DefaultScript_Caption", resourceCulture);
            }
        }
        
        public static string PD_DefaultScript_Description {
            get {
                return ResourceManager.GetString("PD_DefaultScript_Description", resourceCulture);
            }
        }
        
        public static string PD_DefaultTextColor_Caption {
            get {
                return ResourceManager.GetString("PD_DefaultTextColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_DefaultTextColor_Description {
            get {
                return ResourceManager.GetString("PD_DefaultTextColor_Description", resourceCulture);
            }
        }
        
        public static string PD_DegreeCode_Caption {
            get {
                return ResourceManager.GetString("PD_DegreeCode_Caption", resourceCulture);
            }
        }
        
        public static string PD_DegreeCode_Description {
            get {
                return ResourceManager.GetString("PD_DegreeCode_Description", resourceCulture);
            }
        }
        
        public static string PD_DesiredLODfpstarget_Caption {
            get {
                return ResourceManager.GetString("PD_DesiredLODfpstarget_Caption", resourceCulture);
            }
        }
        
        public static string PD_DesiredLODfpstarget_Description {
            get {
                return ResourceManager.GetString("PD_DesiredLODfpstarget_Description", resourceCulture);
            }
        }
        
        public static string PD_Diagnostics_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Diagnostics_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_DialogPageFormat_Caption {
            get {
                return ResourceManager.GetString("PD_DialogPageFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_DialogPageFormat_Description {
            get {
                return ResourceManager.GetString("PD_DialogPageFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_DialogVisible_Caption {
            get {
                return ResourceManager.GetString("PD_DialogVisible_Caption", resourceCulture);
            }
        }
        
        public static string PD_DialogVisible_Description {
            get {
                return ResourceManager.GetString("PD_DialogVisible_Description", resourceCulture);
            }
        }
        
        public static string PD_DiameterCode_Caption {
            get {
                return ResourceManager.GetString("PD_DiameterCode_Caption", resourceCulture);
            }
        }
        
        public static string PD_DiameterCode_Description {
            get {
                return ResourceManager.GetString("PD_DiameterCode_Description", resourceCulture);
            }
        }
        
        public static string PD_Dimension_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Dimension_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Dimension_Item_Description {
            get {
                return ResourceManager.GetString("PD_Dimension_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsAutoformatDefault_Caption {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsAutoformatDefault_Caption", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsAutoformatDefault_Description {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsAutoformatDefault_Description", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsAutoformatDefaultOnWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsAutoformatDefaultOnWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsAutoformatDefaultOnWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsAutoformatDefaultOnWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsChangeToControlOnEdit_Caption {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsChangeToControlOnEdit_Caption", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsChangeToControlOnEdit_Description {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsChangeToControlOnEdit_Description", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsShowControlsPanel_Caption {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsShowControlsPanel_Caption", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsShowControlsPanel_Description {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsShowControlsPanel_Description", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsShowControlsPanelOnWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsShowControlsPanelOnWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_DimensionOptionsShowControlsPanelOnWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_DimensionOptionsShowControlsPanelOnWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_DimensionScale_Category {
            get {
                return ResourceManager.GetString("PD_DimensionScale_Category", resourceCulture);
            }
        }
        
        public static string PD_DimensionScale_Custom {
            get {
                return ResourceManager.GetString("PD_DimensionScale_Custom", resourceCulture);
            }
        }
        
        public static string PD_DimensionScale_InchMetric {
            get {
                return ResourceManager.GetString("PD_DimensionScale_InchMetric", resourceCulture);
            }
        }
        
        public static string PD_DimensionScale_No {
            get {
                return ResourceManager.GetString("PD_DimensionScale_No", resourceCulture);
            }
        }
        
        public static string PD_DimensionStandard_ANSI {
            get {
                return ResourceManager.GetString("PD_DimensionStandard_ANSI", resourceCulture);
            }
        }
        
        public static string PD_DimensionStandard_AR_ANSI {
            get {
                return ResourceManager.GetString("PD_DimensionStandard_AR_ANSI", resourceCulture);
            }
        }
        
        public static string PD_DimensionStandard_Caption {
            get {
                return ResourceManager.GetString("PD_DimensionStandard_Caption", resourceCulture);
            }
        }
        
        public static string PD_DimensionStandard_Description {
            get {
                return ResourceManager.GetString("PD_DimensionStandard_Description", resourceCulture);
            }
        }
        
        public static string PD_DimensionStandard_DIN {
            get {
                return ResourceManager.GetString("PD_DimensionStandard_DIN", resourceCulture);
            }
        }
        
        public static string PD_DimensionStandard_ESKD {
            get {
                return ResourceManager.GetString("PD_DimensionStandard_ESKD", resourceCulture);
            }
        }
        
        public static string PD_DimNodes_Item_Caption {
            get {
                return ResourceManager.GetString("PD_DimNodes_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_DimNodes_Item_Description {
            get {
                return ResourceManager.GetString("PD_DimNodes_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Direction_Category {
            get {
                return ResourceManager.GetString("PD_Direction_Category", resourceCulture);
            }
        }
        
        public static string PD_Direction_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Direction_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Direction_Item_Description {
            get {
                return ResourceManager.GetString("PD_Direction_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_DisableDrawDragging_Caption {
            get {
                return ResourceManager.GetString("PD_DisableDrawDragging_Caption", resourceCulture);
            }
        }
        
        public static string PD_DisableDrawDragging_Description {
            get {
                return ResourceManager.GetString("PD_DisableDrawDragging_Description", resourceCulture);
            }
        }
        
        public static string PD_DisableEditInPlace_Caption {
            get {
                return ResourceManager.GetString("PD_DisableEditInPlace_Caption", resourceCulture);
            }
        }
        
        public static string PD_DisableEditInPlace_Description {
            get {
                return ResourceManager.GetString("PD_DisableEditInPlace_Description", resourceCulture);
            }
        }
        
        public static string PD_DisableImageDragging_Caption {
            get {
                return ResourceManager.GetString("PD_DisableImageDragging_Caption", resourceCulture);
            }
        }
        
        public static string PD_DisableImageDragging_Description {
            get {
                return ResourceManager.GetString("PD_DisableImageDragging_Description", resourceCulture);
            }
        }
        
        public static string PD_DisplayFragmentName_Caption {
            get {
                return ResourceManager.GetString("PD_DisplayFragmentName_Caption", resourceCulture);
            }
        }
        
        public static string PD_DisplayFragmentName_Description {
            get {
                return ResourceManager.GetString("PD_DisplayFragmentName_Description", resourceCulture);
            }
        }
        
        public static string PD_DocsStartupDlgUid_Caption {
            get {
                return ResourceManager.GetString("PD_DocsStartupDlgUid_Caption", resourceCulture);
            }
        }
        
        public static string PD_DocsStartupDlgUid_Description {
            get {
                return ResourceManager.GetString("PD_DocsStartupDlgUid_Description", resourceCulture);
            }
        }
        
        public static string PD_DocumentPurpose_Assembly {
            get {
                return ResourceManager.GetString("PD_DocumentPurpose_Assembly", resourceCulture);
            }
        }
        
        public static string PD_DocumentPurpose_AssemblyDrawing {
            get {
                return ResourceManager.GetString("PD_DocumentPurpose_AssemblyDrawing", resourceCulture);
            }
        }
        
        public static string PD_DocumentPurpose_Detail {
            get {
                return ResourceManager.GetString("PD_DocumentPurpose_Detail", resourceCulture);
            }
        }
        
        public static string PD_DocumentPurpose_Drawing {
            get {
                return ResourceManager.GetString("PD_DocumentPurpose_Drawing", resourceCulture);
            }
        }
        
        public static string PD_DocumentPurpose_Report {
            get {
                return ResourceManager.GetString("PD_DocumentPurpose_Report", resourceCulture);
            }
        }
        
        public static string PD_DocumentPurpose_Undefined {
            get {
                return ResourceManager.GetString("PD_DocumentPurpose_Undefined", resourceCulture);
            }
        }
        
        public static string PD_DontCloseView_Caption {
            get {
                return ResourceManager.GetString("PD_DontCloseView_Caption", resourceCulture);
            }
        }
        
        public static string PD_DontCloseView_Description {
            get {
                return ResourceManager.GetString("PD_DontCloseView_Description", resourceCulture);
            }
        }
        
        public static string PD_DontHide_Caption {
            get {
                return ResourceManager.GetString("PD_DontHide_Caption", resourceCulture);
            }
        }
        
        public static string PD_DontHide_Description {
            get {
                return ResourceManager.GetString("PD_DontHide_Description", resourceCulture);
            }
        }
        
        public static string PD_DontSaveUpdateLinksOnActivate_Caption {
            get {
                return ResourceManager.GetString("PD_DontSaveUpdateLinksOnActivate_Caption", resourceCulture);
            }
        }
        
        public static string PD_DontSaveUpdateLinksOnActivate_Description {
            get {
                return ResourceManager.GetString("PD_DontSaveUpdateLinksOnActivate_Description", resourceCulture);
            }
        }
        
        public static string PD_DontShowProjectionsWarning_Caption {
            get {
                return ResourceManager.GetString("PD_DontShowProjectionsWarning_Caption", resourceCulture);
            }
        }
        
        public static string PD_DontShowProjectionsWarning_Description {
            get {
                return ResourceManager.GetString("PD_DontShowProjectionsWarning_Description", resourceCulture);
            }
        }
        
        public static string PD_DotDashedWideThickness_Caption {
            get {
                return ResourceManager.GetString("PD_DotDashedWideThickness_Caption", resourceCulture);
            }
        }
        
        public static string PD_DotDashedWideThickness_Description {
            get {
                return ResourceManager.GetString("PD_DotDashedWideThickness_Description", resourceCulture);
            }
        }
        
        public static string PD_DoubleBufferRedraw_Caption {
            get {
                return ResourceManager.GetString("PD_DoubleBufferRedraw_Caption", resourceCulture);
            }
        }
        
        public static string PD_DoubleBufferRedraw_Description {
            get {
                return ResourceManager.GetString("PD_DoubleBufferRedraw_Description", resourceCulture);
            }
        }
        
        public static string PD_DoubleClickAction_Caption {
            get {
                return ResourceManager.GetString("PD_DoubleClickAction_Caption", resourceCulture);
            }
        }
        
        public static string PD_DoubleClickAction_Description {
            get {
                return ResourceManager.GetString("PD_DoubleClickAction_Description", resourceCulture);
            }
        }
        
        public static string PD_DoubleClickFragAction_ChangeParams {
            get {
                return ResourceManager.GetString("PD_DoubleClickFragAction_ChangeParams", resourceCulture);
            }
        }
        
        public static string PD_DoubleClickFragAction_ChangeVariables {
            get {
                return ResourceManager.GetString("PD_DoubleClickFragAction_ChangeVariables", resourceCulture);
            }
        }
        
        public static string PD_Dragger3D_Caption {
            get {
                return ResourceManager.GetString("PD_Dragger3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_Dragger3D_Description {
            get {
                return ResourceManager.GetString("PD_Dragger3D_Description", resourceCulture);
            }
        }
        
        public static string PD_DraggerActive3D_Caption {
            get {
                return ResourceManager.GetString("PD_DraggerActive3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_DraggerActive3D_Description {
            get {
                return ResourceManager.GetString("PD_DraggerActive3D_Description", resourceCulture);
            }
        }
        
        public static string PD_Draw_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Draw_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Draw_Item_Description {
            get {
                return ResourceManager.GetString("PD_Draw_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_DrawCoordinateSystem_Caption {
            get {
                return ResourceManager.GetString("PD_DrawCoordinateSystem_Caption", resourceCulture);
            }
        }
        
        public static string PD_DrawCoordinateSystem_Description {
            get {
                return ResourceManager.GetString("PD_DrawCoordinateSystem_Description", resourceCulture);
            }
        }
        
        public static string PD_DrawingViewToolBar_Caption {
            get {
                return ResourceManager.GetString("PD_DrawingViewToolBar_Caption", resourceCulture);
            }
        }
        
        public static string PD_DrawingViewToolBar_Description {
            get {
                return ResourceManager.GetString("PD_DrawingViewToolBar_Description", resourceCulture);
            }
        }
        
        public static string PD_DrawLinkIntersection_Caption {
            get {
                return ResourceManager.GetString("PD_DrawLinkIntersection_Caption", resourceCulture);
            }
        }
        
        public static string PD_DrawLinkIntersection_Description {
            get {
                return ResourceManager.GetString("PD_DrawLinkIntersection_Description", resourceCulture);
            }
        }
        
        public static string PD_DrawnLast_Caption {
            get {
                return ResourceManager.GetString("PD_DrawnLast_Caption", resourceCulture);
            }
        }
        
        public static string PD_DrawnLast_Description {
            get {
                return ResourceManager.GetString("PD_DrawnLast_Description", resourceCulture);
            }
        }
        
        public static string PD_DrawPaperBackgroundOnlyInPageLimits {
            get {
                return ResourceManager.GetString("PD_DrawPaperBackgroundOnlyInPageLimits", resourceCulture);
            }
        }
        
        public static string PD_DrawPaperBackgroundOnlyInPageLimitsWithShadow {
            get {
                return ResourceManager.GetString("PD_DrawPaperBackgroundOnlyInPageLimitsWithShadow", resourceCulture);
            }
        }
        
        public static string PD_DrawProfileOrPathArrows_Caption {
            get {
                return ResourceManager.GetString("PD_DrawProfileOrPathArrows_Caption", resourceCulture);
            }
        }
        
        public static string PD_DrawProfileOrPathArrows_Description {
            get {
                return ResourceManager.GetString("PD_DrawProfileOrPathArrows_Description", resourceCulture);
            }
        }
        
        public static string PD_DrawServiceLinesAsDashed_Caption {
            get {
                return ResourceManager.GetString("PD_DrawServiceLinesAsDashed_Caption", resourceCulture);
            }
        }
        
        public static string PD_DrawServiceLinesAsDashed_Description {
            get {
                return ResourceManager.GetString("PD_DrawServiceLinesAsDashed_Description", resourceCulture);
            }
        }
        
        public static string PD_Dual_Caption {
            get {
                return ResourceManager.GetString("PD_Dual_Caption", resourceCulture);
            }
        }
        
        public static string PD_Dual_Description {
            get {
                return ResourceManager.GetString("PD_Dual_Description", resourceCulture);
            }
        }
        
        public static string PD_DualDimension_Category {
            get {
                return ResourceManager.GetString("PD_DualDimension_Category", resourceCulture);
            }
        }
        
        public static string PD_DualLocation_Caption {
            get {
                return ResourceManager.GetString("PD_DualLocation_Caption", resourceCulture);
            }
        }
        
        public static string PD_DualLocation_Description {
            get {
                return ResourceManager.GetString("PD_DualLocation_Description", resourceCulture);
            }
        }
        
        public static string PD_DualLocationType_Above {
            get {
                return ResourceManager.GetString("PD_DualLocationType_Above", resourceCulture);
            }
        }
        
        public static string PD_DualLocationType_After {
            get {
                return ResourceManager.GetString("PD_DualLocationType_After", resourceCulture);
            }
        }
        
        public static string PD_DualLocationType_Before {
            get {
                return ResourceManager.GetString("PD_DualLocationType_Before", resourceCulture);
            }
        }
        
        public static string PD_DualLocationType_Under {
            get {
                return ResourceManager.GetString("PD_DualLocationType_Under", resourceCulture);
            }
        }
        
        public static string PD_DynamicDeleteObjects_Caption {
            get {
                return ResourceManager.GetString("PD_DynamicDeleteObjects_Caption", resourceCulture);
            }
        }
        
        public static string PD_DynamicDeleteObjects_Description {
            get {
                return ResourceManager.GetString("PD_DynamicDeleteObjects_Description", resourceCulture);
            }
        }
        
        public static string PD_DynamicFragmentEdit_Caption {
            get {
                return ResourceManager.GetString("PD_DynamicFragmentEdit_Caption", resourceCulture);
            }
        }
        
        public static string PD_DynamicFragmentEdit_Description {
            get {
                return ResourceManager.GetString("PD_DynamicFragmentEdit_Description", resourceCulture);
            }
        }
        
        public static string PD_DynamicMarkFaceTransparency_Caption {
            get {
                return ResourceManager.GetString("PD_DynamicMarkFaceTransparency_Caption", resourceCulture);
            }
        }
        
        public static string PD_DynamicMarkFaceTransparency_Description {
            get {
                return ResourceManager.GetString("PD_DynamicMarkFaceTransparency_Description", resourceCulture);
            }
        }
        
        public static string PD_DynamicToolbar_Item_Caption {
            get {
                return ResourceManager.GetString("PD_DynamicToolbar_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_EdgesWithShading3D_Caption {
            get {
                return ResourceManager.GetString("PD_EdgesWithShading3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_EdgesWithShading3D_Description {
            get {
                return ResourceManager.GetString("PD_EdgesWithShading3D_Description", resourceCulture);
            }
        }
        
        public static string PD_Edit_Category {
            get {
                return ResourceManager.GetString("PD_Edit_Category", resourceCulture);
            }
        }
        
        public static string PD_EditInPlaceToolBar_Caption {
            get {
                return ResourceManager.GetString("PD_EditInPlaceToolBar_Caption", resourceCulture);
            }
        }
        
        public static string PD_EditInPlaceToolBar_Description {
            get {
                return ResourceManager.GetString("PD_EditInPlaceToolBar_Description", resourceCulture);
            }
        }
        
        public static string PD_EditObjectDefinition {
            get {
                return ResourceManager.GetString("PD_EditObjectDefinition", resourceCulture);
            }
        }
        
        public static string PD_Editor_Caption {
            get {
                return ResourceManager.GetString("PD_Editor_Caption", resourceCulture);
            }
        }
        
        public static string PD_Editor_Description {
            get {
                return ResourceManager.GetString("PD_Editor_Description", resourceCulture);
            }
        }
        
        public static string PD_EditProperties {
            get {
                return ResourceManager.GetString("PD_EditProperties", resourceCulture);
            }
        }
        
        public static string PD_Electric_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Electric_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Electric_Item_Description {
            get {
                return ResourceManager.GetString("PD_Electric_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Enabled_Caption {
            get {
                return ResourceManager.GetString("PD_Enabled_Caption", resourceCulture);
            }
        }
        
        public static string PD_Enabled_Description {
            get {
                return ResourceManager.GetString("PD_Enabled_Description", resourceCulture);
            }
        }
        
        public static string PD_EnableDraggers_Caption {
            get {
                return ResourceManager.GetString("PD_EnableDraggers_Caption", resourceCulture);
            }
        }
        
        public static string PD_EnableDraggers_Description {
            get {
                return ResourceManager.GetString("PD_EnableDraggers_Description", resourceCulture);
            }
        }
        
        public static string PD_EnableLengthRounding_Caption {
            get {
                return ResourceManager.GetString("PD_EnableLengthRounding_Caption", resourceCulture);
            }
        }
        
        public static string PD_EnableLengthRounding_Description {
            get {
                return ResourceManager.GetString("PD_EnableLengthRounding_Description", resourceCulture);
            }
        }
        
        public static string PD_EnvironmentImage_Caption {
            get {
                return ResourceManager.GetString("PD_EnvironmentImage_Caption", resourceCulture);
            }
        }
        
        public static string PD_EnvironmentImage_Description {
            get {
                return ResourceManager.GetString("PD_EnvironmentImage_Description", resourceCulture);
            }
        }
        
        public static string PD_EnvironmentImage_Title {
            get {
                return ResourceManager.GetString("PD_EnvironmentImage_Title", resourceCulture);
            }
        }
        
        public static string PD_Everywhere {
            get {
                return ResourceManager.GetString("PD_Everywhere", resourceCulture);
            }
        }
        
        public static string PD_ExpandOfProjectionBoundaries_Caption {
            get {
                return ResourceManager.GetString("PD_ExpandOfProjectionBoundaries_Caption", resourceCulture);
            }
        }
        
        public static string PD_ExpandOfProjectionBoundaries_Description {
            get {
                return ResourceManager.GetString("PD_ExpandOfProjectionBoundaries_Description", resourceCulture);
            }
        }
        
        public static string PD_Explode2DFragment_Caption {
            get {
                return ResourceManager.GetString("PD_Explode2DFragment_Caption", resourceCulture);
            }
        }
        
        public static string PD_Explode2DFragment_Description {
            get {
                return ResourceManager.GetString("PD_Explode2DFragment_Description", resourceCulture);
            }
        }
        
        public static string PD_Explode2DFragmentType_No {
            get {
                return ResourceManager.GetString("PD_Explode2DFragmentType_No", resourceCulture);
            }
        }
        
        public static string PD_Explode2DFragmentType_WithConstruction {
            get {
                return ResourceManager.GetString("PD_Explode2DFragmentType_WithConstruction", resourceCulture);
            }
        }
        
        public static string PD_Explode2DFragmentType_WithoutConstruction {
            get {
                return ResourceManager.GetString("PD_Explode2DFragmentType_WithoutConstruction", resourceCulture);
            }
        }
        
        public static string PD_ExternalObjNodes_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ExternalObjNodes_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ExternalObjNodes_Item_Description {
            get {
                return ResourceManager.GetString("PD_ExternalObjNodes_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Facet_Caption {
            get {
                return ResourceManager.GetString("PD_Facet_Caption", resourceCulture);
            }
        }
        
        public static string PD_Facet_Description {
            get {
                return ResourceManager.GetString("PD_Facet_Description", resourceCulture);
            }
        }
        
        public static string PD_FaceTransparencyThreshold_Caption {
            get {
                return ResourceManager.GetString("PD_FaceTransparencyThreshold_Caption", resourceCulture);
            }
        }
        
        public static string PD_FaceTransparencyThreshold_Description {
            get {
                return ResourceManager.GetString("PD_FaceTransparencyThreshold_Description", resourceCulture);
            }
        }
        
        public static string PD_FacetType_Category {
            get {
                return ResourceManager.GetString("PD_FacetType_Category", resourceCulture);
            }
        }
        
        public static string PD_FacetType_Coarse {
            get {
                return ResourceManager.GetString("PD_FacetType_Coarse", resourceCulture);
            }
        }
        
        public static string PD_FacetType_ExtraFine {
            get {
                return ResourceManager.GetString("PD_FacetType_ExtraFine", resourceCulture);
            }
        }
        
        public static string PD_FacetType_Fine {
            get {
                return ResourceManager.GetString("PD_FacetType_Fine", resourceCulture);
            }
        }
        
        public static string PD_FacetType_Low {
            get {
                return ResourceManager.GetString("PD_FacetType_Low", resourceCulture);
            }
        }
        
        public static string PD_FacetType_Standard {
            get {
                return ResourceManager.GetString("PD_FacetType_Standard", resourceCulture);
            }
        }
        
        public static string PD_FacetType_UltraFine {
            get {
                return ResourceManager.GetString("PD_FacetType_UltraFine", resourceCulture);
            }
        }
        
        public static string PD_FacetType_Undefined {
            get {
                return ResourceManager.GetString("PD_FacetType_Undefined", resourceCulture);
            }
        }
        
        public static string PD_FacetType_VeryCoarse {
            get {
                return ResourceManager.GetString("PD_FacetType_VeryCoarse", resourceCulture);
            }
        }
        
        public static string PD_Fantom3D_Caption {
            get {
                return ResourceManager.GetString("PD_Fantom3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_Fantom3D_Description {
            get {
                return ResourceManager.GetString("PD_Fantom3D_Description", resourceCulture);
            }
        }
        
        public static string PD_FastText_Caption {
            get {
                return ResourceManager.GetString("PD_FastText_Caption", resourceCulture);
            }
        }
        
        public static string PD_FastText_Description {
            get {
                return ResourceManager.GetString("PD_FastText_Description", resourceCulture);
            }
        }
        
        public static string PD_FEATaskModelToolBar_Caption {
            get {
                return ResourceManager.GetString("PD_FEATaskModelToolBar_Caption", resourceCulture);
            }
        }
        
        public static string PD_FEATaskModelToolBar_Description {
            get {
                return ResourceManager.GetString("PD_FEATaskModelToolBar_Description", resourceCulture);
            }
        }
        
        public static string PD_Fill_Caption {
            get {
                return ResourceManager.GetString("PD_Fill_Caption", resourceCulture);
            }
        }
        
        public static string PD_Fill_Description {
            get {
                return ResourceManager.GetString("PD_Fill_Description", resourceCulture);
            }
        }
        
        public static string PD_FilterInvisibleEdges_Caption {
            get {
                return ResourceManager.GetString("PD_FilterInvisibleEdges_Caption", resourceCulture);
            }
        }
        
        public static string PD_FilterInvisibleEdges_Description {
            get {
                return ResourceManager.GetString("PD_FilterInvisibleEdges_Description", resourceCulture);
            }
        }
        
        public static string PD_FindConstrainsLimitNumber_Caption {
            get {
                return ResourceManager.GetString("PD_FindConstrainsLimitNumber_Caption", resourceCulture);
            }
        }
        
        public static string PD_FindConstrainsLimitNumber_Description {
            get {
                return ResourceManager.GetString("PD_FindConstrainsLimitNumber_Description", resourceCulture);
            }
        }
        
        public static string PD_FindConstraintsOptions_Item_Caption {
            get {
                return ResourceManager.GetString("PD_FindConstraintsOptions_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_FirstCharacter_Item_Caption {
            get {
                return ResourceManager.GetString("PD_FirstCharacter_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_FirstCharacter_Item_Description {
            get {
                return ResourceManager.GetString("PD_FirstCharacter_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_FirstVisibleSymbol_ByX {
            get {
                return ResourceManager.GetString("PD_FirstVisibleSymbol_ByX", resourceCulture);
            }
        }
        
        public static string PD_FirstVisibleSymbol_ByY {
            get {
                return ResourceManager.GetString("PD_FirstVisibleSymbol_ByY", resourceCulture);
            }
        }
        
        public static string PD_FixedSize2dPMI_Caption {
            get {
                return ResourceManager.GetString("PD_FixedSize2dPMI_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixedSize2dPMI_Description {
            get {
                return ResourceManager.GetString("PD_FixedSize2dPMI_Description", resourceCulture);
            }
        }
        
        public static string PD_FixedSize3dPMI_Caption {
            get {
                return ResourceManager.GetString("PD_FixedSize3dPMI_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixedSize3dPMI_Description {
            get {
                return ResourceManager.GetString("PD_FixedSize3dPMI_Description", resourceCulture);
            }
        }
        
        public static string PD_FixedSizeWorkPlanePMI_Caption {
            get {
                return ResourceManager.GetString("PD_FixedSizeWorkPlanePMI_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixedSizeWorkPlanePMI_Description {
            get {
                return ResourceManager.GetString("PD_FixedSizeWorkPlanePMI_Description", resourceCulture);
            }
        }
        
        public static string PD_FixingPointCounterGUID_Caption {
            get {
                return ResourceManager.GetString("PD_FixingPointCounterGUID_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixingPointCounterGUID_Description {
            get {
                return ResourceManager.GetString("PD_FixingPointCounterGUID_Description", resourceCulture);
            }
        }
        
        public static string PD_FixingPointIDFormat_Caption {
            get {
                return ResourceManager.GetString("PD_FixingPointIDFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixingPointIDFormat_Description {
            get {
                return ResourceManager.GetString("PD_FixingPointIDFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_FixingPointMinimumDistance_Caption {
            get {
                return ResourceManager.GetString("PD_FixingPointMinimumDistance_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixingPointMinimumDistance_Description {
            get {
                return ResourceManager.GetString("PD_FixingPointMinimumDistance_Description", resourceCulture);
            }
        }
        
        public static string PD_FixingPointPrefix_Caption {
            get {
                return ResourceManager.GetString("PD_FixingPointPrefix_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixingPointPrefix_Description {
            get {
                return ResourceManager.GetString("PD_FixingPointPrefix_Description", resourceCulture);
            }
        }
        
        public static string PD_FixingVector_Caption {
            get {
                return ResourceManager.GetString("PD_FixingVector_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixingVector_Description {
            get {
                return ResourceManager.GetString("PD_FixingVector_Description", resourceCulture);
            }
        }
        
        public static string PD_FixingVectorColor_Caption {
            get {
                return ResourceManager.GetString("PD_FixingVectorColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixingVectorColor_Description {
            get {
                return ResourceManager.GetString("PD_FixingVectorColor_Description", resourceCulture);
            }
        }
        
        public static string PD_FixtureSetBundle_Category {
            get {
                return ResourceManager.GetString("PD_FixtureSetBundle_Category", resourceCulture);
            }
        }
        
        public static string PD_FixtureSetBundlePrototypePath_Caption {
            get {
                return ResourceManager.GetString("PD_FixtureSetBundlePrototypePath_Caption", resourceCulture);
            }
        }
        
        public static string PD_FixtureSetBundlePrototypePath_Description {
            get {
                return ResourceManager.GetString("PD_FixtureSetBundlePrototypePath_Description", resourceCulture);
            }
        }
        
        public static string PD_FixtureSetColor_Category {
            get {
                return ResourceManager.GetString("PD_FixtureSetColor_Category", resourceCulture);
            }
        }
        
        public static string PD_FixtureSetFixingPoint_Category {
            get {
                return ResourceManager.GetString("PD_FixtureSetFixingPoint_Category", resourceCulture);
            }
        }
        
        public static string PD_FolderCategory {
            get {
                return ResourceManager.GetString("PD_FolderCategory", resourceCulture);
            }
        }
        
        public static string PD_Font_InscriptionSize_Caption {
            get {
                return ResourceManager.GetString("PD_Font_InscriptionSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_InscriptionSize_Description {
            get {
                return ResourceManager.GetString("PD_Font_InscriptionSize_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Font_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_Item_Description {
            get {
                return ResourceManager.GetString("PD_Font_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_Name_Caption {
            get {
                return ResourceManager.GetString("PD_Font_Name_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_Name_Description {
            get {
                return ResourceManager.GetString("PD_Font_Name_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_PositionSize_Caption {
            get {
                return ResourceManager.GetString("PD_Font_PositionSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_PositionSize_Description {
            get {
                return ResourceManager.GetString("PD_Font_PositionSize_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_RoughnessSize_Caption {
            get {
                return ResourceManager.GetString("PD_Font_RoughnessSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_RoughnessSize_Description {
            get {
                return ResourceManager.GetString("PD_Font_RoughnessSize_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_Size_Caption {
            get {
                return ResourceManager.GetString("PD_Font_Size_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_Size_Description {
            get {
                return ResourceManager.GetString("PD_Font_Size_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_Sizes_Caption {
            get {
                return ResourceManager.GetString("PD_Font_Sizes_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_TextSize_Caption {
            get {
                return ResourceManager.GetString("PD_Font_TextSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_TextSize_Description {
            get {
                return ResourceManager.GetString("PD_Font_TextSize_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_ToleranceSize_Caption {
            get {
                return ResourceManager.GetString("PD_Font_ToleranceSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_ToleranceSize_Description {
            get {
                return ResourceManager.GetString("PD_Font_ToleranceSize_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_UnspecifiedRoughnessSize_Caption {
            get {
                return ResourceManager.GetString("PD_Font_UnspecifiedRoughnessSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_UnspecifiedRoughnessSize_Description {
            get {
                return ResourceManager.GetString("PD_Font_UnspecifiedRoughnessSize_Description", resourceCulture);
            }
        }
        
        public static string PD_Font_ViewDesignationSize_Caption {
            get {
                return ResourceManager.GetString("PD_Font_ViewDesignationSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Font_ViewDesignationSize_Description {
            get {
                return ResourceManager.GetString("PD_Font_ViewDesignationSize_Description", resourceCulture);
            }
        }
        
        public static string PD_FontFractionScale_Caption {
            get {
                return ResourceManager.GetString("PD_FontFractionScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_FontFractionScale_Description {
            get {
                return ResourceManager.GetString("PD_FontFractionScale_Description", resourceCulture);
            }
        }
        
        public static string PD_FontIndexesScale_Category {
            get {
                return ResourceManager.GetString("PD_FontIndexesScale_Category", resourceCulture);
            }
        }
        
        public static string PD_FontIndexScale_Caption {
            get {
                return ResourceManager.GetString("PD_FontIndexScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_FontIndexScale_Description {
            get {
                return ResourceManager.GetString("PD_FontIndexScale_Description", resourceCulture);
            }
        }
        
        public static string PD_FontRadicalScale_Caption {
            get {
                return ResourceManager.GetString("PD_FontRadicalScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_FontRadicalScale_Description {
            get {
                return ResourceManager.GetString("PD_FontRadicalScale_Description", resourceCulture);
            }
        }
        
        public static string PD_FontSizes_Category {
            get {
                return ResourceManager.GetString("PD_FontSizes_Category", resourceCulture);
            }
        }
        
        public static string PD_FontStyle_Bold {
            get {
                return ResourceManager.GetString("PD_FontStyle_Bold", resourceCulture);
            }
        }
        
        public static string PD_FontStyle_BoldItalic {
            get {
                return ResourceManager.GetString("PD_FontStyle_BoldItalic", resourceCulture);
            }
        }
        
        public static string PD_FontStyle_Italic {
            get {
                return ResourceManager.GetString("PD_FontStyle_Italic", resourceCulture);
            }
        }
        
        public static string PD_FontStyle_Normal {
            get {
                return ResourceManager.GetString("PD_FontStyle_Normal", resourceCulture);
            }
        }
        
        public static string PD_FontWPSize_Caption {
            get {
                return ResourceManager.GetString("PD_FontWPSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_FontWPSize_Description {
            get {
                return ResourceManager.GetString("PD_FontWPSize_Description", resourceCulture);
            }
        }
        
        public static string PD_ForceUnit_Caption {
            get {
                return ResourceManager.GetString("PD_ForceUnit_Caption", resourceCulture);
            }
        }
        
        public static string PD_ForceUnit_Description {
            get {
                return ResourceManager.GetString("PD_ForceUnit_Description", resourceCulture);
            }
        }
        
        public static string PD_ForceUnitType_KGS {
            get {
                return ResourceManager.GetString("PD_ForceUnitType_KGS", resourceCulture);
            }
        }
        
        public static string PD_ForceUnitType_Newton {
            get {
                return ResourceManager.GetString("PD_ForceUnitType_Newton", resourceCulture);
            }
        }
        
        public static string PD_Format_Caption {
            get {
                return ResourceManager.GetString("PD_Format_Caption", resourceCulture);
            }
        }
        
        public static string PD_Format_Description {
            get {
                return ResourceManager.GetString("PD_Format_Description", resourceCulture);
            }
        }
        
        public static string PD_FormatBackground_Caption {
            get {
                return ResourceManager.GetString("PD_FormatBackground_Caption", resourceCulture);
            }
        }
        
        public static string PD_FormatBackground_Description {
            get {
                return ResourceManager.GetString("PD_FormatBackground_Description", resourceCulture);
            }
        }
        
        public static string PD_FormatProperties_string {
            get {
                return ResourceManager.GetString("PD_FormatProperties_string", resourceCulture);
            }
        }
        
        public static string PD_FormFactor_Item_Caption {
            get {
                return ResourceManager.GetString("PD_FormFactor_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_FormFactorName_Caption {
            get {
                return ResourceManager.GetString("PD_FormFactorName_Caption", resourceCulture);
            }
        }
        
        public static string PD_FormFactorName_Description {
            get {
                return ResourceManager.GetString("PD_FormFactorName_Description", resourceCulture);
            }
        }
        
        public static string PD_FragCreateNodes_Caption {
            get {
                return ResourceManager.GetString("PD_FragCreateNodes_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragCreateNodes_Description {
            get {
                return ResourceManager.GetString("PD_FragCreateNodes_Description", resourceCulture);
            }
        }
        
        public static string PD_FragDoubleClickAction_Caption {
            get {
                return ResourceManager.GetString("PD_FragDoubleClickAction_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragDoubleClickAction_Description {
            get {
                return ResourceManager.GetString("PD_FragDoubleClickAction_Description", resourceCulture);
            }
        }
        
        public static string PD_FragKeepLibraries_Caption {
            get {
                return ResourceManager.GetString("PD_FragKeepLibraries_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragKeepLibraries_Description {
            get {
                return ResourceManager.GetString("PD_FragKeepLibraries_Description", resourceCulture);
            }
        }
        
        public static string PD_Fragment2D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Fragment2D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Fragment2D_Item_Description {
            get {
                return ResourceManager.GetString("PD_Fragment2D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Fragment3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Fragment3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Fragment3D_Item_Description {
            get {
                return ResourceManager.GetString("PD_Fragment3D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentFileFolder_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentFileFolder_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentFileFolder_Description {
            get {
                return ResourceManager.GetString("PD_FragmentFileFolder_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentFolderName_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentFolderName_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentFolderName_Description {
            get {
                return ResourceManager.GetString("PD_FragmentFolderName_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentForNewPage_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentForNewPage_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentForNewPage_Description {
            get {
                return ResourceManager.GetString("PD_FragmentForNewPage_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_BeamProfile {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_BeamProfile", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Caption", resourceCulture);
            }
        }
        
        public static string PD_fragmentInsertMethod_Caption {
            get {
                return ResourceManager.GetString("PD_fragmentInsertMethod_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_CircuitComponent {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_CircuitComponent", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Description {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Description", resourceCulture);
            }
        }
        
        public static string PD_fragmentInsertMethod_Description {
            get {
                return ResourceManager.GetString("PD_fragmentInsertMethod_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Fixture {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Fixture", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_FixtureSet {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_FixtureSet", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Hole {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Hole", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Macros {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Macros", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Other {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Other", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Placement {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Placement", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_Standart {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_Standart", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_ThreePoints {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_ThreePoints", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethod_UnknownMethod {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethod_UnknownMethod", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethodString_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethodString_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertMethodString_Description {
            get {
                return ResourceManager.GetString("PD_FragmentInsertMethodString_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertPriority_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentInsertPriority_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentInsertPriority_Description {
            get {
                return ResourceManager.GetString("PD_FragmentInsertPriority_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentName_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentName_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentName_Description {
            get {
                return ResourceManager.GetString("PD_FragmentName_Description", resourceCulture);
            }
        }
        
        public static string PD_FragmentNodes_Item_Caption {
            get {
                return ResourceManager.GetString("PD_FragmentNodes_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragmentNodes_Item_Description {
            get {
                return ResourceManager.GetString("PD_FragmentNodes_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Fragments_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Fragments_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Fragments_Item_Description {
            get {
                return ResourceManager.GetString("PD_Fragments_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_FragOptimizePath_Caption {
            get {
                return ResourceManager.GetString("PD_FragOptimizePath_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragOptimizePath_Description {
            get {
                return ResourceManager.GetString("PD_FragOptimizePath_Description", resourceCulture);
            }
        }
        
        public static string PD_FragSubstituteVars_Caption {
            get {
                return ResourceManager.GetString("PD_FragSubstituteVars_Caption", resourceCulture);
            }
        }
        
        public static string PD_FragSubstituteVars_Description {
            get {
                return ResourceManager.GetString("PD_FragSubstituteVars_Description", resourceCulture);
            }
        }
        
        public static string PD_FrontLCSID_Caption {
            get {
                return ResourceManager.GetString("PD_FrontLCSID_Caption", resourceCulture);
            }
        }
        
        public static string PD_FrontLCSID_Description {
            get {
                return ResourceManager.GetString("PD_FrontLCSID_Description", resourceCulture);
            }
        }
        
        public static string PD_FrustumCulling_Caption {
            get {
                return ResourceManager.GetString("PD_FrustumCulling_Caption", resourceCulture);
            }
        }
        
        public static string PD_FrustumCulling_Description {
            get {
                return ResourceManager.GetString("PD_FrustumCulling_Description", resourceCulture);
            }
        }
        
        public static string PD_FrustumCullingType_BinaryTree {
            get {
                return ResourceManager.GetString("PD_FrustumCullingType_BinaryTree", resourceCulture);
            }
        }
        
        public static string PD_FrustumCullingType_BruteForce {
            get {
                return ResourceManager.GetString("PD_FrustumCullingType_BruteForce", resourceCulture);
            }
        }
        
        public static string PD_GeometricReferenceSourceType_Caption {
            get {
                return ResourceManager.GetString("PD_GeometricReferenceSourceType_Caption", resourceCulture);
            }
        }
        
        public static string PD_GeometricReferenceSourceType_Description {
            get {
                return ResourceManager.GetString("PD_GeometricReferenceSourceType_Description", resourceCulture);
            }
        }
        
        public static string PD_GluingPointPrefix_Caption {
            get {
                return ResourceManager.GetString("PD_GluingPointPrefix_Caption", resourceCulture);
            }
        }
        
        public static string PD_GluingPointPrefix_Description {
            get {
                return ResourceManager.GetString("PD_GluingPointPrefix_Description", resourceCulture);
            }
        }
        
        public static string PD_Grid_Caption {
            get {
                return ResourceManager.GetString("PD_Grid_Caption", resourceCulture);
            }
        }
        
        public static string PD_Grid_Description {
            get {
                return ResourceManager.GetString("PD_Grid_Description", resourceCulture);
            }
        }
        
        public static string PD_Grid_DrawnLast_Caption {
            get {
                return ResourceManager.GetString("PD_Grid_DrawnLast_Caption", resourceCulture);
            }
        }
        
        public static string PD_Grid_DrawnLast_Description {
            get {
                return ResourceManager.GetString("PD_Grid_DrawnLast_Description", resourceCulture);
            }
        }
        
        public static string PD_Grid_GridType_Caption {
            get {
                return ResourceManager.GetString("PD_Grid_GridType_Caption", resourceCulture);
            }
        }
        
        public static string PD_Grid_GridType_Description {
            get {
                return ResourceManager.GetString("PD_Grid_GridType_Description", resourceCulture);
            }
        }
        
        public static string PD_Grid_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Grid_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Grid_Item_Description {
            get {
                return ResourceManager.GetString("PD_Grid_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_GridColor_Caption {
            get {
                return ResourceManager.GetString("PD_GridColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_GridColor_Description {
            get {
                return ResourceManager.GetString("PD_GridColor_Description", resourceCulture);
            }
        }
        
        public static string PD_GridPointSize_Caption {
            get {
                return ResourceManager.GetString("PD_GridPointSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_GridPointSize_Description {
            get {
                return ResourceManager.GetString("PD_GridPointSize_Description", resourceCulture);
            }
        }
        
        public static string PD_GroupOffset_Caption {
            get {
                return ResourceManager.GetString("PD_GroupOffset_Caption", resourceCulture);
            }
        }
        
        public static string PD_GroupOffset_Description {
            get {
                return ResourceManager.GetString("PD_GroupOffset_Description", resourceCulture);
            }
        }
        
        public static string PD_GroupOnExplode_Caption {
            get {
                return ResourceManager.GetString("PD_GroupOnExplode_Caption", resourceCulture);
            }
        }
        
        public static string PD_GroupOnExplode_Description {
            get {
                return ResourceManager.GetString("PD_GroupOnExplode_Description", resourceCulture);
            }
        }
        
        public static string PD_HalfTone_Caption {
            get {
                return ResourceManager.GetString("PD_HalfTone_Caption", resourceCulture);
            }
        }
        
        public static string PD_HalfTone_Description {
            get {
                return ResourceManager.GetString("PD_HalfTone_Description", resourceCulture);
            }
        }
        
        public static string PD_HarnessInsideAllowance_Caption {
            get {
                return ResourceManager.GetString("PD_HarnessInsideAllowance_Caption", resourceCulture);
            }
        }
        
        public static string PD_HarnessInsideAllowance_Description {
            get {
                return ResourceManager.GetString("PD_HarnessInsideAllowance_Description", resourceCulture);
            }
        }
        
        public static string PD_HChar_Caption {
            get {
                return ResourceManager.GetString("PD_HChar_Caption", resourceCulture);
            }
        }
        
        public static string PD_HChar_Description {
            get {
                return ResourceManager.GetString("PD_HChar_Description", resourceCulture);
            }
        }
        
        public static string PD_HDR_Filter {
            get {
                return ResourceManager.GetString("PD_HDR_Filter", resourceCulture);
            }
        }
        
        public static string PD_Height_Caption {
            get {
                return ResourceManager.GetString("PD_Height_Caption", resourceCulture);
            }
        }
        
        public static string PD_Height_Description {
            get {
                return ResourceManager.GetString("PD_Height_Description", resourceCulture);
            }
        }
        
        public static string PD_HiddenColor_Caption {
            get {
                return ResourceManager.GetString("PD_HiddenColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_HiddenColor_Description {
            get {
                return ResourceManager.GetString("PD_HiddenColor_Description", resourceCulture);
            }
        }
        
        public static string PD_HiddenColor_Group {
            get {
                return ResourceManager.GetString("PD_HiddenColor_Group", resourceCulture);
            }
        }
        
        public static string PD_HiddenSystemFolders_Item_Caption {
            get {
                return ResourceManager.GetString("PD_HiddenSystemFolders_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_HiddenSystemFolders_Item_Description {
            get {
                return ResourceManager.GetString("PD_HiddenSystemFolders_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_HiddenTextColor_Caption {
            get {
                return ResourceManager.GetString("PD_HiddenTextColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_HiddenTextColor_Description {
            get {
                return ResourceManager.GetString("PD_HiddenTextColor_Description", resourceCulture);
            }
        }
        
        public static string PD_HideConstructionElements_Caption {
            get {
                return ResourceManager.GetString("PD_HideConstructionElements_Caption", resourceCulture);
            }
        }
        
        public static string PD_HideConstructionElements_Description {
            get {
                return ResourceManager.GetString("PD_HideConstructionElements_Description", resourceCulture);
            }
        }
        
        public static string PD_HideDependenciesInCam_Caption {
            get {
                return ResourceManager.GetString("PD_HideDependenciesInCam_Caption", resourceCulture);
            }
        }
        
        public static string PD_HideDependenciesInCam_Description {
            get {
                return ResourceManager.GetString("PD_HideDependenciesInCam_Description", resourceCulture);
            }
        }
        
        public static string PD_HideEdges_Caption {
            get {
                return ResourceManager.GetString("PD_HideEdges_Caption", resourceCulture);
            }
        }
        
        public static string PD_HideEdges_Description {
            get {
                return ResourceManager.GetString("PD_HideEdges_Description", resourceCulture);
            }
        }
        
        public static string PD_HorizontalDirection_LeftToRight {
            get {
                return ResourceManager.GetString("PD_HorizontalDirection_LeftToRight", resourceCulture);
            }
        }
        
        public static string PD_HorizontalDirection_RightToLeft {
            get {
                return ResourceManager.GetString("PD_HorizontalDirection_RightToLeft", resourceCulture);
            }
        }
        
        public static string PD_HorzVert_Item_Caption {
            get {
                return ResourceManager.GetString("PD_HorzVert_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_HorzVert_Item_Description {
            get {
                return ResourceManager.GetString("PD_HorzVert_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_HotDistance_Caption {
            get {
                return ResourceManager.GetString("PD_HotDistance_Caption", resourceCulture);
            }
        }
        
        public static string PD_HotDistance_Description {
            get {
                return ResourceManager.GetString("PD_HotDistance_Description", resourceCulture);
            }
        }
        
        public static string PD_HVChar_Category {
            get {
                return ResourceManager.GetString("PD_HVChar_Category", resourceCulture);
            }
        }
        
        public static string PD_Icon_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Icon_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_IconSaveType_Auto2D {
            get {
                return ResourceManager.GetString("PD_IconSaveType_Auto2D", resourceCulture);
            }
        }
        
        public static string PD_IconSaveType_Auto3D {
            get {
                return ResourceManager.GetString("PD_IconSaveType_Auto3D", resourceCulture);
            }
        }
        
        public static string PD_IconSaveType_Manual {
            get {
                return ResourceManager.GetString("PD_IconSaveType_Manual", resourceCulture);
            }
        }
        
        public static string PD_IconSaveType_None {
            get {
                return ResourceManager.GetString("PD_IconSaveType_None", resourceCulture);
            }
        }
        
        public static string PD_IconSize_Caption {
            get {
                return ResourceManager.GetString("PD_IconSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_IconSize_Description {
            get {
                return ResourceManager.GetString("PD_IconSize_Description", resourceCulture);
            }
        }
        
        public static string PD_IconType_Caption {
            get {
                return ResourceManager.GetString("PD_IconType_Caption", resourceCulture);
            }
        }
        
        public static string PD_IconType_Description {
            get {
                return ResourceManager.GetString("PD_IconType_Description", resourceCulture);
            }
        }
        
        public static string PD_IgnoreEmptyFragment_Caption {
            get {
                return ResourceManager.GetString("PD_IgnoreEmptyFragment_Caption", resourceCulture);
            }
        }
        
        public static string PD_IgnoreEmptyFragment_Description {
            get {
                return ResourceManager.GetString("PD_IgnoreEmptyFragment_Description", resourceCulture);
            }
        }
        
        public static string PD_IgnoreReferenceObjectMasses_Caption {
            get {
                return ResourceManager.GetString("PD_IgnoreReferenceObjectMasses_Caption", resourceCulture);
            }
        }
        
        public static string PD_IgnoreReferenceObjectMasses_Description {
            get {
                return ResourceManager.GetString("PD_IgnoreReferenceObjectMasses_Description", resourceCulture);
            }
        }
        
        public static string PD_Image_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Image_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Image_Item_Description {
            get {
                return ResourceManager.GetString("PD_Image_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ImageBound_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ImageBound_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ImageBound_Item_Description {
            get {
                return ResourceManager.GetString("PD_ImageBound_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ImageSizeType_Limits {
            get {
                return ResourceManager.GetString("PD_ImageSizeType_Limits", resourceCulture);
            }
        }
        
        public static string PD_ImageSizeType_PaperSize {
            get {
                return ResourceManager.GetString("PD_ImageSizeType_PaperSize", resourceCulture);
            }
        }
        
        public static string PD_ImageTouch_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ImageTouch_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ImageTouch_Item_Description {
            get {
                return ResourceManager.GetString("PD_ImageTouch_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_Caption {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_Caption", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_Default {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_Default", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_Description {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_Description", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_DOCs_Caption {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_DOCs_Caption", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_DOCs_Description {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_DOCs_Description", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_None {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_None", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_OnlyEmbeddedElems {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_OnlyEmbeddedElems", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_WithEmbeddedElems {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_WithEmbeddedElems", resourceCulture);
            }
        }
        
        public static string PD_IncludeInBOM_WithoutEmbeddedElems {
            get {
                return ResourceManager.GetString("PD_IncludeInBOM_WithoutEmbeddedElems", resourceCulture);
            }
        }
        
        public static string PD_InheritChainsWhenInsertComponent_AskForSolving {
            get {
                return ResourceManager.GetString("PD_InheritChainsWhenInsertComponent_AskForSolving", resourceCulture);
            }
        }
        
        public static string PD_InheritChainsWhenInsertComponent_Caption {
            get {
                return ResourceManager.GetString("PD_InheritChainsWhenInsertComponent_Caption", resourceCulture);
            }
        }
        
        public static string PD_InheritChainsWhenInsertComponent_Description {
            get {
                return ResourceManager.GetString("PD_InheritChainsWhenInsertComponent_Description", resourceCulture);
            }
        }
        
        public static string PD_InheritChainsWhenInsertComponent_Ignore {
            get {
                return ResourceManager.GetString("PD_InheritChainsWhenInsertComponent_Ignore", resourceCulture);
            }
        }
        
        public static string PD_InheritChainsWhenInsertComponent_Inherit {
            get {
                return ResourceManager.GetString("PD_InheritChainsWhenInsertComponent_Inherit", resourceCulture);
            }
        }
        
        public static string PD_InitialDirectory {
            get {
                return ResourceManager.GetString("PD_InitialDirectory", resourceCulture);
            }
        }
        
        public static string PD_InitialDirectory_BackgroundImage {
            get {
                return ResourceManager.GetString("PD_InitialDirectory_BackgroundImage", resourceCulture);
            }
        }
        
        public static string PD_InitialDirectory_EnvironmentImage {
            get {
                return ResourceManager.GetString("PD_InitialDirectory_EnvironmentImage", resourceCulture);
            }
        }
        
        public static string PD_Input_Category {
            get {
                return ResourceManager.GetString("PD_Input_Category", resourceCulture);
            }
        }
        
        public static string PD_Inscription_Category {
            get {
                return ResourceManager.GetString("PD_Inscription_Category", resourceCulture);
            }
        }
        
        public static string PD_InscriptionStandard_ANSI {
            get {
                return ResourceManager.GetString("PD_InscriptionStandard_ANSI", resourceCulture);
            }
        }
        
        public static string PD_InscriptionStandard_ESKD {
            get {
                return ResourceManager.GetString("PD_InscriptionStandard_ESKD", resourceCulture);
            }
        }
        
        public static string PD_InscrNodes_Item_Caption {
            get {
                return ResourceManager.GetString("PD_InscrNodes_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_InscrNodes_Item_Description {
            get {
                return ResourceManager.GetString("PD_InscrNodes_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_InsertFragment3DToLayer_Caption {
            get {
                return ResourceManager.GetString("PD_InsertFragment3DToLayer_Caption", resourceCulture);
            }
        }
        
        public static string PD_InsertFragment3DToLayer_Description {
            get {
                return ResourceManager.GetString("PD_InsertFragment3DToLayer_Description", resourceCulture);
            }
        }
        
        public static string PD_InsertFragmentToLayer_Caption {
            get {
                return ResourceManager.GetString("PD_InsertFragmentToLayer_Caption", resourceCulture);
            }
        }
        
        public static string PD_InsertFragmentToLayer_Description {
            get {
                return ResourceManager.GetString("PD_InsertFragmentToLayer_Description", resourceCulture);
            }
        }
        
        public static string PD_InsertProductsOnlyDOCs_Caption {
            get {
                return ResourceManager.GetString("PD_InsertProductsOnlyDOCs_Caption", resourceCulture);
            }
        }
        
        public static string PD_InsertProductsOnlyDOCs_Description {
            get {
                return ResourceManager.GetString("PD_InsertProductsOnlyDOCs_Description", resourceCulture);
            }
        }
        
        public static string PD_instanceKeyPath_Caption {
            get {
                return ResourceManager.GetString("PD_instanceKeyPath_Caption", resourceCulture);
            }
        }
        
        public static string PD_instanceKeyPath_Description {
            get {
                return ResourceManager.GetString("PD_instanceKeyPath_Description", resourceCulture);
            }
        }
        
        public static string PD_InvisibleColor_Caption {
            get {
                return ResourceManager.GetString("PD_InvisibleColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_InvisibleColor_Description {
            get {
                return ResourceManager.GetString("PD_InvisibleColor_Description", resourceCulture);
            }
        }
        
        public static string PD_InvisibleColor_Group {
            get {
                return ResourceManager.GetString("PD_InvisibleColor_Group", resourceCulture);
            }
        }
        
        public static string PD_InvisibleTextColor_Caption {
            get {
                return ResourceManager.GetString("PD_InvisibleTextColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_InvisibleTextColor_Description {
            get {
                return ResourceManager.GetString("PD_InvisibleTextColor_Description", resourceCulture);
            }
        }
        
        public static string PD_IsCurveChordTolerance_Caption {
            get {
                return ResourceManager.GetString("PD_IsCurveChordTolerance_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsCurveChordTolerance_Description {
            get {
                return ResourceManager.GetString("PD_IsCurveChordTolerance_Description", resourceCulture);
            }
        }
        
        public static string PD_IsCuttingPlaneManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsCuttingPlaneManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsCuttingPlaneManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsCuttingPlaneManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsDotDashedWideManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsDotDashedWideManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsDotDashedWideManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsDotDashedWideManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsFor3DView_Caption {
            get {
                return ResourceManager.GetString("PD_IsFor3DView_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsFor3DView_Description {
            get {
                return ResourceManager.GetString("PD_IsFor3DView_Description", resourceCulture);
            }
        }
        
        public static string PD_IsGlobal_Caption {
            get {
                return ResourceManager.GetString("PD_IsGlobal_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsGlobal_Description {
            get {
                return ResourceManager.GetString("PD_IsGlobal_Description", resourceCulture);
            }
        }
        
        public static string PD_IsInscriptionManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsInscriptionManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsInscriptionManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsInscriptionManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsManualMass_Caption {
            get {
                return ResourceManager.GetString("PD_IsManualMass_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsManualMass_Description {
            get {
                return ResourceManager.GetString("PD_IsManualMass_Description", resourceCulture);
            }
        }
        
        public static string PD_IsManualMassProp_Caption {
            get {
                return ResourceManager.GetString("PD_IsManualMassProp_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsManualMassProp_Description {
            get {
                return ResourceManager.GetString("PD_IsManualMassProp_Description", resourceCulture);
            }
        }
        
        public static string PD_IsPositionManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsPositionManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsPositionManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsPositionManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsRoughnessManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsRoughnessManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsRoughnessManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsRoughnessManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsSuppressFormulaGetErrors_Caption {
            get {
                return ResourceManager.GetString("PD_IsSuppressFormulaGetErrors_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsSuppressFormulaGetErrors_Description {
            get {
                return ResourceManager.GetString("PD_IsSuppressFormulaGetErrors_Description", resourceCulture);
            }
        }
        
        public static string PD_IsSurfacePlaneAngle_Caption {
            get {
                return ResourceManager.GetString("PD_IsSurfacePlaneAngle_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsSurfacePlaneAngle_Description {
            get {
                return ResourceManager.GetString("PD_IsSurfacePlaneAngle_Description", resourceCulture);
            }
        }
        
        public static string PD_IsSurfacePlaneTolerance_Caption {
            get {
                return ResourceManager.GetString("PD_IsSurfacePlaneTolerance_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsSurfacePlaneTolerance_Description {
            get {
                return ResourceManager.GetString("PD_IsSurfacePlaneTolerance_Description", resourceCulture);
            }
        }
        
        public static string PD_IsSynchronizationSilent_Caption {
            get {
                return ResourceManager.GetString("PD_IsSynchronizationSilent_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsSynchronizationSilent_Description {
            get {
                return ResourceManager.GetString("PD_IsSynchronizationSilent_Description", resourceCulture);
            }
        }
        
        public static string PD_IsTextManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsTextManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsTextManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsTextManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsThinManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsThinManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsThinManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsThinManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsToleranceManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsToleranceManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsToleranceManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsToleranceManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsUnspecifiedRoughnessManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsUnspecifiedRoughnessManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsUnspecifiedRoughnessManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsUnspecifiedRoughnessManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_IsViewDesignationManuallySet_Caption {
            get {
                return ResourceManager.GetString("PD_IsViewDesignationManuallySet_Caption", resourceCulture);
            }
        }
        
        public static string PD_IsViewDesignationManuallySet_Description {
            get {
                return ResourceManager.GetString("PD_IsViewDesignationManuallySet_Description", resourceCulture);
            }
        }
        
        public static string PD_isWorking_Caption {
            get {
                return ResourceManager.GetString("PD_isWorking_Caption", resourceCulture);
            }
        }
        
        public static string PD_isWorking_Description {
            get {
                return ResourceManager.GetString("PD_isWorking_Description", resourceCulture);
            }
        }
        
        public static string PD_Items_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Items_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Items_Item_Description {
            get {
                return ResourceManager.GetString("PD_Items_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_KeepZoomAfterDrawingOnWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_KeepZoomAfterDrawingOnWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_KeepZoomAfterDrawingOnWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_KeepZoomAfterDrawingOnWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_Kernel_Category {
            get {
                return ResourceManager.GetString("PD_Kernel_Category", resourceCulture);
            }
        }
        
        public static string PD_Label_Caption {
            get {
                return ResourceManager.GetString("PD_Label_Caption", resourceCulture);
            }
        }
        
        public static string PD_Label_Description {
            get {
                return ResourceManager.GetString("PD_Label_Description", resourceCulture);
            }
        }
        
        public static string PD_LabelBorder_Caption {
            get {
                return ResourceManager.GetString("PD_LabelBorder_Caption", resourceCulture);
            }
        }
        
        public static string PD_LabelBorder_Description {
            get {
                return ResourceManager.GetString("PD_LabelBorder_Description", resourceCulture);
            }
        }
        
        public static string PD_LabelIcon_Caption {
            get {
                return ResourceManager.GetString("PD_LabelIcon_Caption", resourceCulture);
            }
        }
        
        public static string PD_LabelIcon_Description {
            get {
                return ResourceManager.GetString("PD_LabelIcon_Description", resourceCulture);
            }
        }
        
        public static string PD_LabelMax_Caption {
            get {
                return ResourceManager.GetString("PD_LabelMax_Caption", resourceCulture);
            }
        }
        
        public static string PD_LabelMax_Description {
            get {
                return ResourceManager.GetString("PD_LabelMax_Description", resourceCulture);
            }
        }
        
        public static string PD_LabelMin_Caption {
            get {
                return ResourceManager.GetString("PD_LabelMin_Caption", resourceCulture);
            }
        }
        
        public static string PD_LabelMin_Description {
            get {
                return ResourceManager.GetString("PD_LabelMin_Description", resourceCulture);
            }
        }
        
        public static string PD_LabelText_Caption {
            get {
                return ResourceManager.GetString("PD_LabelText_Caption", resourceCulture);
            }
        }
        
        public static string PD_LabelText_Description {
            get {
                return ResourceManager.GetString("PD_LabelText_Description", resourceCulture);
            }
        }
        
        public static string PD_Landscape_Caption {
            get {
                return ResourceManager.GetString("PD_Landscape_Caption", resourceCulture);
            }
        }
        
        public static string PD_Landscape_Description {
            get {
                return ResourceManager.GetString("PD_Landscape_Description", resourceCulture);
            }
        }
        
        public static string PD_LandscapePaper_Horizontal {
            get {
                return ResourceManager.GetString("PD_LandscapePaper_Horizontal", resourceCulture);
            }
        }
        
        public static string PD_LandscapePaper_Vertical {
            get {
                return ResourceManager.GetString("PD_LandscapePaper_Vertical", resourceCulture);
            }
        }
        
        public static string PD_LastCommandCount_Caption {
            get {
                return ResourceManager.GetString("PD_LastCommandCount_Caption", resourceCulture);
            }
        }
        
        public static string PD_LastCommandCount_Description {
            get {
                return ResourceManager.GetString("PD_LastCommandCount_Description", resourceCulture);
            }
        }
        
        public static string PD_LastCommandCountInSubmenu_Caption {
            get {
                return ResourceManager.GetString("PD_LastCommandCountInSubmenu_Caption", resourceCulture);
            }
        }
        
        public static string PD_LastCommandCountInSubmenu_Description {
            get {
                return ResourceManager.GetString("PD_LastCommandCountInSubmenu_Description", resourceCulture);
            }
        }
        
        public static string PD_LCSSize_Caption {
            get {
                return ResourceManager.GetString("PD_LCSSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_LCSSize_Description {
            get {
                return ResourceManager.GetString("PD_LCSSize_Description", resourceCulture);
            }
        }
        
        public static string PD_LeftToRight_Caption {
            get {
                return ResourceManager.GetString("PD_LeftToRight_Caption", resourceCulture);
            }
        }
        
        public static string PD_LeftToRight_Description {
            get {
                return ResourceManager.GetString("PD_LeftToRight_Description", resourceCulture);
            }
        }
        
        public static string PD_License_Caption {
            get {
                return ResourceManager.GetString("PD_License_Caption", resourceCulture);
            }
        }
        
        public static string PD_License_Description {
            get {
                return ResourceManager.GetString("PD_License_Description", resourceCulture);
            }
        }
        
        public static string PD_LinearDimension_Category {
            get {
                return ResourceManager.GetString("PD_LinearDimension_Category", resourceCulture);
            }
        }
        
        public static string PD_LinearDimensionUnits_1 {
            get {
                return ResourceManager.GetString("PD_LinearDimensionUnits_1", resourceCulture);
            }
        }
        
        public static string PD_LinearDimensionUnits_2 {
            get {
                return ResourceManager.GetString("PD_LinearDimensionUnits_2", resourceCulture);
            }
        }
        
        public static string PD_LinearDimensionUnits_3 {
            get {
                return ResourceManager.GetString("PD_LinearDimensionUnits_3", resourceCulture);
            }
        }
        
        public static string PD_LinearDimensionUnits_4 {
            get {
                return ResourceManager.GetString("PD_LinearDimensionUnits_4", resourceCulture);
            }
        }
        
        public static string PD_LinearDimensionUnits_5 {
            get {
                return ResourceManager.GetString("PD_LinearDimensionUnits_5", resourceCulture);
            }
        }
        
        public static string PD_LinearDimensionUnits_6 {
            get {
                return ResourceManager.GetString("PD_LinearDimensionUnits_6", resourceCulture);
            }
        }
        
        public static string PD_LinearElements_Category {
            get {
                return ResourceManager.GetString("PD_LinearElements_Category", resourceCulture);
            }
        }
        
        public static string PD_LinearMinimumDigits_Caption {
            get {
                return ResourceManager.GetString("PD_LinearMinimumDigits_Caption", resourceCulture);
            }
        }
        
        public static string PD_LinearMinimumDigits_Description {
            get {
                return ResourceManager.GetString("PD_LinearMinimumDigits_Description", resourceCulture);
            }
        }
        
        public static string PD_LinearPrecision_Caption {
            get {
                return ResourceManager.GetString("PD_LinearPrecision_Caption", resourceCulture);
            }
        }
        
        public static string PD_LinearPrecision_Description {
            get {
                return ResourceManager.GetString("PD_LinearPrecision_Description", resourceCulture);
            }
        }
        
        public static string PD_LinearUnit_Caption {
            get {
                return ResourceManager.GetString("PD_LinearUnit_Caption", resourceCulture);
            }
        }
        
        public static string PD_LinearUnit_Description {
            get {
                return ResourceManager.GetString("PD_LinearUnit_Description", resourceCulture);
            }
        }
        
        public static string PD_LinearUnits_Caption {
            get {
                return ResourceManager.GetString("PD_LinearUnits_Caption", resourceCulture);
            }
        }
        
        public static string PD_LinearUnits_Description {
            get {
                return ResourceManager.GetString("PD_LinearUnits_Description", resourceCulture);
            }
        }
        
        public static string PD_LineInterval_Caption {
            get {
                return ResourceManager.GetString("PD_LineInterval_Caption", resourceCulture);
            }
        }
        
        public static string PD_LineInterval_Description {
            get {
                return ResourceManager.GetString("PD_LineInterval_Description", resourceCulture);
            }
        }
        
        public static string PD_Lines_ArrowSize_Caption {
            get {
                return ResourceManager.GetString("PD_Lines_ArrowSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Lines_ArrowSize_Description {
            get {
                return ResourceManager.GetString("PD_Lines_ArrowSize_Description", resourceCulture);
            }
        }
        
        public static string PD_Lines_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Lines_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Lines_Item_Description {
            get {
                return ResourceManager.GetString("PD_Lines_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_LineStyle_Category {
            get {
                return ResourceManager.GetString("PD_LineStyle_Category", resourceCulture);
            }
        }
        
        public static string PD_LineThickness_Caption {
            get {
                return ResourceManager.GetString("PD_LineThickness_Caption", resourceCulture);
            }
        }
        
        public static string PD_LineThickness_Description {
            get {
                return ResourceManager.GetString("PD_LineThickness_Description", resourceCulture);
            }
        }
        
        public static string PD_LinkLine_Category {
            get {
                return ResourceManager.GetString("PD_LinkLine_Category", resourceCulture);
            }
        }
        
        public static string PD_LinkLineStandart_Gost {
            get {
                return ResourceManager.GetString("PD_LinkLineStandart_Gost", resourceCulture);
            }
        }
        
        public static string PD_LinkLineStandart_NotDefine {
            get {
                return ResourceManager.GetString("PD_LinkLineStandart_NotDefine", resourceCulture);
            }
        }
        
        public static string PD_LinkStandart_Caption {
            get {
                return ResourceManager.GetString("PD_LinkStandart_Caption", resourceCulture);
            }
        }
        
        public static string PD_LinkStandart_Description {
            get {
                return ResourceManager.GetString("PD_LinkStandart_Description", resourceCulture);
            }
        }
        
        public static string PD_LiteCommandEnable_Caption {
            get {
                return ResourceManager.GetString("PD_LiteCommandEnable_Caption", resourceCulture);
            }
        }
        
        public static string PD_LiteCommandEnable_Description {
            get {
                return ResourceManager.GetString("PD_LiteCommandEnable_Description", resourceCulture);
            }
        }
        
        public static string PD_LoadAllFileLinks_Caption {
            get {
                return ResourceManager.GetString("PD_LoadAllFileLinks_Caption", resourceCulture);
            }
        }
        
        public static string PD_LoadAllFileLinks_Description {
            get {
                return ResourceManager.GetString("PD_LoadAllFileLinks_Description", resourceCulture);
            }
        }
        
        public static string PD_LoadDefaultScriptOnStart_Caption {
            get {
                return ResourceManager.GetString("PD_LoadDefaultScriptOnStart_Caption", resourceCulture);
            }
        }
        
        public static string PD_LoadDefaultScriptOnStart_Description {
            get {
                return ResourceManager.GetString("PD_LoadDefaultScriptOnStart_Description", resourceCulture);
            }
        }
        
        public static string PD_LoadFilesOnStart_Caption {
            get {
                return ResourceManager.GetString("PD_LoadFilesOnStart_Caption", resourceCulture);
            }
        }
        
        public static string PD_LoadFilesOnStart_Description {
            get {
                return ResourceManager.GetString("PD_LoadFilesOnStart_Description", resourceCulture);
            }
        }
        
        public static string PD_LockDockingPanes_Caption {
            get {
                return ResourceManager.GetString("PD_LockDockingPanes_Caption", resourceCulture);
            }
        }
        
        public static string PD_LockDockingPanes_Description {
            get {
                return ResourceManager.GetString("PD_LockDockingPanes_Description", resourceCulture);
            }
        }
        
        public static string PD_LostElements_Caption {
            get {
                return ResourceManager.GetString("PD_LostElements_Caption", resourceCulture);
            }
        }
        
        public static string PD_LostElements_Description {
            get {
                return ResourceManager.GetString("PD_LostElements_Description", resourceCulture);
            }
        }
        
        public static string PD_MacroExecutionRule_Always {
            get {
                return ResourceManager.GetString("PD_MacroExecutionRule_Always", resourceCulture);
            }
        }
        
        public static string PD_MacroExecutionRule_Caption {
            get {
                return ResourceManager.GetString("PD_MacroExecutionRule_Caption", resourceCulture);
            }
        }
        
        public static string PD_MacroExecutionRule_Description {
            get {
                return ResourceManager.GetString("PD_MacroExecutionRule_Description", resourceCulture);
            }
        }
        
        public static string PD_MacroExecutionRule_Only2D {
            get {
                return ResourceManager.GetString("PD_MacroExecutionRule_Only2D", resourceCulture);
            }
        }
        
        public static string PD_MacroExecutionRule_Only3D {
            get {
                return ResourceManager.GetString("PD_MacroExecutionRule_Only3D", resourceCulture);
            }
        }
        
        public static string PD_ManualMass_Caption {
            get {
                return ResourceManager.GetString("PD_ManualMass_Caption", resourceCulture);
            }
        }
        
        public static string PD_ManualMass_Description {
            get {
                return ResourceManager.GetString("PD_ManualMass_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkColor_Caption {
            get {
                return ResourceManager.GetString("PD_MarkColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkColor_Description {
            get {
                return ResourceManager.GetString("PD_MarkColor_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkColor_Group {
            get {
                return ResourceManager.GetString("PD_MarkColor_Group", resourceCulture);
            }
        }
        
        public static string PD_MarkConstruction_Caption {
            get {
                return ResourceManager.GetString("PD_MarkConstruction_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkConstruction_Description {
            get {
                return ResourceManager.GetString("PD_MarkConstruction_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkDragger2D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkDragger2D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkDragger2D_Description {
            get {
                return ResourceManager.GetString("PD_MarkDragger2D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkDynamic3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkDynamic3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkDynamic3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkDynamic3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkDynamicNoGeometry3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkDynamicNoGeometry3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkDynamicNoGeometry3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkDynamicNoGeometry3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkDynamicQuad3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkDynamicQuad3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkDynamicQuad3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkDynamicQuad3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkEdge3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkEdge3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkEdge3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkEdge3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkEdgeActive3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkEdgeActive3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkEdgeActive3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkEdgeActive3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkElemgroup_Caption {
            get {
                return ResourceManager.GetString("PD_MarkElemgroup_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkElemgroup_Description {
            get {
                return ResourceManager.GetString("PD_MarkElemgroup_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFace3D1_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFace3D1_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFace3D1_Description {
            get {
                return ResourceManager.GetString("PD_MarkFace3D1_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFace3D2_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFace3D2_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFace3D2_Description {
            get {
                return ResourceManager.GetString("PD_MarkFace3D2_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFace3D3_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFace3D3_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFace3D3_Description {
            get {
                return ResourceManager.GetString("PD_MarkFace3D3_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceActive3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFaceActive3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceActive3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkFaceActive3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdge3D1_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdge3D1_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdge3D1_Description {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdge3D1_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdge3D2_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdge3D2_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdge3D2_Description {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdge3D2_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdge3D3_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdge3D3_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdge3D3_Description {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdge3D3_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdgeActive3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdgeActive3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkFaceEdgeActive3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkFaceEdgeActive3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkImage_Caption {
            get {
                return ResourceManager.GetString("PD_MarkImage_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkImage_Description {
            get {
                return ResourceManager.GetString("PD_MarkImage_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkLcs3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkLcs3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkLcs3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkLcs3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkNode3D1_Caption {
            get {
                return ResourceManager.GetString("PD_MarkNode3D1_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkNode3D1_Description {
            get {
                return ResourceManager.GetString("PD_MarkNode3D1_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkNode3D2_Caption {
            get {
                return ResourceManager.GetString("PD_MarkNode3D2_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkNode3D2_Description {
            get {
                return ResourceManager.GetString("PD_MarkNode3D2_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkNode3D3_Caption {
            get {
                return ResourceManager.GetString("PD_MarkNode3D3_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkNode3D3_Description {
            get {
                return ResourceManager.GetString("PD_MarkNode3D3_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkNodeActive3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkNodeActive3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkNodeActive3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkNodeActive3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkNodes_Caption {
            get {
                return ResourceManager.GetString("PD_MarkNodes_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkNodes_Description {
            get {
                return ResourceManager.GetString("PD_MarkNodes_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkOperFace3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkOperFace3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkOperFace3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkOperFace3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkOther_Caption {
            get {
                return ResourceManager.GetString("PD_MarkOther_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkOther_Description {
            get {
                return ResourceManager.GetString("PD_MarkOther_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkPageviewBreak_Caption {
            get {
                return ResourceManager.GetString("PD_MarkPageviewBreak_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkPageviewBreak_Description {
            get {
                return ResourceManager.GetString("PD_MarkPageviewBreak_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkPageviewErrorBreak_Caption {
            get {
                return ResourceManager.GetString("PD_MarkPageviewErrorBreak_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkPageviewErrorBreak_Description {
            get {
                return ResourceManager.GetString("PD_MarkPageviewErrorBreak_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkPageviewSkipBreak_Caption {
            get {
                return ResourceManager.GetString("PD_MarkPageviewSkipBreak_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkPageviewSkipBreak_Description {
            get {
                return ResourceManager.GetString("PD_MarkPageviewSkipBreak_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkPath3D1_Caption {
            get {
                return ResourceManager.GetString("PD_MarkPath3D1_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkPath3D1_Description {
            get {
                return ResourceManager.GetString("PD_MarkPath3D1_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkPath3D2_Caption {
            get {
                return ResourceManager.GetString("PD_MarkPath3D2_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkPath3D2_Description {
            get {
                return ResourceManager.GetString("PD_MarkPath3D2_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkPath3D3_Caption {
            get {
                return ResourceManager.GetString("PD_MarkPath3D3_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkPath3D3_Description {
            get {
                return ResourceManager.GetString("PD_MarkPath3D3_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkPathActive3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkPathActive3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkPathActive3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkPathActive3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkSection3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkSection3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkSection3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkSection3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkSolid3D1_Caption {
            get {
                return ResourceManager.GetString("PD_MarkSolid3D1_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkSolid3D1_Description {
            get {
                return ResourceManager.GetString("PD_MarkSolid3D1_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkSolid3D2_Caption {
            get {
                return ResourceManager.GetString("PD_MarkSolid3D2_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkSolid3D2_Description {
            get {
                return ResourceManager.GetString("PD_MarkSolid3D2_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkSolid3D3_Caption {
            get {
                return ResourceManager.GetString("PD_MarkSolid3D3_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkSolid3D3_Description {
            get {
                return ResourceManager.GetString("PD_MarkSolid3D3_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkTextColor_Caption {
            get {
                return ResourceManager.GetString("PD_MarkTextColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkTextColor_Description {
            get {
                return ResourceManager.GetString("PD_MarkTextColor_Description", resourceCulture);
            }
        }
        
        public static string PD_MarkWorkplane3D_Caption {
            get {
                return ResourceManager.GetString("PD_MarkWorkplane3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_MarkWorkplane3D_Description {
            get {
                return ResourceManager.GetString("PD_MarkWorkplane3D_Description", resourceCulture);
            }
        }
        
        public static string PD_MassUnit_Caption {
            get {
                return ResourceManager.GetString("PD_MassUnit_Caption", resourceCulture);
            }
        }
        
        public static string PD_MassUnit_Description {
            get {
                return ResourceManager.GetString("PD_MassUnit_Description", resourceCulture);
            }
        }
        
        public static string PD_MassUnitType_Grams {
            get {
                return ResourceManager.GetString("PD_MassUnitType_Grams", resourceCulture);
            }
        }
        
        public static string PD_MassUnitType_Kilograms {
            get {
                return ResourceManager.GetString("PD_MassUnitType_Kilograms", resourceCulture);
            }
        }
        
        public static string PD_MassUnitType_Pounds {
            get {
                return ResourceManager.GetString("PD_MassUnitType_Pounds", resourceCulture);
            }
        }
        
        public static string PD_Mate_Category {
            get {
                return ResourceManager.GetString("PD_Mate_Category", resourceCulture);
            }
        }
        
        public static string PD_MatePrecision_Caption {
            get {
                return ResourceManager.GetString("PD_MatePrecision_Caption", resourceCulture);
            }
        }
        
        public static string PD_matePrecision_Caption {
            get {
                return ResourceManager.GetString("PD_matePrecision_Caption", resourceCulture);
            }
        }
        
        public static string PD_MatePrecision_Description {
            get {
                return ResourceManager.GetString("PD_MatePrecision_Description", resourceCulture);
            }
        }
        
        public static string PD_matePrecision_Description {
            get {
                return ResourceManager.GetString("PD_matePrecision_Description", resourceCulture);
            }
        }
        
        public static string PD_MateRegenerationSolverType_Caption {
            get {
                return ResourceManager.GetString("PD_MateRegenerationSolverType_Caption", resourceCulture);
            }
        }
        
        public static string PD_MateRegenerationSolverType_Description {
            get {
                return ResourceManager.GetString("PD_MateRegenerationSolverType_Description", resourceCulture);
            }
        }
        
        public static string PD_mateRegenerationStepsAllowed_Caption {
            get {
                return ResourceManager.GetString("PD_mateRegenerationStepsAllowed_Caption", resourceCulture);
            }
        }
        
        public static string PD_mateRegenerationStepsAllowed_Description {
            get {
                return ResourceManager.GetString("PD_mateRegenerationStepsAllowed_Description", resourceCulture);
            }
        }
        
        public static string PD_MaterialNameParameter_Caption {
            get {
                return ResourceManager.GetString("PD_MaterialNameParameter_Caption", resourceCulture);
            }
        }
        
        public static string PD_MaterialNameParameter_Description {
            get {
                return ResourceManager.GetString("PD_MaterialNameParameter_Description", resourceCulture);
            }
        }
        
        public static string PD_MateTime_Caption {
            get {
                return ResourceManager.GetString("PD_MateTime_Caption", resourceCulture);
            }
        }
        
        public static string PD_MateTime_Description {
            get {
                return ResourceManager.GetString("PD_MateTime_Description", resourceCulture);
            }
        }
        
        public static string PD_Max_Caption {
            get {
                return ResourceManager.GetString("PD_Max_Caption", resourceCulture);
            }
        }
        
        public static string PD_Max_Description {
            get {
                return ResourceManager.GetString("PD_Max_Description", resourceCulture);
            }
        }
        
        public static string PD_MaxMRU_Caption {
            get {
                return ResourceManager.GetString("PD_MaxMRU_Caption", resourceCulture);
            }
        }
        
        public static string PD_MaxMRU_Description {
            get {
                return ResourceManager.GetString("PD_MaxMRU_Description", resourceCulture);
            }
        }
        
        public static string PD_MaxPickObjectCount_Caption {
            get {
                return ResourceManager.GetString("PD_MaxPickObjectCount_Caption", resourceCulture);
            }
        }
        
        public static string PD_MaxPickObjectCount_Description {
            get {
                return ResourceManager.GetString("PD_MaxPickObjectCount_Description", resourceCulture);
            }
        }
        
        public static string PD_MaxSizeForSelect_Caption {
            get {
                return ResourceManager.GetString("PD_MaxSizeForSelect_Caption", resourceCulture);
            }
        }
        
        public static string PD_MaxSizeForSelect_Description {
            get {
                return ResourceManager.GetString("PD_MaxSizeForSelect_Description", resourceCulture);
            }
        }
        
        public static string PD_Measure_Caption {
            get {
                return ResourceManager.GetString("PD_Measure_Caption", resourceCulture);
            }
        }
        
        public static string PD_Measure_Category {
            get {
                return ResourceManager.GetString("PD_Measure_Category", resourceCulture);
            }
        }
        
        public static string PD_Measure_Description {
            get {
                return ResourceManager.GetString("PD_Measure_Description", resourceCulture);
            }
        }
        
        public static string PD_MeasureArrowScale_Caption {
            get {
                return ResourceManager.GetString("PD_MeasureArrowScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_MeasureArrowScale_Description {
            get {
                return ResourceManager.GetString("PD_MeasureArrowScale_Description", resourceCulture);
            }
        }
        
        public static string PD_MeasureLabel_Caption {
            get {
                return ResourceManager.GetString("PD_MeasureLabel_Caption", resourceCulture);
            }
        }
        
        public static string PD_MeasureLabel_Description {
            get {
                return ResourceManager.GetString("PD_MeasureLabel_Description", resourceCulture);
            }
        }
        
        public static string PD_MenuCommandsAndMenusWithoutTeam {
            get {
                return ResourceManager.GetString("PD_MenuCommandsAndMenusWithoutTeam", resourceCulture);
            }
        }
        
        public static string PD_Metalware_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Metalware_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Metalware_Item_Description {
            get {
                return ResourceManager.GetString("PD_Metalware_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_MetalwareBeamViewType_Mesh {
            get {
                return ResourceManager.GetString("PD_MetalwareBeamViewType_Mesh", resourceCulture);
            }
        }
        
        public static string PD_MetalwareBeamViewType_Solid {
            get {
                return ResourceManager.GetString("PD_MetalwareBeamViewType_Solid", resourceCulture);
            }
        }
        
        public static string PD_MetalwareBeamViewType_Wire {
            get {
                return ResourceManager.GetString("PD_MetalwareBeamViewType_Wire", resourceCulture);
            }
        }
        
        public static string PD_MetalwareNaming_Category {
            get {
                return ResourceManager.GetString("PD_MetalwareNaming_Category", resourceCulture);
            }
        }
        
        public static string PD_Middle_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Middle_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Middle_Item_Description {
            get {
                return ResourceManager.GetString("PD_Middle_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_MiddleOperandColor_Caption {
            get {
                return ResourceManager.GetString("PD_MiddleOperandColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_MiddleOperandColor_Description {
            get {
                return ResourceManager.GetString("PD_MiddleOperandColor_Description", resourceCulture);
            }
        }
        
        public static string PD_MinBodySize_Caption {
            get {
                return ResourceManager.GetString("PD_MinBodySize_Caption", resourceCulture);
            }
        }
        
        public static string PD_MinBodySize_Description {
            get {
                return ResourceManager.GetString("PD_MinBodySize_Description", resourceCulture);
            }
        }
        
        public static string PD_Minimal_Category {
            get {
                return ResourceManager.GetString("PD_Minimal_Category", resourceCulture);
            }
        }
        
        public static string PD_MinimalVisibleDiameter_Caption {
            get {
                return ResourceManager.GetString("PD_MinimalVisibleDiameter_Caption", resourceCulture);
            }
        }
        
        public static string PD_MinimalVisibleDiameter_Description {
            get {
                return ResourceManager.GetString("PD_MinimalVisibleDiameter_Description", resourceCulture);
            }
        }
        
        public static string PD_MinimumDigits_Caption {
            get {
                return ResourceManager.GetString("PD_MinimumDigits_Caption", resourceCulture);
            }
        }
        
        public static string PD_MinimumDigits_Description {
            get {
                return ResourceManager.GetString("PD_MinimumDigits_Description", resourceCulture);
            }
        }
        
        public static string PD_MinSizeForUnite_Caption {
            get {
                return ResourceManager.GetString("PD_MinSizeForUnite_Caption", resourceCulture);
            }
        }
        
        public static string PD_MinSizeForUnite_Description {
            get {
                return ResourceManager.GetString("PD_MinSizeForUnite_Description", resourceCulture);
            }
        }
        
        public static string PD_ModelUnit_Caption {
            get {
                return ResourceManager.GetString("PD_ModelUnit_Caption", resourceCulture);
            }
        }
        
        public static string PD_ModelUnit_Description {
            get {
                return ResourceManager.GetString("PD_ModelUnit_Description", resourceCulture);
            }
        }
        
        public static string PD_ModelUserScale_Caption {
            get {
                return ResourceManager.GetString("PD_ModelUserScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_ModelUserScale_Description {
            get {
                return ResourceManager.GetString("PD_ModelUserScale_Description", resourceCulture);
            }
        }
        
        public static string PD_MomentInertiaLCS_Caption {
            get {
                return ResourceManager.GetString("PD_MomentInertiaLCS_Caption", resourceCulture);
            }
        }
        
        public static string PD_MomentInertiaLCS_Description {
            get {
                return ResourceManager.GetString("PD_MomentInertiaLCS_Description", resourceCulture);
            }
        }
        
        public static string PD_MSAA_Caption {
            get {
                return ResourceManager.GetString("PD_MSAA_Caption", resourceCulture);
            }
        }
        
        public static string PD_MSAA_Description {
            get {
                return ResourceManager.GetString("PD_MSAA_Description", resourceCulture);
            }
        }
        
        public static string PD_Name_Caption {
            get {
                return ResourceManager.GetString("PD_Name_Caption", resourceCulture);
            }
        }
        
        public static string PD_name_Caption {
            get {
                return ResourceManager.GetString("PD_name_Caption", resourceCulture);
            }
        }
        
        public static string PD_Name_Description {
            get {
                return ResourceManager.GetString("PD_Name_Description", resourceCulture);
            }
        }
        
        public static string PD_name_Description {
            get {
                return ResourceManager.GetString("PD_name_Description", resourceCulture);
            }
        }
        
        public static string PD_NamingRules_Item_Caption {
            get {
                return ResourceManager.GetString("PD_NamingRules_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_NamingRules_Item_Description {
            get {
                return ResourceManager.GetString("PD_NamingRules_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_NamingRules_PageFormatCat {
            get {
                return ResourceManager.GetString("PD_NamingRules_PageFormatCat", resourceCulture);
            }
        }
        
        public static string PD_NeverIncludeInPS_Caption {
            get {
                return ResourceManager.GetString("PD_NeverIncludeInPS_Caption", resourceCulture);
            }
        }
        
        public static string PD_NeverIncludeInPS_Description {
            get {
                return ResourceManager.GetString("PD_NeverIncludeInPS_Description", resourceCulture);
            }
        }
        
        public static string PD_NewContextMenuEnable_Caption {
            get {
                return ResourceManager.GetString("PD_NewContextMenuEnable_Caption", resourceCulture);
            }
        }
        
        public static string PD_NewContextMenuEnable_Description {
            get {
                return ResourceManager.GetString("PD_NewContextMenuEnable_Description", resourceCulture);
            }
        }
        
        public static string PD_Node3DDrawStyle_Caption {
            get {
                return ResourceManager.GetString("PD_Node3DDrawStyle_Caption", resourceCulture);
            }
        }
        
        public static string PD_Node3DDrawStyle_Description {
            get {
                return ResourceManager.GetString("PD_Node3DDrawStyle_Description", resourceCulture);
            }
        }
        
        public static string PD_Node3DSize_Caption {
            get {
                return ResourceManager.GetString("PD_Node3DSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Node3DSize_Description {
            get {
                return ResourceManager.GetString("PD_Node3DSize_Description", resourceCulture);
            }
        }
        
        public static string PD_NodeColor_Caption {
            get {
                return ResourceManager.GetString("PD_NodeColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_NodeColor_Description {
            get {
                return ResourceManager.GetString("PD_NodeColor_Description", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Circle {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Circle", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Cross {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Cross", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Cube {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Cube", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Plus {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Plus", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Square {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Square", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Star {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Star", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Tetrahedron {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Tetrahedron", resourceCulture);
            }
        }
        
        public static string PD_NodeDrawStyle_Triangle {
            get {
                return ResourceManager.GetString("PD_NodeDrawStyle_Triangle", resourceCulture);
            }
        }
        
        public static string PD_NodeJoinDis_Caption {
            get {
                return ResourceManager.GetString("PD_NodeJoinDis_Caption", resourceCulture);
            }
        }
        
        public static string PD_NodeJoinDis_Description {
            get {
                return ResourceManager.GetString("PD_NodeJoinDis_Description", resourceCulture);
            }
        }
        
        public static string PD_Nodes_Caption {
            get {
                return ResourceManager.GetString("PD_Nodes_Caption", resourceCulture);
            }
        }
        
        public static string PD_Nodes_Description {
            get {
                return ResourceManager.GetString("PD_Nodes_Description", resourceCulture);
            }
        }
        
        public static string PD_NodeSize_Caption {
            get {
                return ResourceManager.GetString("PD_NodeSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_NodeSize_Description {
            get {
                return ResourceManager.GetString("PD_NodeSize_Description", resourceCulture);
            }
        }
        
        public static string PD_NodeTransparent_Caption {
            get {
                return ResourceManager.GetString("PD_NodeTransparent_Caption", resourceCulture);
            }
        }
        
        public static string PD_NodeTransparent_Description {
            get {
                return ResourceManager.GetString("PD_NodeTransparent_Description", resourceCulture);
            }
        }
        
        public static string PD_NonSectionConditions_Item_Caption {
            get {
                return ResourceManager.GetString("PD_NonSectionConditions_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_NonSectionConditions_Item_Description {
            get {
                return ResourceManager.GetString("PD_NonSectionConditions_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_AxisX {
            get {
                return ResourceManager.GetString("PD_NonSectionType_AxisX", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_AxisY {
            get {
                return ResourceManager.GetString("PD_NonSectionType_AxisY", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_AxisZ {
            get {
                return ResourceManager.GetString("PD_NonSectionType_AxisZ", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_Never {
            get {
                return ResourceManager.GetString("PD_NonSectionType_Never", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_Origin {
            get {
                return ResourceManager.GetString("PD_NonSectionType_Origin", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_PlaneXY {
            get {
                return ResourceManager.GetString("PD_NonSectionType_PlaneXY", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_PlaneXYParallel {
            get {
                return ResourceManager.GetString("PD_NonSectionType_PlaneXYParallel", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_PlaneYZ {
            get {
                return ResourceManager.GetString("PD_NonSectionType_PlaneYZ", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_PlaneYZParallel {
            get {
                return ResourceManager.GetString("PD_NonSectionType_PlaneYZParallel", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_PlaneZX {
            get {
                return ResourceManager.GetString("PD_NonSectionType_PlaneZX", resourceCulture);
            }
        }
        
        public static string PD_NonSectionType_PlaneZXParallel {
            get {
                return ResourceManager.GetString("PD_NonSectionType_PlaneZXParallel", resourceCulture);
            }
        }
        
        public static string PD_NormalPageFormat_Caption {
            get {
                return ResourceManager.GetString("PD_NormalPageFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_NormalPageFormat_Description {
            get {
                return ResourceManager.GetString("PD_NormalPageFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_NotMoreThanThreePixels {
            get {
                return ResourceManager.GetString("PD_NotMoreThanThreePixels", resourceCulture);
            }
        }
        
        public static string PD_NotVisible {
            get {
                return ResourceManager.GetString("PD_NotVisible", resourceCulture);
            }
        }
        
        public static string PD_NULL_String {
            get {
                return ResourceManager.GetString("PD_NULL_String", resourceCulture);
            }
        }
        
        public static string PD_NULL_string {
            get {
                return ResourceManager.GetString("PD_NULL_string", resourceCulture);
            }
        }
        
        public static string PD_ObjectCreate_Caption {
            get {
                return ResourceManager.GetString("PD_ObjectCreate_Caption", resourceCulture);
            }
        }
        
        public static string PD_ObjectCreate_Description {
            get {
                return ResourceManager.GetString("PD_ObjectCreate_Description", resourceCulture);
            }
        }
        
        public static string PD_ObjectCreateAction_Continue {
            get {
                return ResourceManager.GetString("PD_ObjectCreateAction_Continue", resourceCulture);
            }
        }
        
        public static string PD_ObjectCreateAction_ExitCommand {
            get {
                return ResourceManager.GetString("PD_ObjectCreateAction_ExitCommand", resourceCulture);
            }
        }
        
        public static string PD_ObjectCreateAction_SelectObject {
            get {
                return ResourceManager.GetString("PD_ObjectCreateAction_SelectObject", resourceCulture);
            }
        }
        
        public static string PD_ObjectName_Caption {
            get {
                return ResourceManager.GetString("PD_ObjectName_Caption", resourceCulture);
            }
        }
        
        public static string PD_ObjectName_Description {
            get {
                return ResourceManager.GetString("PD_ObjectName_Description", resourceCulture);
            }
        }
        
        public static string PD_Offset_Category {
            get {
                return ResourceManager.GetString("PD_Offset_Category", resourceCulture);
            }
        }
        
        public static string PD_Offset_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Offset_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Offset_Item_Description {
            get {
                return ResourceManager.GetString("PD_Offset_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_OffsetPoint_Caption {
            get {
                return ResourceManager.GetString("PD_OffsetPoint_Caption", resourceCulture);
            }
        }
        
        public static string PD_OffsetPoint_Description {
            get {
                return ResourceManager.GetString("PD_OffsetPoint_Description", resourceCulture);
            }
        }
        
        public static string PD_OffsetX_Caption {
            get {
                return ResourceManager.GetString("PD_OffsetX_Caption", resourceCulture);
            }
        }
        
        public static string PD_OffsetX_Description {
            get {
                return ResourceManager.GetString("PD_OffsetX_Description", resourceCulture);
            }
        }
        
        public static string PD_OffsetY_Caption {
            get {
                return ResourceManager.GetString("PD_OffsetY_Caption", resourceCulture);
            }
        }
        
        public static string PD_OffsetY_Description {
            get {
                return ResourceManager.GetString("PD_OffsetY_Description", resourceCulture);
            }
        }
        
        public static string PD_On_Caption {
            get {
                return ResourceManager.GetString("PD_On_Caption", resourceCulture);
            }
        }
        
        public static string PD_On_Description {
            get {
                return ResourceManager.GetString("PD_On_Description", resourceCulture);
            }
        }
        
        public static string PD_OneColor_Caption {
            get {
                return ResourceManager.GetString("PD_OneColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_OneColor_Category {
            get {
                return ResourceManager.GetString("PD_OneColor_Category", resourceCulture);
            }
        }
        
        public static string PD_OneColor_Description {
            get {
                return ResourceManager.GetString("PD_OneColor_Description", resourceCulture);
            }
        }
        
        public static string PD_OneColor_Item_Caption {
            get {
                return ResourceManager.GetString("PD_OneColor_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_OnePixel {
            get {
                return ResourceManager.GetString("PD_OnePixel", resourceCulture);
            }
        }
        
        public static string PD_Open3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Open3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Open3D_Item_Description {
            get {
                return ResourceManager.GetString("PD_Open3D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Options2D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Options2D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Options3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Options3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_OrientationCoordinates_Caption {
            get {
                return ResourceManager.GetString("PD_OrientationCoordinates_Caption", resourceCulture);
            }
        }
        
        public static string PD_OrientationCoordinates_Description {
            get {
                return ResourceManager.GetString("PD_OrientationCoordinates_Description", resourceCulture);
            }
        }
        
        public static string PD_OrientationCoordinatesType_ANSI {
            get {
                return ResourceManager.GetString("PD_OrientationCoordinatesType_ANSI", resourceCulture);
            }
        }
        
        public static string PD_OrientationCoordinatesType_ISO {
            get {
                return ResourceManager.GetString("PD_OrientationCoordinatesType_ISO", resourceCulture);
            }
        }
        
        public static string PD_Origin_Category {
            get {
                return ResourceManager.GetString("PD_Origin_Category", resourceCulture);
            }
        }
        
        public static string PD_Origin_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Origin_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Origin_Item_Description {
            get {
                return ResourceManager.GetString("PD_Origin_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_OrthogonalLine_Item_Caption {
            get {
                return ResourceManager.GetString("PD_OrthogonalLine_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_OrthogonalLine_Item_Description {
            get {
                return ResourceManager.GetString("PD_OrthogonalLine_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_OrthogonalPoint_Item_Caption {
            get {
                return ResourceManager.GetString("PD_OrthogonalPoint_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_OrthogonalPoint_Item_Description {
            get {
                return ResourceManager.GetString("PD_OrthogonalPoint_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_PageBorder_Caption {
            get {
                return ResourceManager.GetString("PD_PageBorder_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageBorder_Description {
            get {
                return ResourceManager.GetString("PD_PageBorder_Description", resourceCulture);
            }
        }
        
        public static string PD_PageColors_Color_Caption {
            get {
                return ResourceManager.GetString("PD_PageColors_Color_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageColors_Color_Description {
            get {
                return ResourceManager.GetString("PD_PageColors_Color_Description", resourceCulture);
            }
        }
        
        public static string PD_PageColors_Item_Caption {
            get {
                return ResourceManager.GetString("PD_PageColors_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageColors_Item_Description {
            get {
                return ResourceManager.GetString("PD_PageColors_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_PageFragments_Item_Caption {
            get {
                return ResourceManager.GetString("PD_PageFragments_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageOrder_Category {
            get {
                return ResourceManager.GetString("PD_PageOrder_Category", resourceCulture);
            }
        }
        
        public static string PD_PageOrderUsed_Caption {
            get {
                return ResourceManager.GetString("PD_PageOrderUsed_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageOrderUsed_Description {
            get {
                return ResourceManager.GetString("PD_PageOrderUsed_Description", resourceCulture);
            }
        }
        
        public static string PD_PageSize_Category {
            get {
                return ResourceManager.GetString("PD_PageSize_Category", resourceCulture);
            }
        }
        
        public static string PD_PageviewBorder_Caption {
            get {
                return ResourceManager.GetString("PD_PageviewBorder_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageviewBorder_Description {
            get {
                return ResourceManager.GetString("PD_PageviewBorder_Description", resourceCulture);
            }
        }
        
        public static string PD_PageviewBreaksLayout_Caption {
            get {
                return ResourceManager.GetString("PD_PageviewBreaksLayout_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageviewBreaksLayout_Description {
            get {
                return ResourceManager.GetString("PD_PageviewBreaksLayout_Description", resourceCulture);
            }
        }
        
        public static string PD_PageviewBreaksOrigin_Caption {
            get {
                return ResourceManager.GetString("PD_PageviewBreaksOrigin_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageviewBreaksOrigin_Description {
            get {
                return ResourceManager.GetString("PD_PageviewBreaksOrigin_Description", resourceCulture);
            }
        }
        
        public static string PD_PageviewErrorBreak_Caption {
            get {
                return ResourceManager.GetString("PD_PageviewErrorBreak_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageviewErrorBreak_Description {
            get {
                return ResourceManager.GetString("PD_PageviewErrorBreak_Description", resourceCulture);
            }
        }
        
        public static string PD_PageViewOnLbtnDblClk_Caption {
            get {
                return ResourceManager.GetString("PD_PageViewOnLbtnDblClk_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageViewOnLbtnDblClk_Description {
            get {
                return ResourceManager.GetString("PD_PageViewOnLbtnDblClk_Description", resourceCulture);
            }
        }
        
        public static string PD_PageViewOnLbtnDblClkAction_Edit {
            get {
                return ResourceManager.GetString("PD_PageViewOnLbtnDblClkAction_Edit", resourceCulture);
            }
        }
        
        public static string PD_PageViewOnLbtnDblClkAction_Open {
            get {
                return ResourceManager.GetString("PD_PageViewOnLbtnDblClkAction_Open", resourceCulture);
            }
        }
        
        public static string PD_PageViewOnLbtnDblClkAction_OpenInNewWnd {
            get {
                return ResourceManager.GetString("PD_PageViewOnLbtnDblClkAction_OpenInNewWnd", resourceCulture);
            }
        }
        
        public static string PD_PageviewSkipBreak_Caption {
            get {
                return ResourceManager.GetString("PD_PageviewSkipBreak_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageviewSkipBreak_Description {
            get {
                return ResourceManager.GetString("PD_PageviewSkipBreak_Description", resourceCulture);
            }
        }
        
        public static string PD_PageZones_Color_Caption {
            get {
                return ResourceManager.GetString("PD_PageZones_Color_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageZones_Color_Description {
            get {
                return ResourceManager.GetString("PD_PageZones_Color_Description", resourceCulture);
            }
        }
        
        public static string PD_PageZones_Visible_Caption {
            get {
                return ResourceManager.GetString("PD_PageZones_Visible_Caption", resourceCulture);
            }
        }
        
        public static string PD_PageZones_Visible_Description {
            get {
                return ResourceManager.GetString("PD_PageZones_Visible_Description", resourceCulture);
            }
        }
        
        public static string PD_PageZonesMode_AllPages {
            get {
                return ResourceManager.GetString("PD_PageZonesMode_AllPages", resourceCulture);
            }
        }
        
        public static string PD_PageZonesMode_None {
            get {
                return ResourceManager.GetString("PD_PageZonesMode_None", resourceCulture);
            }
        }
        
        public static string PD_PageZonesMode_OnePage {
            get {
                return ResourceManager.GetString("PD_PageZonesMode_OnePage", resourceCulture);
            }
        }
        
        public static string PD_PageZonesOffsetPoint_BottomLeft {
            get {
                return ResourceManager.GetString("PD_PageZonesOffsetPoint_BottomLeft", resourceCulture);
            }
        }
        
        public static string PD_PageZonesOffsetPoint_BottomRight {
            get {
                return ResourceManager.GetString("PD_PageZonesOffsetPoint_BottomRight", resourceCulture);
            }
        }
        
        public static string PD_Paper_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Paper_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Paper_Item_Description {
            get {
                return ResourceManager.GetString("PD_Paper_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Paper_Scale_Caption {
            get {
                return ResourceManager.GetString("PD_Paper_Scale_Caption", resourceCulture);
            }
        }
        
        public static string PD_Paper_Scale_Description {
            get {
                return ResourceManager.GetString("PD_Paper_Scale_Description", resourceCulture);
            }
        }
        
        public static string PD_ParallelLine_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ParallelLine_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ParallelLine_Item_Description {
            get {
                return ResourceManager.GetString("PD_ParallelLine_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ParametersAfterCreating_Caption {
            get {
                return ResourceManager.GetString("PD_ParametersAfterCreating_Caption", resourceCulture);
            }
        }
        
        public static string PD_ParametersAfterCreating_Description {
            get {
                return ResourceManager.GetString("PD_ParametersAfterCreating_Description", resourceCulture);
            }
        }
        
        public static string PD_ParasolidSMP_Caption {
            get {
                return ResourceManager.GetString("PD_ParasolidSMP_Caption", resourceCulture);
            }
        }
        
        public static string PD_ParasolidSMP_Description {
            get {
                return ResourceManager.GetString("PD_ParasolidSMP_Description", resourceCulture);
            }
        }
        
        public static string PD_Path3DThickness_Caption {
            get {
                return ResourceManager.GetString("PD_Path3DThickness_Caption", resourceCulture);
            }
        }
        
        public static string PD_Path3DThickness_Description {
            get {
                return ResourceManager.GetString("PD_Path3DThickness_Description", resourceCulture);
            }
        }
        
        public static string PD_Path3DWireDrawMode_Caption {
            get {
                return ResourceManager.GetString("PD_Path3DWireDrawMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_Path3DWireDrawMode_Description {
            get {
                return ResourceManager.GetString("PD_Path3DWireDrawMode_Description", resourceCulture);
            }
        }
        
        public static string PD_Performance_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Performance_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Performance3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Performance3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Performance3D_Item_Description {
            get {
                return ResourceManager.GetString("PD_Performance3D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Performance3DSave_Category {
            get {
                return ResourceManager.GetString("PD_Performance3DSave_Category", resourceCulture);
            }
        }
        
        public static string PD_Performance3DStep_Caption {
            get {
                return ResourceManager.GetString("PD_Performance3DStep_Caption", resourceCulture);
            }
        }
        
        public static string PD_Performance3DStep_Description {
            get {
                return ResourceManager.GetString("PD_Performance3DStep_Description", resourceCulture);
            }
        }
        
        public static string PD_Picture_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Picture_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_PlusMinusCode_Caption {
            get {
                return ResourceManager.GetString("PD_PlusMinusCode_Caption", resourceCulture);
            }
        }
        
        public static string PD_PlusMinusCode_Description {
            get {
                return ResourceManager.GetString("PD_PlusMinusCode_Description", resourceCulture);
            }
        }
        
        public static string PD_PointControlSize_Caption {
            get {
                return ResourceManager.GetString("PD_PointControlSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_PointControlSize_Description {
            get {
                return ResourceManager.GetString("PD_PointControlSize_Description", resourceCulture);
            }
        }
        
        public static string PD_PointSize_Caption {
            get {
                return ResourceManager.GetString("PD_PointSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_PointSize_Description {
            get {
                return ResourceManager.GetString("PD_PointSize_Description", resourceCulture);
            }
        }
        
        public static string PD_PointWise {
            get {
                return ResourceManager.GetString("PD_PointWise", resourceCulture);
            }
        }
        
        public static string PD_Precision_Caption {
            get {
                return ResourceManager.GetString("PD_Precision_Caption", resourceCulture);
            }
        }
        
        public static string PD_Precision_Description {
            get {
                return ResourceManager.GetString("PD_Precision_Description", resourceCulture);
            }
        }
        
        public static string PD_PreCreateWindow_Category {
            get {
                return ResourceManager.GetString("PD_PreCreateWindow_Category", resourceCulture);
            }
        }
        
        public static string PD_PrevieFormatType_BMF {
            get {
                return ResourceManager.GetString("PD_PrevieFormatType_BMF", resourceCulture);
            }
        }
        
        public static string PD_PrevieFormatType_BMP2D {
            get {
                return ResourceManager.GetString("PD_PrevieFormatType_BMP2D", resourceCulture);
            }
        }
        
        public static string PD_PrevieFormatType_BMP3D {
            get {
                return ResourceManager.GetString("PD_PrevieFormatType_BMP3D", resourceCulture);
            }
        }
        
        public static string PD_PreviewFormat_Caption {
            get {
                return ResourceManager.GetString("PD_PreviewFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_PreviewFormat_Description {
            get {
                return ResourceManager.GetString("PD_PreviewFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_PreviewHeight_Caption {
            get {
                return ResourceManager.GetString("PD_PreviewHeight_Caption", resourceCulture);
            }
        }
        
        public static string PD_PreviewHeight_Description {
            get {
                return ResourceManager.GetString("PD_PreviewHeight_Description", resourceCulture);
            }
        }
        
        public static string PD_PreviewSaveType_Auto {
            get {
                return ResourceManager.GetString("PD_PreviewSaveType_Auto", resourceCulture);
            }
        }
        
        public static string PD_PreviewSaveType_Manual {
            get {
                return ResourceManager.GetString("PD_PreviewSaveType_Manual", resourceCulture);
            }
        }
        
        public static string PD_PreviewSaveType_None {
            get {
                return ResourceManager.GetString("PD_PreviewSaveType_None", resourceCulture);
            }
        }
        
        public static string PD_PreviewSize_Caption {
            get {
                return ResourceManager.GetString("PD_PreviewSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_PreviewSize_Description {
            get {
                return ResourceManager.GetString("PD_PreviewSize_Description", resourceCulture);
            }
        }
        
        public static string PD_PreviewType_Caption {
            get {
                return ResourceManager.GetString("PD_PreviewType_Caption", resourceCulture);
            }
        }
        
        public static string PD_PreviewType_Description {
            get {
                return ResourceManager.GetString("PD_PreviewType_Description", resourceCulture);
            }
        }
        
        public static string PD_PreviewWidth_Caption {
            get {
                return ResourceManager.GetString("PD_PreviewWidth_Caption", resourceCulture);
            }
        }
        
        public static string PD_PreviewWidth_Description {
            get {
                return ResourceManager.GetString("PD_PreviewWidth_Description", resourceCulture);
            }
        }
        
        public static string PD_Print_Group {
            get {
                return ResourceManager.GetString("PD_Print_Group", resourceCulture);
            }
        }
        
        public static string PD_PrintPreviewTimeout_Caption {
            get {
                return ResourceManager.GetString("PD_PrintPreviewTimeout_Caption", resourceCulture);
            }
        }
        
        public static string PD_PrintPreviewTimeout_Description {
            get {
                return ResourceManager.GetString("PD_PrintPreviewTimeout_Description", resourceCulture);
            }
        }
        
        public static string PD_Priority_Caption {
            get {
                return ResourceManager.GetString("PD_Priority_Caption", resourceCulture);
            }
        }
        
        public static string PD_Priority_Description {
            get {
                return ResourceManager.GetString("PD_Priority_Description", resourceCulture);
            }
        }
        
        public static string PD_Projection_Category {
            get {
                return ResourceManager.GetString("PD_Projection_Category", resourceCulture);
            }
        }
        
        public static string PD_ProjectionAspectLineOffset_Caption {
            get {
                return ResourceManager.GetString("PD_ProjectionAspectLineOffset_Caption", resourceCulture);
            }
        }
        
        public static string PD_ProjectionAspectLineOffset_Description {
            get {
                return ResourceManager.GetString("PD_ProjectionAspectLineOffset_Description", resourceCulture);
            }
        }
        
        public static string PD_ProjectionImageMaxSize_Caption {
            get {
                return ResourceManager.GetString("PD_ProjectionImageMaxSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_ProjectionImageMaxSize_Description {
            get {
                return ResourceManager.GetString("PD_ProjectionImageMaxSize_Description", resourceCulture);
            }
        }
        
        public static string PD_ProjectionPoint_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ProjectionPoint_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ProjectionPoint_Item_Description {
            get {
                return ResourceManager.GetString("PD_ProjectionPoint_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Projections_Category {
            get {
                return ResourceManager.GetString("PD_Projections_Category", resourceCulture);
            }
        }
        
        public static string PD_ProjectionStandart_Caption {
            get {
                return ResourceManager.GetString("PD_ProjectionStandart_Caption", resourceCulture);
            }
        }
        
        public static string PD_ProjectionStandart_Description {
            get {
                return ResourceManager.GetString("PD_ProjectionStandart_Description", resourceCulture);
            }
        }
        
        public static string PD_ProjectionVisible_Caption {
            get {
                return ResourceManager.GetString("PD_ProjectionVisible_Caption", resourceCulture);
            }
        }
        
        public static string PD_ProjectionVisible_Description {
            get {
                return ResourceManager.GetString("PD_ProjectionVisible_Description", resourceCulture);
            }
        }
        
        public static string PD_Prototype_Filter {
            get {
                return ResourceManager.GetString("PD_Prototype_Filter", resourceCulture);
            }
        }
        
        public static string PD_Prototype_FilterST {
            get {
                return ResourceManager.GetString("PD_Prototype_FilterST", resourceCulture);
            }
        }
        
        public static string PD_Prototype_Title {
            get {
                return ResourceManager.GetString("PD_Prototype_Title", resourceCulture);
            }
        }
        
        public static string PD_PSReportTemplatesFolder_Caption {
            get {
                return ResourceManager.GetString("PD_PSReportTemplatesFolder_Caption", resourceCulture);
            }
        }
        
        public static string PD_PSReportTemplatesFolder_Description {
            get {
                return ResourceManager.GetString("PD_PSReportTemplatesFolder_Description", resourceCulture);
            }
        }
        
        public static string PD_PSSchemeFolder_Caption {
            get {
                return ResourceManager.GetString("PD_PSSchemeFolder_Caption", resourceCulture);
            }
        }
        
        public static string PD_PSSchemeFolder_Description {
            get {
                return ResourceManager.GetString("PD_PSSchemeFolder_Description", resourceCulture);
            }
        }
        
        public static string PD_Purpose_Caption {
            get {
                return ResourceManager.GetString("PD_Purpose_Caption", resourceCulture);
            }
        }
        
        public static string PD_Purpose_Description {
            get {
                return ResourceManager.GetString("PD_Purpose_Description", resourceCulture);
            }
        }
        
        public static string PD_PutFragmentToPriority_Caption {
            get {
                return ResourceManager.GetString("PD_PutFragmentToPriority_Caption", resourceCulture);
            }
        }
        
        public static string PD_PutFragmentToPriority_Description {
            get {
                return ResourceManager.GetString("PD_PutFragmentToPriority_Description", resourceCulture);
            }
        }
        
        public static string PD_Qual_Caption {
            get {
                return ResourceManager.GetString("PD_Qual_Caption", resourceCulture);
            }
        }
        
        public static string PD_Qual_Description {
            get {
                return ResourceManager.GetString("PD_Qual_Description", resourceCulture);
            }
        }
        
        public static string PD_QualityManagement_Item_Caption {
            get {
                return ResourceManager.GetString("PD_QualityManagement_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_QualityManagementDefaultScript_Filter {
            get {
                return ResourceManager.GetString("PD_QualityManagementDefaultScript_Filter", resourceCulture);
            }
        }
        
        public static string PD_QualityManagementDefaultScript_Title {
            get {
                return ResourceManager.GetString("PD_QualityManagementDefaultScript_Title", resourceCulture);
            }
        }
        
        public static string PD_ReadOnlyMode_Caption {
            get {
                return ResourceManager.GetString("PD_ReadOnlyMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_ReadOnlyMode_Description {
            get {
                return ResourceManager.GetString("PD_ReadOnlyMode_Description", resourceCulture);
            }
        }
        
        public static string PD_RectangleBlur_Caption {
            get {
                return ResourceManager.GetString("PD_RectangleBlur_Caption", resourceCulture);
            }
        }
        
        public static string PD_RectangleBlur_Description {
            get {
                return ResourceManager.GetString("PD_RectangleBlur_Description", resourceCulture);
            }
        }
        
        public static string PD_RectangleHeightOffset_Caption {
            get {
                return ResourceManager.GetString("PD_RectangleHeightOffset_Caption", resourceCulture);
            }
        }
        
        public static string PD_RectangleHeightOffset_Description {
            get {
                return ResourceManager.GetString("PD_RectangleHeightOffset_Description", resourceCulture);
            }
        }
        
        public static string PD_RectangleIn3D_Group {
            get {
                return ResourceManager.GetString("PD_RectangleIn3D_Group", resourceCulture);
            }
        }
        
        public static string PD_RectangleRounding_Caption {
            get {
                return ResourceManager.GetString("PD_RectangleRounding_Caption", resourceCulture);
            }
        }
        
        public static string PD_RectangleRounding_Description {
            get {
                return ResourceManager.GetString("PD_RectangleRounding_Description", resourceCulture);
            }
        }
        
        public static string PD_Regen3DAfterModelDialog_Caption {
            get {
                return ResourceManager.GetString("PD_Regen3DAfterModelDialog_Caption", resourceCulture);
            }
        }
        
        public static string PD_Regen3DAfterModelDialog_Description {
            get {
                return ResourceManager.GetString("PD_Regen3DAfterModelDialog_Description", resourceCulture);
            }
        }
        
        public static string PD_RegenMode_Caption {
            get {
                return ResourceManager.GetString("PD_RegenMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_RegenMode_Description {
            get {
                return ResourceManager.GetString("PD_RegenMode_Description", resourceCulture);
            }
        }
        
        public static string PD_Relation_Caption {
            get {
                return ResourceManager.GetString("PD_Relation_Caption", resourceCulture);
            }
        }
        
        public static string PD_Relation_Description {
            get {
                return ResourceManager.GetString("PD_Relation_Description", resourceCulture);
            }
        }
        
        public static string PD_RelationsProfile_Caption {
            get {
                return ResourceManager.GetString("PD_RelationsProfile_Caption", resourceCulture);
            }
        }
        
        public static string PD_RelationsProfile_Description {
            get {
                return ResourceManager.GetString("PD_RelationsProfile_Description", resourceCulture);
            }
        }
        
        public static string PD_RemoveHiddenLines_Caption {
            get {
                return ResourceManager.GetString("PD_RemoveHiddenLines_Caption", resourceCulture);
            }
        }
        
        public static string PD_RemoveHiddenLines_Description {
            get {
                return ResourceManager.GetString("PD_RemoveHiddenLines_Description", resourceCulture);
            }
        }
        
        public static string PD_RenderOptions_Item_Caption {
            get {
                return ResourceManager.GetString("PD_RenderOptions_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_RenderOptions_Item_Description {
            get {
                return ResourceManager.GetString("PD_RenderOptions_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_RenderOptions2D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_RenderOptions2D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_RenderOptions2D_Item_Description {
            get {
                return ResourceManager.GetString("PD_RenderOptions2D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ReportControlTreeStyle_Dots {
            get {
                return ResourceManager.GetString("PD_ReportControlTreeStyle_Dots", resourceCulture);
            }
        }
        
        public static string PD_ReportControlTreeStyle_None {
            get {
                return ResourceManager.GetString("PD_ReportControlTreeStyle_None", resourceCulture);
            }
        }
        
        public static string PD_ReportControlTreeStyle_Solid {
            get {
                return ResourceManager.GetString("PD_ReportControlTreeStyle_Solid", resourceCulture);
            }
        }
        
        public static string PD_ReverseWheel_Caption {
            get {
                return ResourceManager.GetString("PD_ReverseWheel_Caption", resourceCulture);
            }
        }
        
        public static string PD_ReverseWheel_Description {
            get {
                return ResourceManager.GetString("PD_ReverseWheel_Description", resourceCulture);
            }
        }
        
        public static string PD_RightButtonAction_Caption {
            get {
                return ResourceManager.GetString("PD_RightButtonAction_Caption", resourceCulture);
            }
        }
        
        public static string PD_RightButtonAction_Description {
            get {
                return ResourceManager.GetString("PD_RightButtonAction_Description", resourceCulture);
            }
        }
        
        public static string PD_RollSelectionTime_Caption {
            get {
                return ResourceManager.GetString("PD_RollSelectionTime_Caption", resourceCulture);
            }
        }
        
        public static string PD_RollSelectionTime_Description {
            get {
                return ResourceManager.GetString("PD_RollSelectionTime_Description", resourceCulture);
            }
        }
        
        public static string PD_Rotation3DAngle_Caption {
            get {
                return ResourceManager.GetString("PD_Rotation3DAngle_Caption", resourceCulture);
            }
        }
        
        public static string PD_Rotation3DAngle_Description {
            get {
                return ResourceManager.GetString("PD_Rotation3DAngle_Description", resourceCulture);
            }
        }
        
        public static string PD_Rotation3DSpeed_Caption {
            get {
                return ResourceManager.GetString("PD_Rotation3DSpeed_Caption", resourceCulture);
            }
        }
        
        public static string PD_Rotation3DSpeed_Description {
            get {
                return ResourceManager.GetString("PD_Rotation3DSpeed_Description", resourceCulture);
            }
        }
        
        public static string PD_RotationAngle_Caption {
            get {
                return ResourceManager.GetString("PD_RotationAngle_Caption", resourceCulture);
            }
        }
        
        public static string PD_RotationAngle_Description {
            get {
                return ResourceManager.GetString("PD_RotationAngle_Description", resourceCulture);
            }
        }
        
        public static string PD_RotationMouseButton_Caption {
            get {
                return ResourceManager.GetString("PD_RotationMouseButton_Caption", resourceCulture);
            }
        }
        
        public static string PD_RotationMouseButton_Description {
            get {
                return ResourceManager.GetString("PD_RotationMouseButton_Description", resourceCulture);
            }
        }
        
        public static string PD_RotationMouseButtonType_Left {
            get {
                return ResourceManager.GetString("PD_RotationMouseButtonType_Left", resourceCulture);
            }
        }
        
        public static string PD_RotationMouseButtonType_Middle {
            get {
                return ResourceManager.GetString("PD_RotationMouseButtonType_Middle", resourceCulture);
            }
        }
        
        public static string PD_RotationMouseButtonType_Right {
            get {
                return ResourceManager.GetString("PD_RotationMouseButtonType_Right", resourceCulture);
            }
        }
        
        public static string PD_RotationScene_Category {
            get {
                return ResourceManager.GetString("PD_RotationScene_Category", resourceCulture);
            }
        }
        
        public static string PD_RoughNodes_Item_Caption {
            get {
                return ResourceManager.GetString("PD_RoughNodes_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_RoughNodes_Item_Description {
            get {
                return ResourceManager.GetString("PD_RoughNodes_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Rounding_Caption {
            get {
                return ResourceManager.GetString("PD_Rounding_Caption", resourceCulture);
            }
        }
        
        public static string PD_RoundingPrecision_Caption {
            get {
                return ResourceManager.GetString("PD_RoundingPrecision_Caption", resourceCulture);
            }
        }
        
        public static string PD_RoundingPrecision_Description {
            get {
                return ResourceManager.GetString("PD_RoundingPrecision_Description", resourceCulture);
            }
        }
        
        public static string PD_RulerManipCurrent_Caption {
            get {
                return ResourceManager.GetString("PD_RulerManipCurrent_Caption", resourceCulture);
            }
        }
        
        public static string PD_RulerManipCurrent_Description {
            get {
                return ResourceManager.GetString("PD_RulerManipCurrent_Description", resourceCulture);
            }
        }
        
        public static string PD_RulerManipGuide_Caption {
            get {
                return ResourceManager.GetString("PD_RulerManipGuide_Caption", resourceCulture);
            }
        }
        
        public static string PD_RulerManipGuide_Description {
            get {
                return ResourceManager.GetString("PD_RulerManipGuide_Description", resourceCulture);
            }
        }
        
        public static string PD_RulerManipLabel_Caption {
            get {
                return ResourceManager.GetString("PD_RulerManipLabel_Caption", resourceCulture);
            }
        }
        
        public static string PD_RulerManipLabel_Description {
            get {
                return ResourceManager.GetString("PD_RulerManipLabel_Description", resourceCulture);
            }
        }
        
        public static string PD_RulerManipScale_Caption {
            get {
                return ResourceManager.GetString("PD_RulerManipScale_Caption", resourceCulture);
            }
        }
        
        public static string PD_RulerManipScale_Description {
            get {
                return ResourceManager.GetString("PD_RulerManipScale_Description", resourceCulture);
            }
        }
        
        public static string PD_RulerManipStart_Caption {
            get {
                return ResourceManager.GetString("PD_RulerManipStart_Caption", resourceCulture);
            }
        }
        
        public static string PD_RulerManipStart_Description {
            get {
                return ResourceManager.GetString("PD_RulerManipStart_Description", resourceCulture);
            }
        }
        
        public static string PD_SameAsBk_Caption {
            get {
                return ResourceManager.GetString("PD_SameAsBk_Caption", resourceCulture);
            }
        }
        
        public static string PD_SameAsBk_Description {
            get {
                return ResourceManager.GetString("PD_SameAsBk_Description", resourceCulture);
            }
        }
        
        public static string PD_SameColor_Caption {
            get {
                return ResourceManager.GetString("PD_SameColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_SameColor_Description {
            get {
                return ResourceManager.GetString("PD_SameColor_Description", resourceCulture);
            }
        }
        
        public static string PD_Save_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Save_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Save3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Save3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Save3D_Item_Description {
            get {
                return ResourceManager.GetString("PD_Save3D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Save3DPicture_Caption {
            get {
                return ResourceManager.GetString("PD_Save3DPicture_Caption", resourceCulture);
            }
        }
        
        public static string PD_Save3DPicture_Description {
            get {
                return ResourceManager.GetString("PD_Save3DPicture_Description", resourceCulture);
            }
        }
        
        public static string PD_SaveAfterCreating_Caption {
            get {
                return ResourceManager.GetString("PD_SaveAfterCreating_Caption", resourceCulture);
            }
        }
        
        public static string PD_SaveAfterCreating_Description {
            get {
                return ResourceManager.GetString("PD_SaveAfterCreating_Description", resourceCulture);
            }
        }
        
        public static string PD_SaveConfigurations_Caption {
            get {
                return ResourceManager.GetString("PD_SaveConfigurations_Caption", resourceCulture);
            }
        }
        
        public static string PD_SaveConfigurations_Description {
            get {
                return ResourceManager.GetString("PD_SaveConfigurations_Description", resourceCulture);
            }
        }
        
        public static string PD_SaveConfigurationsType_Always {
            get {
                return ResourceManager.GetString("PD_SaveConfigurationsType_Always", resourceCulture);
            }
        }
        
        public static string PD_SaveConfigurationsType_AskAbout {
            get {
                return ResourceManager.GetString("PD_SaveConfigurationsType_AskAbout", resourceCulture);
            }
        }
        
        public static string PD_SaveConfigurationsType_DontSave {
            get {
                return ResourceManager.GetString("PD_SaveConfigurationsType_DontSave", resourceCulture);
            }
        }
        
        public static string PD_SaveFragmentToAssemblyFolder_Caption {
            get {
                return ResourceManager.GetString("PD_SaveFragmentToAssemblyFolder_Caption", resourceCulture);
            }
        }
        
        public static string PD_SaveFragmentToAssemblyFolder_Description {
            get {
                return ResourceManager.GetString("PD_SaveFragmentToAssemblyFolder_Description", resourceCulture);
            }
        }
        
        public static string PD_SaveGeometry_Caption {
            get {
                return ResourceManager.GetString("PD_SaveGeometry_Caption", resourceCulture);
            }
        }
        
        public static string PD_SaveGeometry_Description {
            get {
                return ResourceManager.GetString("PD_SaveGeometry_Description", resourceCulture);
            }
        }
        
        public static string PD_SaveHistory_Caption {
            get {
                return ResourceManager.GetString("PD_SaveHistory_Caption", resourceCulture);
            }
        }
        
        public static string PD_SaveHistory_Description {
            get {
                return ResourceManager.GetString("PD_SaveHistory_Description", resourceCulture);
            }
        }
        
        public static string PD_SaveViewInfo_Caption {
            get {
                return ResourceManager.GetString("PD_SaveViewInfo_Caption", resourceCulture);
            }
        }
        
        public static string PD_SaveViewInfo_Description {
            get {
                return ResourceManager.GetString("PD_SaveViewInfo_Description", resourceCulture);
            }
        }
        
        public static string PD_Scale_Caption {
            get {
                return ResourceManager.GetString("PD_Scale_Caption", resourceCulture);
            }
        }
        
        public static string PD_Scale_Description {
            get {
                return ResourceManager.GetString("PD_Scale_Description", resourceCulture);
            }
        }
        
        public static string PD_ScaleFactor_Caption {
            get {
                return ResourceManager.GetString("PD_ScaleFactor_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScaleFactor_Description {
            get {
                return ResourceManager.GetString("PD_ScaleFactor_Description", resourceCulture);
            }
        }
        
        public static string PD_ScaleFactorForDashed_Caption {
            get {
                return ResourceManager.GetString("PD_ScaleFactorForDashed_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScaleFactorForDashed_Description {
            get {
                return ResourceManager.GetString("PD_ScaleFactorForDashed_Description", resourceCulture);
            }
        }
        
        public static string PD_ScalePresets_Caption {
            get {
                return ResourceManager.GetString("PD_ScalePresets_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScalePresets_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ScalePresets_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScalePresets_Item_Description {
            get {
                return ResourceManager.GetString("PD_ScalePresets_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ScalePresets_string {
            get {
                return ResourceManager.GetString("PD_ScalePresets_string", resourceCulture);
            }
        }
        
        public static string PD_Screen_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Screen_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Screen_Item_Description {
            get {
                return ResourceManager.GetString("PD_Screen_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ScreenAnglePrecision_Caption {
            get {
                return ResourceManager.GetString("PD_ScreenAnglePrecision_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScreenAnglePrecision_Description {
            get {
                return ResourceManager.GetString("PD_ScreenAnglePrecision_Description", resourceCulture);
            }
        }
        
        public static string PD_ScreenAngleUnits_Caption {
            get {
                return ResourceManager.GetString("PD_ScreenAngleUnits_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScreenAngleUnits_Description {
            get {
                return ResourceManager.GetString("PD_ScreenAngleUnits_Description", resourceCulture);
            }
        }
        
        public static string PD_ScreenLinearPrecision_Caption {
            get {
                return ResourceManager.GetString("PD_ScreenLinearPrecision_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScreenLinearPrecision_Description {
            get {
                return ResourceManager.GetString("PD_ScreenLinearPrecision_Description", resourceCulture);
            }
        }
        
        public static string PD_ScreenLinearUnits_Caption {
            get {
                return ResourceManager.GetString("PD_ScreenLinearUnits_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScreenLinearUnits_Description {
            get {
                return ResourceManager.GetString("PD_ScreenLinearUnits_Description", resourceCulture);
            }
        }
        
        public static string PD_ScreenPlaneSpeed_Caption {
            get {
                return ResourceManager.GetString("PD_ScreenPlaneSpeed_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScreenPlaneSpeed_Description {
            get {
                return ResourceManager.GetString("PD_ScreenPlaneSpeed_Description", resourceCulture);
            }
        }
        
        public static string PD_ScriptsFolder_Caption {
            get {
                return ResourceManager.GetString("PD_ScriptsFolder_Caption", resourceCulture);
            }
        }
        
        public static string PD_ScriptsFolder_Description {
            get {
                return ResourceManager.GetString("PD_ScriptsFolder_Description", resourceCulture);
            }
        }
        
        public static string PD_SearchConstructionMode_Infinite {
            get {
                return ResourceManager.GetString("PD_SearchConstructionMode_Infinite", resourceCulture);
            }
        }
        
        public static string PD_SearchConstructionMode_InLimits {
            get {
                return ResourceManager.GetString("PD_SearchConstructionMode_InLimits", resourceCulture);
            }
        }
        
        public static string PD_SectionCondition_header {
            get {
                return ResourceManager.GetString("PD_SectionCondition_header", resourceCulture);
            }
        }
        
        public static string PD_SelectColor_Caption {
            get {
                return ResourceManager.GetString("PD_SelectColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_SelectColor_Description {
            get {
                return ResourceManager.GetString("PD_SelectColor_Description", resourceCulture);
            }
        }
        
        public static string PD_SelectColor_Group {
            get {
                return ResourceManager.GetString("PD_SelectColor_Group", resourceCulture);
            }
        }
        
        public static string PD_SelectEdge_Category {
            get {
                return ResourceManager.GetString("PD_SelectEdge_Category", resourceCulture);
            }
        }
        
        public static string PD_Selection_Category {
            get {
                return ResourceManager.GetString("PD_Selection_Category", resourceCulture);
            }
        }
        
        public static string PD_SelectionElements_Caption {
            get {
                return ResourceManager.GetString("PD_SelectionElements_Caption", resourceCulture);
            }
        }
        
        public static string PD_SelectionElements_Description {
            get {
                return ResourceManager.GetString("PD_SelectionElements_Description", resourceCulture);
            }
        }
        
        public static string PD_SelectionFilterToolBar_Caption {
            get {
                return ResourceManager.GetString("PD_SelectionFilterToolBar_Caption", resourceCulture);
            }
        }
        
        public static string PD_SelectionFilterToolBar_Description {
            get {
                return ResourceManager.GetString("PD_SelectionFilterToolBar_Description", resourceCulture);
            }
        }
        
        public static string PD_SelectionModeElements_All {
            get {
                return ResourceManager.GetString("PD_SelectionModeElements_All", resourceCulture);
            }
        }
        
        public static string PD_SelectionModeElements_VisibleOnly {
            get {
                return ResourceManager.GetString("PD_SelectionModeElements_VisibleOnly", resourceCulture);
            }
        }
        
        public static string PD_SelectTextColor_Caption {
            get {
                return ResourceManager.GetString("PD_SelectTextColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_SelectTextColor_Description {
            get {
                return ResourceManager.GetString("PD_SelectTextColor_Description", resourceCulture);
            }
        }
        
        public static string PD_SelectTransparentFacesByEdges_Caption {
            get {
                return ResourceManager.GetString("PD_SelectTransparentFacesByEdges_Caption", resourceCulture);
            }
        }
        
        public static string PD_SelectTransparentFacesByEdges_Description {
            get {
                return ResourceManager.GetString("PD_SelectTransparentFacesByEdges_Description", resourceCulture);
            }
        }
        
        public static string PD_Separator_Caption {
            get {
                return ResourceManager.GetString("PD_Separator_Caption", resourceCulture);
            }
        }
        
        public static string PD_Separator_Description {
            get {
                return ResourceManager.GetString("PD_Separator_Description", resourceCulture);
            }
        }
        
        public static string PD_SeparatorTextAfter_Caption {
            get {
                return ResourceManager.GetString("PD_SeparatorTextAfter_Caption", resourceCulture);
            }
        }
        
        public static string PD_SeparatorTextAfter_Description {
            get {
                return ResourceManager.GetString("PD_SeparatorTextAfter_Description", resourceCulture);
            }
        }
        
        public static string PD_SeparatorTextBefore_Caption {
            get {
                return ResourceManager.GetString("PD_SeparatorTextBefore_Caption", resourceCulture);
            }
        }
        
        public static string PD_SeparatorTextBefore_Description {
            get {
                return ResourceManager.GetString("PD_SeparatorTextBefore_Description", resourceCulture);
            }
        }
        
        public static string PD_SeparatorType_CurlyBraces {
            get {
                return ResourceManager.GetString("PD_SeparatorType_CurlyBraces", resourceCulture);
            }
        }
        
        public static string PD_SeparatorType_Custom {
            get {
                return ResourceManager.GetString("PD_SeparatorType_Custom", resourceCulture);
            }
        }
        
        public static string PD_SeparatorType_No {
            get {
                return ResourceManager.GetString("PD_SeparatorType_No", resourceCulture);
            }
        }
        
        public static string PD_SeparatorType_RoundBrackets {
            get {
                return ResourceManager.GetString("PD_SeparatorType_RoundBrackets", resourceCulture);
            }
        }
        
        public static string PD_SeparatorType_SquareBrackets {
            get {
                return ResourceManager.GetString("PD_SeparatorType_SquareBrackets", resourceCulture);
            }
        }
        
        public static string PD_Service3D1_Caption {
            get {
                return ResourceManager.GetString("PD_Service3D1_Caption", resourceCulture);
            }
        }
        
        public static string PD_Service3D1_Description {
            get {
                return ResourceManager.GetString("PD_Service3D1_Description", resourceCulture);
            }
        }
        
        public static string PD_Service3D2_Caption {
            get {
                return ResourceManager.GetString("PD_Service3D2_Caption", resourceCulture);
            }
        }
        
        public static string PD_Service3D2_Description {
            get {
                return ResourceManager.GetString("PD_Service3D2_Description", resourceCulture);
            }
        }
        
        public static string PD_Service3D3_Caption {
            get {
                return ResourceManager.GetString("PD_Service3D3_Caption", resourceCulture);
            }
        }
        
        public static string PD_Service3D3_Description {
            get {
                return ResourceManager.GetString("PD_Service3D3_Description", resourceCulture);
            }
        }
        
        public static string PD_Service3D4_Caption {
            get {
                return ResourceManager.GetString("PD_Service3D4_Caption", resourceCulture);
            }
        }
        
        public static string PD_Service3D4_Description {
            get {
                return ResourceManager.GetString("PD_Service3D4_Description", resourceCulture);
            }
        }
        
        public static string PD_ServiceActive3D_Caption {
            get {
                return ResourceManager.GetString("PD_ServiceActive3D_Caption", resourceCulture);
            }
        }
        
        public static string PD_ServiceActive3D_Description {
            get {
                return ResourceManager.GetString("PD_ServiceActive3D_Description", resourceCulture);
            }
        }
        
        public static string PD_ServiceDimensionsColor_Caption {
            get {
                return ResourceManager.GetString("PD_ServiceDimensionsColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_ServiceDimensionsColor_Description {
            get {
                return ResourceManager.GetString("PD_ServiceDimensionsColor_Description", resourceCulture);
            }
        }
        
        public static string PD_ServiceLinesColor_Caption {
            get {
                return ResourceManager.GetString("PD_ServiceLinesColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_ServiceLinesColor_Description {
            get {
                return ResourceManager.GetString("PD_ServiceLinesColor_Description", resourceCulture);
            }
        }
        
        public static string PD_ServiceProjectionLinesColor_Caption {
            get {
                return ResourceManager.GetString("PD_ServiceProjectionLinesColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_ServiceProjectionLinesColor_Description {
            get {
                return ResourceManager.GetString("PD_ServiceProjectionLinesColor_Description", resourceCulture);
            }
        }
        
        public static string PD_SetAutoSave_Caption {
            get {
                return ResourceManager.GetString("PD_SetAutoSave_Caption", resourceCulture);
            }
        }
        
        public static string PD_SetAutoSave_Description {
            get {
                return ResourceManager.GetString("PD_SetAutoSave_Description", resourceCulture);
            }
        }
        
        public static string PD_SetAutoSaveConfiguration_Caption {
            get {
                return ResourceManager.GetString("PD_SetAutoSaveConfiguration_Caption", resourceCulture);
            }
        }
        
        public static string PD_SetAutoSaveConfiguration_Description {
            get {
                return ResourceManager.GetString("PD_SetAutoSaveConfiguration_Description", resourceCulture);
            }
        }
        
        public static string PD_SetColors_Caption {
            get {
                return ResourceManager.GetString("PD_SetColors_Caption", resourceCulture);
            }
        }
        
        public static string PD_SetColors_Description {
            get {
                return ResourceManager.GetString("PD_SetColors_Description", resourceCulture);
            }
        }
        
        public static string PD_SetRegenerate3DAlways_Caption {
            get {
                return ResourceManager.GetString("PD_SetRegenerate3DAlways_Caption", resourceCulture);
            }
        }
        
        public static string PD_SetRegenerate3DAlways_Description {
            get {
                return ResourceManager.GetString("PD_SetRegenerate3DAlways_Description", resourceCulture);
            }
        }
        
        public static string PD_Settings3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Settings3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Settings3D_Item_Description {
            get {
                return ResourceManager.GetString("PD_Settings3D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ShadingForActiveView_Caption {
            get {
                return ResourceManager.GetString("PD_ShadingForActiveView_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShadingForActiveView_Description {
            get {
                return ResourceManager.GetString("PD_ShadingForActiveView_Description", resourceCulture);
            }
        }
        
        public static string PD_SharedStructureTypes {
            get {
                return ResourceManager.GetString("PD_SharedStructureTypes", resourceCulture);
            }
        }
        
        public static string PD_Sheet_header {
            get {
                return ResourceManager.GetString("PD_Sheet_header", resourceCulture);
            }
        }
        
        public static string PD_SheetList_Name_Caption {
            get {
                return ResourceManager.GetString("PD_SheetList_Name_Caption", resourceCulture);
            }
        }
        
        public static string PD_SheetList_Name_Description {
            get {
                return ResourceManager.GetString("PD_SheetList_Name_Description", resourceCulture);
            }
        }
        
        public static string PD_SheetListArray_Item_Caption {
            get {
                return ResourceManager.GetString("PD_SheetListArray_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SheetListArray_Item_Description {
            get {
                return ResourceManager.GetString("PD_SheetListArray_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ShieldSize_Caption {
            get {
                return ResourceManager.GetString("PD_ShieldSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShieldSize_Description {
            get {
                return ResourceManager.GetString("PD_ShieldSize_Description", resourceCulture);
            }
        }
        
        public static string PD_ShiftRotation3DAngle_Caption {
            get {
                return ResourceManager.GetString("PD_ShiftRotation3DAngle_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShiftRotation3DAngle_Description {
            get {
                return ResourceManager.GetString("PD_ShiftRotation3DAngle_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowCancelButtonInCancellationWindow_Caption {
            get {
                return ResourceManager.GetString("PD_ShowCancelButtonInCancellationWindow_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowCancelButtonInCancellationWindow_Description {
            get {
                return ResourceManager.GetString("PD_ShowCancelButtonInCancellationWindow_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowCommandNamesInToolTips_Caption {
            get {
                return ResourceManager.GetString("PD_ShowCommandNamesInToolTips_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowCommandNamesInToolTips_Description {
            get {
                return ResourceManager.GetString("PD_ShowCommandNamesInToolTips_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowDebugInfo_Caption {
            get {
                return ResourceManager.GetString("PD_ShowDebugInfo_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowDebugInfo_Description {
            get {
                return ResourceManager.GetString("PD_ShowDebugInfo_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowIDInTooltip_Caption {
            get {
                return ResourceManager.GetString("PD_ShowIDInTooltip_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowIDInTooltip_Description {
            get {
                return ResourceManager.GetString("PD_ShowIDInTooltip_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowModelTreeInViews_Caption {
            get {
                return ResourceManager.GetString("PD_ShowModelTreeInViews_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowModelTreeInViews_Description {
            get {
                return ResourceManager.GetString("PD_ShowModelTreeInViews_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowPages_Category {
            get {
                return ResourceManager.GetString("PD_ShowPages_Category", resourceCulture);
            }
        }
        
        public static string PD_ShowPages_Item_Caption {
            get {
                return ResourceManager.GetString("PD_ShowPages_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowPages_Item_Description {
            get {
                return ResourceManager.GetString("PD_ShowPages_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowRegenerationTime_Caption {
            get {
                return ResourceManager.GetString("PD_ShowRegenerationTime_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowRegenerationTime_Description {
            get {
                return ResourceManager.GetString("PD_ShowRegenerationTime_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowSearchToolBarInModelTree_Caption {
            get {
                return ResourceManager.GetString("PD_ShowSearchToolBarInModelTree_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowSearchToolBarInModelTree_Description {
            get {
                return ResourceManager.GetString("PD_ShowSearchToolBarInModelTree_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowStartupDlg_Caption {
            get {
                return ResourceManager.GetString("PD_ShowStartupDlg_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowStartupDlg_Description {
            get {
                return ResourceManager.GetString("PD_ShowStartupDlg_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowStatistics_Caption {
            get {
                return ResourceManager.GetString("PD_ShowStatistics_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowStatistics_Description {
            get {
                return ResourceManager.GetString("PD_ShowStatistics_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowThreads_Caption {
            get {
                return ResourceManager.GetString("PD_ShowThreads_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowThreads_Description {
            get {
                return ResourceManager.GetString("PD_ShowThreads_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowWeld_Caption {
            get {
                return ResourceManager.GetString("PD_ShowWeld_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowWeld_Description {
            get {
                return ResourceManager.GetString("PD_ShowWeld_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowWokplaneNames_Caption {
            get {
                return ResourceManager.GetString("PD_ShowWokplaneNames_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowWokplaneNames_Description {
            get {
                return ResourceManager.GetString("PD_ShowWokplaneNames_Description", resourceCulture);
            }
        }
        
        public static string PD_ShowWokplaneNamesType_NameAndType {
            get {
                return ResourceManager.GetString("PD_ShowWokplaneNamesType_NameAndType", resourceCulture);
            }
        }
        
        public static string PD_ShowWokplaneNamesType_None {
            get {
                return ResourceManager.GetString("PD_ShowWokplaneNamesType_None", resourceCulture);
            }
        }
        
        public static string PD_ShowWokplaneNamesType_ShowName {
            get {
                return ResourceManager.GetString("PD_ShowWokplaneNamesType_ShowName", resourceCulture);
            }
        }
        
        public static string PD_ShowWokplaneNamesType_ShowType {
            get {
                return ResourceManager.GetString("PD_ShowWokplaneNamesType_ShowType", resourceCulture);
            }
        }
        
        public static string PD_ShowWorkSessionRootObject_Caption {
            get {
                return ResourceManager.GetString("PD_ShowWorkSessionRootObject_Caption", resourceCulture);
            }
        }
        
        public static string PD_ShowWorkSessionRootObject_Description {
            get {
                return ResourceManager.GetString("PD_ShowWorkSessionRootObject_Description", resourceCulture);
            }
        }
        
        public static string PD_SimplifyGeometry_Caption {
            get {
                return ResourceManager.GetString("PD_SimplifyGeometry_Caption", resourceCulture);
            }
        }
        
        public static string PD_SimplifyGeometry_Description {
            get {
                return ResourceManager.GetString("PD_SimplifyGeometry_Description", resourceCulture);
            }
        }
        
        public static string PD_Size_Category {
            get {
                return ResourceManager.GetString("PD_Size_Category", resourceCulture);
            }
        }
        
        public static string PD_Size_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Size_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Size_Item_Description {
            get {
                return ResourceManager.GetString("PD_Size_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_Size3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Size3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleOffsetX_Caption {
            get {
                return ResourceManager.GetString("PD_SizeDoubleOffsetX_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleOffsetX_Description {
            get {
                return ResourceManager.GetString("PD_SizeDoubleOffsetX_Description", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleOffsetY_Caption {
            get {
                return ResourceManager.GetString("PD_SizeDoubleOffsetY_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleOffsetY_Description {
            get {
                return ResourceManager.GetString("PD_SizeDoubleOffsetY_Description", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleStepX_Caption {
            get {
                return ResourceManager.GetString("PD_SizeDoubleStepX_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleStepX_Description {
            get {
                return ResourceManager.GetString("PD_SizeDoubleStepX_Description", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleStepY_Caption {
            get {
                return ResourceManager.GetString("PD_SizeDoubleStepY_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeDoubleStepY_Description {
            get {
                return ResourceManager.GetString("PD_SizeDoubleStepY_Description", resourceCulture);
            }
        }
        
        public static string PD_SizeIntX_Caption {
            get {
                return ResourceManager.GetString("PD_SizeIntX_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeIntX_Description {
            get {
                return ResourceManager.GetString("PD_SizeIntX_Description", resourceCulture);
            }
        }
        
        public static string PD_SizeIntY_Caption {
            get {
                return ResourceManager.GetString("PD_SizeIntY_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeIntY_Description {
            get {
                return ResourceManager.GetString("PD_SizeIntY_Description", resourceCulture);
            }
        }
        
        public static string PD_SizeX_Caption {
            get {
                return ResourceManager.GetString("PD_SizeX_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeX_Description {
            get {
                return ResourceManager.GetString("PD_SizeX_Description", resourceCulture);
            }
        }
        
        public static string PD_SizeY_Caption {
            get {
                return ResourceManager.GetString("PD_SizeY_Caption", resourceCulture);
            }
        }
        
        public static string PD_SizeY_Description {
            get {
                return ResourceManager.GetString("PD_SizeY_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisBranch_Caption {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisBranch_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisBranch_Description {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisBranch_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisClearance_Caption {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisClearance_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisClearance_Description {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisClearance_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisIntersect_Caption {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisIntersect_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisIntersect_Description {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisIntersect_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisRadius_Caption {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisRadius_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisRadius_Description {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisRadius_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisSelfIntersect_Caption {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisSelfIntersect_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisSelfIntersect_Description {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisSelfIntersect_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisShort_Caption {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisShort_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchAnalysisShort_Description {
            get {
                return ResourceManager.GetString("PD_SketchAnalysisShort_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchConstraintDefined_Caption {
            get {
                return ResourceManager.GetString("PD_SketchConstraintDefined_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchConstraintDefined_Description {
            get {
                return ResourceManager.GetString("PD_SketchConstraintDefined_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchConstraintOverDefined_Caption {
            get {
                return ResourceManager.GetString("PD_SketchConstraintOverDefined_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchConstraintOverDefined_Description {
            get {
                return ResourceManager.GetString("PD_SketchConstraintOverDefined_Description", resourceCulture);
            }
        }
        
        public static string PD_SketchConstraintUnderDefined_Caption {
            get {
                return ResourceManager.GetString("PD_SketchConstraintUnderDefined_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketchConstraintUnderDefined_Description {
            get {
                return ResourceManager.GetString("PD_SketchConstraintUnderDefined_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateAlignHV_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateAlignHV_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateAlignHV_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateAlignHV_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateAngularDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateAngularDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateAngularDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateAngularDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateBaseDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateBaseDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateBaseDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateBaseDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateCircleDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateCircleDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateCircleDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateCircleDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateCoincidence_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateCoincidence_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateCoincidence_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateCoincidence_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateConstraints_Item_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateConstraints_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateDimensions_Item_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateDimensions_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateHorizontalVertical_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateHorizontalVertical_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateHorizontalVertical_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateHorizontalVertical_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateHorizontalVerticalDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateHorizontalVerticalDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateHorizontalVerticalDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateHorizontalVerticalDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateLinearDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateLinearDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateLinearDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateLinearDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreatePerpendicular_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreatePerpendicular_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreatePerpendicular_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreatePerpendicular_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateTangent_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherCreateTangent_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherCreateTangent_Description {
            get {
                return ResourceManager.GetString("PD_SketcherCreateTangent_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherFindTangents_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherFindTangents_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherFindTangents_Description {
            get {
                return ResourceManager.GetString("PD_SketcherFindTangents_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherFreedomLCS_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherFreedomLCS_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherFreedomLCS_Description {
            get {
                return ResourceManager.GetString("PD_SketcherFreedomLCS_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherMaxSizeLineToDrawIcon_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherMaxSizeLineToDrawIcon_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherMaxSizeLineToDrawIcon_Description {
            get {
                return ResourceManager.GetString("PD_SketcherMaxSizeLineToDrawIcon_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsControllingChiralityForDistanceDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsControllingChiralityForDistanceDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsControllingChiralityForDistanceDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsControllingChiralityForDistanceDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateChamferAndBlendDefault_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateChamferAndBlendDefault_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateChamferAndBlendDefault_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateChamferAndBlendDefault_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateChamferAndBlendOnWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateChamferAndBlendOnWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateChamferAndBlendOnWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateChamferAndBlendOnWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateConstrainsOnlyForEditedObjects_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateConstrainsOnlyForEditedObjects_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateConstrainsOnlyForEditedObjects_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateConstrainsOnlyForEditedObjects_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateConstraints_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateConstraints_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateConstraints_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateConstraints_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateConstraintsWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateConstraintsWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateConstraintsWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateConstraintsWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateControlDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateControlDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateControlDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateControlDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateControlDimensionsWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateControlDimensionsWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateControlDimensionsWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateControlDimensionsWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateDimensionsWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateDimensionsWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateDimensionsWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateDimensionsWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateServiceDimensions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateServiceDimensions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateServiceDimensions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateServiceDimensions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateServiceDimensionsWorkplane_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateServiceDimensionsWorkplane_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsCreateServiceDimensionsWorkplane_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsCreateServiceDimensionsWorkplane_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsDrawing_Item_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsDrawing_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsEditDimensionsOnCreate_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsEditDimensionsOnCreate_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsEditDimensionsOnCreate_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsEditDimensionsOnCreate_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsScene_Item_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsScene_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsSeparateUndoActions_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsSeparateUndoActions_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsSeparateUndoActions_Description {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsSeparateUndoActions_Description", resourceCulture);
            }
        }
        
        public static string PD_SketcherOptionsWorkplane_Item_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherOptionsWorkplane_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherShowConstraintIndex_Caption {
            get {
                return ResourceManager.GetString("PD_SketcherShowConstraintIndex_Caption", resourceCulture);
            }
        }
        
        public static string PD_SketcherShowConstraintIndex_Description {
            get {
                return ResourceManager.GetString("PD_SketcherShowConstraintIndex_Description", resourceCulture);
            }
        }
        
        public static string PD_SLCS_Size_Caption {
            get {
                return ResourceManager.GetString("PD_SLCS_Size_Caption", resourceCulture);
            }
        }
        
        public static string PD_SLCS_Size_Description {
            get {
                return ResourceManager.GetString("PD_SLCS_Size_Description", resourceCulture);
            }
        }
        
        public static string PD_Small2DObjectSize_Caption {
            get {
                return ResourceManager.GetString("PD_Small2DObjectSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_Small2DObjectSize_Description {
            get {
                return ResourceManager.GetString("PD_Small2DObjectSize_Description", resourceCulture);
            }
        }
        
        public static string PD_SmoothRotationTime_Caption {
            get {
                return ResourceManager.GetString("PD_SmoothRotationTime_Caption", resourceCulture);
            }
        }
        
        public static string PD_SmoothRotationTime_Description {
            get {
                return ResourceManager.GetString("PD_SmoothRotationTime_Description", resourceCulture);
            }
        }
        
        public static string PD_Snap_Caption {
            get {
                return ResourceManager.GetString("PD_Snap_Caption", resourceCulture);
            }
        }
        
        public static string PD_Snap_Description {
            get {
                return ResourceManager.GetString("PD_Snap_Description", resourceCulture);
            }
        }
        
        public static string PD_Snaps_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Snaps_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SnapSearchRadius_Caption {
            get {
                return ResourceManager.GetString("PD_SnapSearchRadius_Caption", resourceCulture);
            }
        }
        
        public static string PD_SnapSearchRadius_Description {
            get {
                return ResourceManager.GetString("PD_SnapSearchRadius_Description", resourceCulture);
            }
        }
        
        public static string PD_SnapSelectDraw_Caption {
            get {
                return ResourceManager.GetString("PD_SnapSelectDraw_Caption", resourceCulture);
            }
        }
        
        public static string PD_SnapSelectDraw_Description {
            get {
                return ResourceManager.GetString("PD_SnapSelectDraw_Description", resourceCulture);
            }
        }
        
        public static string PD_SnapSelectImage_Caption {
            get {
                return ResourceManager.GetString("PD_SnapSelectImage_Caption", resourceCulture);
            }
        }
        
        public static string PD_SnapSelectImage_Description {
            get {
                return ResourceManager.GetString("PD_SnapSelectImage_Description", resourceCulture);
            }
        }
        
        public static string PD_SnapShowTooltips_Caption {
            get {
                return ResourceManager.GetString("PD_SnapShowTooltips_Caption", resourceCulture);
            }
        }
        
        public static string PD_SnapShowTooltips_Description {
            get {
                return ResourceManager.GetString("PD_SnapShowTooltips_Description", resourceCulture);
            }
        }
        
        public static string PD_SnapToFrozenObjects_Caption {
            get {
                return ResourceManager.GetString("PD_SnapToFrozenObjects_Caption", resourceCulture);
            }
        }
        
        public static string PD_SnapToFrozenObjects_Description {
            get {
                return ResourceManager.GetString("PD_SnapToFrozenObjects_Description", resourceCulture);
            }
        }
        
        public static string PD_SolderingPointPrefix_Caption {
            get {
                return ResourceManager.GetString("PD_SolderingPointPrefix_Caption", resourceCulture);
            }
        }
        
        public static string PD_SolderingPointPrefix_Description {
            get {
                return ResourceManager.GetString("PD_SolderingPointPrefix_Description", resourceCulture);
            }
        }
        
        public static string PD_Solid {
            get {
                return ResourceManager.GetString("PD_Solid", resourceCulture);
            }
        }
        
        public static string PD_SolverType_Fast {
            get {
                return ResourceManager.GetString("PD_SolverType_Fast", resourceCulture);
            }
        }
        
        public static string PD_SolverType_Precise {
            get {
                return ResourceManager.GetString("PD_SolverType_Precise", resourceCulture);
            }
        }
        
        public static string PD_SolvingConflictsWhenConnectLines_AskForSolving {
            get {
                return ResourceManager.GetString("PD_SolvingConflictsWhenConnectLines_AskForSolving", resourceCulture);
            }
        }
        
        public static string PD_SolvingConflictsWhenConnectLines_Caption {
            get {
                return ResourceManager.GetString("PD_SolvingConflictsWhenConnectLines_Caption", resourceCulture);
            }
        }
        
        public static string PD_SolvingConflictsWhenConnectLines_Description {
            get {
                return ResourceManager.GetString("PD_SolvingConflictsWhenConnectLines_Description", resourceCulture);
            }
        }
        
        public static string PD_SolvingConflictsWhenConnectLines_InFavorOfSource {
            get {
                return ResourceManager.GetString("PD_SolvingConflictsWhenConnectLines_InFavorOfSource", resourceCulture);
            }
        }
        
        public static string PD_SolvingConflictsWhenConnectLines_InFavorOfTarget {
            get {
                return ResourceManager.GetString("PD_SolvingConflictsWhenConnectLines_InFavorOfTarget", resourceCulture);
            }
        }
        
        public static string PD_SpecialFontName_Caption {
            get {
                return ResourceManager.GetString("PD_SpecialFontName_Caption", resourceCulture);
            }
        }
        
        public static string PD_SpecialFontName_Description {
            get {
                return ResourceManager.GetString("PD_SpecialFontName_Description", resourceCulture);
            }
        }
        
        public static string PD_Specification_Category {
            get {
                return ResourceManager.GetString("PD_Specification_Category", resourceCulture);
            }
        }
        
        public static string PD_SplineApproximationAccuracy_Caption {
            get {
                return ResourceManager.GetString("PD_SplineApproximationAccuracy_Caption", resourceCulture);
            }
        }
        
        public static string PD_SplineApproximationAccuracy_Description {
            get {
                return ResourceManager.GetString("PD_SplineApproximationAccuracy_Description", resourceCulture);
            }
        }
        
        public static string PD_SplitViewToolBar_Caption {
            get {
                return ResourceManager.GetString("PD_SplitViewToolBar_Caption", resourceCulture);
            }
        }
        
        public static string PD_SplitViewToolBar_Description {
            get {
                return ResourceManager.GetString("PD_SplitViewToolBar_Description", resourceCulture);
            }
        }
        
        public static string PD_Start_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Start_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_StartAsServer_Caption {
            get {
                return ResourceManager.GetString("PD_StartAsServer_Caption", resourceCulture);
            }
        }
        
        public static string PD_StartAsServer_Description {
            get {
                return ResourceManager.GetString("PD_StartAsServer_Description", resourceCulture);
            }
        }
        
        public static string PD_StartupDlgSource_Caption {
            get {
                return ResourceManager.GetString("PD_StartupDlgSource_Caption", resourceCulture);
            }
        }
        
        public static string PD_StartupDlgSource_Description {
            get {
                return ResourceManager.GetString("PD_StartupDlgSource_Description", resourceCulture);
            }
        }
        
        public static string PD_StartupSource_Both {
            get {
                return ResourceManager.GetString("PD_StartupSource_Both", resourceCulture);
            }
        }
        
        public static string PD_StartupSource_OnlyCad {
            get {
                return ResourceManager.GetString("PD_StartupSource_OnlyCad", resourceCulture);
            }
        }
        
        public static string PD_StartupSource_OnlyDocs {
            get {
                return ResourceManager.GetString("PD_StartupSource_OnlyDocs", resourceCulture);
            }
        }
        
        public static string PD_Std_Caption {
            get {
                return ResourceManager.GetString("PD_Std_Caption", resourceCulture);
            }
        }
        
        public static string PD_Std_Description {
            get {
                return ResourceManager.GetString("PD_Std_Description", resourceCulture);
            }
        }
        
        public static string PD_Step_Category {
            get {
                return ResourceManager.GetString("PD_Step_Category", resourceCulture);
            }
        }
        
        public static string PD_Step_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Step_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Step_Item_Description {
            get {
                return ResourceManager.GetString("PD_Step_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_StepX_Caption {
            get {
                return ResourceManager.GetString("PD_StepX_Caption", resourceCulture);
            }
        }
        
        public static string PD_StepX_Description {
            get {
                return ResourceManager.GetString("PD_StepX_Description", resourceCulture);
            }
        }
        
        public static string PD_StepY_Caption {
            get {
                return ResourceManager.GetString("PD_StepY_Caption", resourceCulture);
            }
        }
        
        public static string PD_StepY_Description {
            get {
                return ResourceManager.GetString("PD_StepY_Description", resourceCulture);
            }
        }
        
        public static string PD_Stereo_Category {
            get {
                return ResourceManager.GetString("PD_Stereo_Category", resourceCulture);
            }
        }
        
        public static string PD_StereoConvergenceOffset_Caption {
            get {
                return ResourceManager.GetString("PD_StereoConvergenceOffset_Caption", resourceCulture);
            }
        }
        
        public static string PD_StereoConvergenceOffset_Description {
            get {
                return ResourceManager.GetString("PD_StereoConvergenceOffset_Description", resourceCulture);
            }
        }
        
        public static string PD_StereoEnable_Caption {
            get {
                return ResourceManager.GetString("PD_StereoEnable_Caption", resourceCulture);
            }
        }
        
        public static string PD_StereoEnable_Description {
            get {
                return ResourceManager.GetString("PD_StereoEnable_Description", resourceCulture);
            }
        }
        
        public static string PD_StereoInverseEye_Caption {
            get {
                return ResourceManager.GetString("PD_StereoInverseEye_Caption", resourceCulture);
            }
        }
        
        public static string PD_StereoInverseEye_Description {
            get {
                return ResourceManager.GetString("PD_StereoInverseEye_Description", resourceCulture);
            }
        }
        
        public static string PD_StereoMode_Caption {
            get {
                return ResourceManager.GetString("PD_StereoMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_StereoMode_Description {
            get {
                return ResourceManager.GetString("PD_StereoMode_Description", resourceCulture);
            }
        }
        
        public static string PD_StereoModeType_Horizontal {
            get {
                return ResourceManager.GetString("PD_StereoModeType_Horizontal", resourceCulture);
            }
        }
        
        public static string PD_StereoModeType_QuadBuffer {
            get {
                return ResourceManager.GetString("PD_StereoModeType_QuadBuffer", resourceCulture);
            }
        }
        
        public static string PD_StereoModeType_Vertical {
            get {
                return ResourceManager.GetString("PD_StereoModeType_Vertical", resourceCulture);
            }
        }
        
        public static string PD_StereoScreenWidth_Caption {
            get {
                return ResourceManager.GetString("PD_StereoScreenWidth_Caption", resourceCulture);
            }
        }
        
        public static string PD_StereoScreenWidth_Description {
            get {
                return ResourceManager.GetString("PD_StereoScreenWidth_Description", resourceCulture);
            }
        }
        
        public static string PD_StructureElements_Filter {
            get {
                return ResourceManager.GetString("PD_StructureElements_Filter", resourceCulture);
            }
        }
        
        public static string PD_StructureElements_Title {
            get {
                return ResourceManager.GetString("PD_StructureElements_Title", resourceCulture);
            }
        }
        
        public static string PD_Style_Caption {
            get {
                return ResourceManager.GetString("PD_Style_Caption", resourceCulture);
            }
        }
        
        public static string PD_Style_Description {
            get {
                return ResourceManager.GetString("PD_Style_Description", resourceCulture);
            }
        }
        
        public static string PD_Style3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Style3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_SurfacePlaneAng_Caption {
            get {
                return ResourceManager.GetString("PD_SurfacePlaneAng_Caption", resourceCulture);
            }
        }
        
        public static string PD_SurfacePlaneAng_Description {
            get {
                return ResourceManager.GetString("PD_SurfacePlaneAng_Description", resourceCulture);
            }
        }
        
        public static string PD_SurfacePlaneTol_Caption {
            get {
                return ResourceManager.GetString("PD_SurfacePlaneTol_Caption", resourceCulture);
            }
        }
        
        public static string PD_SurfacePlaneTol_Description {
            get {
                return ResourceManager.GetString("PD_SurfacePlaneTol_Description", resourceCulture);
            }
        }
        
        public static string PD_Symbol_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Symbol_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Symbol_Item_Description {
            get {
                return ResourceManager.GetString("PD_Symbol_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_SyncFragmentsByDefault_Caption {
            get {
                return ResourceManager.GetString("PD_SyncFragmentsByDefault_Caption", resourceCulture);
            }
        }
        
        public static string PD_SyncFragmentsByDefault_Description {
            get {
                return ResourceManager.GetString("PD_SyncFragmentsByDefault_Description", resourceCulture);
            }
        }
        
        public static string PD_SyncFragmentsWithDOCs_Caption {
            get {
                return ResourceManager.GetString("PD_SyncFragmentsWithDOCs_Caption", resourceCulture);
            }
        }
        
        public static string PD_SyncFragmentsWithDOCs_Description {
            get {
                return ResourceManager.GetString("PD_SyncFragmentsWithDOCs_Description", resourceCulture);
            }
        }
        
        public static string PD_SynchronizationMode_None {
            get {
                return ResourceManager.GetString("PD_SynchronizationMode_None", resourceCulture);
            }
        }
        
        public static string PD_SynchronizationMode_OneWayFrom {
            get {
                return ResourceManager.GetString("PD_SynchronizationMode_OneWayFrom", resourceCulture);
            }
        }
        
        public static string PD_SynchronizationMode_OneWayTo {
            get {
                return ResourceManager.GetString("PD_SynchronizationMode_OneWayTo", resourceCulture);
            }
        }
        
        public static string PD_SynchronizationMode_TwoWays {
            get {
                return ResourceManager.GetString("PD_SynchronizationMode_TwoWays", resourceCulture);
            }
        }
        
        public static string PD_TechnicalSupportFormPath_Caption {
            get {
                return ResourceManager.GetString("PD_TechnicalSupportFormPath_Caption", resourceCulture);
            }
        }
        
        public static string PD_TechnicalSupportFormPath_Description {
            get {
                return ResourceManager.GetString("PD_TechnicalSupportFormPath_Description", resourceCulture);
            }
        }
        
        public static string PD_TechnicalSupportFormPath_Filter {
            get {
                return ResourceManager.GetString("PD_TechnicalSupportFormPath_Filter", resourceCulture);
            }
        }
        
        public static string PD_TechnicalSupportFormPath_Title {
            get {
                return ResourceManager.GetString("PD_TechnicalSupportFormPath_Title", resourceCulture);
            }
        }
        
        public static string PD_TemplateConflictAction_KeepApplicationTemplate {
            get {
                return ResourceManager.GetString("PD_TemplateConflictAction_KeepApplicationTemplate", resourceCulture);
            }
        }
        
        public static string PD_TemplateConflictAction_KeepBoth {
            get {
                return ResourceManager.GetString("PD_TemplateConflictAction_KeepBoth", resourceCulture);
            }
        }
        
        public static string PD_TemplateConflictAction_KeepUserTemplate {
            get {
                return ResourceManager.GetString("PD_TemplateConflictAction_KeepUserTemplate", resourceCulture);
            }
        }
        
        public static string PD_Text_Category {
            get {
                return ResourceManager.GetString("PD_Text_Category", resourceCulture);
            }
        }
        
        public static string PD_TextAfter_Caption {
            get {
                return ResourceManager.GetString("PD_TextAfter_Caption", resourceCulture);
            }
        }
        
        public static string PD_TextAfter_Description {
            get {
                return ResourceManager.GetString("PD_TextAfter_Description", resourceCulture);
            }
        }
        
        public static string PD_TextBefore_Caption {
            get {
                return ResourceManager.GetString("PD_TextBefore_Caption", resourceCulture);
            }
        }
        
        public static string PD_TextBefore_Description {
            get {
                return ResourceManager.GetString("PD_TextBefore_Description", resourceCulture);
            }
        }
        
        public static string PD_TextNodes_Item_Caption {
            get {
                return ResourceManager.GetString("PD_TextNodes_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_TextNodes_Item_Description {
            get {
                return ResourceManager.GetString("PD_TextNodes_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_TextPageFormat_Caption {
            get {
                return ResourceManager.GetString("PD_TextPageFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_TextPageFormat_Description {
            get {
                return ResourceManager.GetString("PD_TextPageFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_Texture_Filter {
            get {
                return ResourceManager.GetString("PD_Texture_Filter", resourceCulture);
            }
        }
        
        public static string PD_Textures_Category {
            get {
                return ResourceManager.GetString("PD_Textures_Category", resourceCulture);
            }
        }
        
        public static string PD_TextViewInflate_Caption {
            get {
                return ResourceManager.GetString("PD_TextViewInflate_Caption", resourceCulture);
            }
        }
        
        public static string PD_TextViewInflate_Description {
            get {
                return ResourceManager.GetString("PD_TextViewInflate_Description", resourceCulture);
            }
        }
        
        public static string PD_TextVisible_Caption {
            get {
                return ResourceManager.GetString("PD_TextVisible_Caption", resourceCulture);
            }
        }
        
        public static string PD_TextVisible_Description {
            get {
                return ResourceManager.GetString("PD_TextVisible_Description", resourceCulture);
            }
        }
        
        public static string PD_Thickness_Caption {
            get {
                return ResourceManager.GetString("PD_Thickness_Caption", resourceCulture);
            }
        }
        
        public static string PD_Thickness_Description {
            get {
                return ResourceManager.GetString("PD_Thickness_Description", resourceCulture);
            }
        }
        
        public static string PD_Thickness3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Thickness3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_ThicknessRepresentation_Caption {
            get {
                return ResourceManager.GetString("PD_ThicknessRepresentation_Caption", resourceCulture);
            }
        }
        
        public static string PD_ThicknessRepresentation_Description {
            get {
                return ResourceManager.GetString("PD_ThicknessRepresentation_Description", resourceCulture);
            }
        }
        
        public static string PD_ThinThickness_Caption {
            get {
                return ResourceManager.GetString("PD_ThinThickness_Caption", resourceCulture);
            }
        }
        
        public static string PD_ThinThickness_Description {
            get {
                return ResourceManager.GetString("PD_ThinThickness_Description", resourceCulture);
            }
        }
        
        public static string PD_TolerNodes_Item_Caption {
            get {
                return ResourceManager.GetString("PD_TolerNodes_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_TolerNodes_Item_Description {
            get {
                return ResourceManager.GetString("PD_TolerNodes_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_TolerSpace_Caption {
            get {
                return ResourceManager.GetString("PD_TolerSpace_Caption", resourceCulture);
            }
        }
        
        public static string PD_TolerSpace_Description {
            get {
                return ResourceManager.GetString("PD_TolerSpace_Description", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_BottomCenter {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_BottomCenter", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_BottomLeft {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_BottomLeft", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_BottomRight {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_BottomRight", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_Classic {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_Classic", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_Hidden {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_Hidden", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_MiddleLeft {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_MiddleLeft", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_MiddleRight {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_MiddleRight", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_TopCenter {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_TopCenter", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_TopLeft {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_TopLeft", resourceCulture);
            }
        }
        
        public static string PD_ToolBarPosition_TopRight {
            get {
                return ResourceManager.GetString("PD_ToolBarPosition_TopRight", resourceCulture);
            }
        }
        
        public static string PD_TooltipTime_Caption {
            get {
                return ResourceManager.GetString("PD_TooltipTime_Caption", resourceCulture);
            }
        }
        
        public static string PD_TooltipTime_Description {
            get {
                return ResourceManager.GetString("PD_TooltipTime_Description", resourceCulture);
            }
        }
        
        public static string PD_TooltipTransparency_Caption {
            get {
                return ResourceManager.GetString("PD_TooltipTransparency_Caption", resourceCulture);
            }
        }
        
        public static string PD_TooltipTransparency_Description {
            get {
                return ResourceManager.GetString("PD_TooltipTransparency_Description", resourceCulture);
            }
        }
        
        public static string PD_TopOperandColor_Caption {
            get {
                return ResourceManager.GetString("PD_TopOperandColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_TopOperandColor_Description {
            get {
                return ResourceManager.GetString("PD_TopOperandColor_Description", resourceCulture);
            }
        }
        
        public static string PD_TopToBottom_Caption {
            get {
                return ResourceManager.GetString("PD_TopToBottom_Caption", resourceCulture);
            }
        }
        
        public static string PD_TopToBottom_Description {
            get {
                return ResourceManager.GetString("PD_TopToBottom_Description", resourceCulture);
            }
        }
        
        public static string PD_TransparentDimEdit_Caption {
            get {
                return ResourceManager.GetString("PD_TransparentDimEdit_Caption", resourceCulture);
            }
        }
        
        public static string PD_TransparentDimEdit_Description {
            get {
                return ResourceManager.GetString("PD_TransparentDimEdit_Description", resourceCulture);
            }
        }
        
        public static string PD_TransparentEdit_Caption {
            get {
                return ResourceManager.GetString("PD_TransparentEdit_Caption", resourceCulture);
            }
        }
        
        public static string PD_TransparentEdit_Description {
            get {
                return ResourceManager.GetString("PD_TransparentEdit_Description", resourceCulture);
            }
        }
        
        public static string PD_TransparentTextEdit_Caption {
            get {
                return ResourceManager.GetString("PD_TransparentTextEdit_Caption", resourceCulture);
            }
        }
        
        public static string PD_TransparentTextEdit_Description {
            get {
                return ResourceManager.GetString("PD_TransparentTextEdit_Description", resourceCulture);
            }
        }
        
        public static string PD_TreeIndent_Caption {
            get {
                return ResourceManager.GetString("PD_TreeIndent_Caption", resourceCulture);
            }
        }
        
        public static string PD_TreeIndent_Description {
            get {
                return ResourceManager.GetString("PD_TreeIndent_Description", resourceCulture);
            }
        }
        
        public static string PD_TreeStyle_Caption {
            get {
                return ResourceManager.GetString("PD_TreeStyle_Caption", resourceCulture);
            }
        }
        
        public static string PD_TreeStyle_Description {
            get {
                return ResourceManager.GetString("PD_TreeStyle_Description", resourceCulture);
            }
        }
        
        public static string PD_TwistedPairAllowance_Caption {
            get {
                return ResourceManager.GetString("PD_TwistedPairAllowance_Caption", resourceCulture);
            }
        }
        
        public static string PD_TwistedPairAllowance_Description {
            get {
                return ResourceManager.GetString("PD_TwistedPairAllowance_Description", resourceCulture);
            }
        }
        
        public static string PD_TwistedPairSize_Caption {
            get {
                return ResourceManager.GetString("PD_TwistedPairSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_TwistedPairSize_Description {
            get {
                return ResourceManager.GetString("PD_TwistedPairSize_Description", resourceCulture);
            }
        }
        
        public static string PD_TypesSynchronizationMode_Caption {
            get {
                return ResourceManager.GetString("PD_TypesSynchronizationMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_TypesSynchronizationMode_Description {
            get {
                return ResourceManager.GetString("PD_TypesSynchronizationMode_Description", resourceCulture);
            }
        }
        
        public static string PD_TypesSynchronizationPath_Caption {
            get {
                return ResourceManager.GetString("PD_TypesSynchronizationPath_Caption", resourceCulture);
            }
        }
        
        public static string PD_TypesSynchronizationPath_Description {
            get {
                return ResourceManager.GetString("PD_TypesSynchronizationPath_Description", resourceCulture);
            }
        }
        
        public static string PD_UndoRedo_Caption {
            get {
                return ResourceManager.GetString("PD_UndoRedo_Caption", resourceCulture);
            }
        }
        
        public static string PD_UndoRedo_Description {
            get {
                return ResourceManager.GetString("PD_UndoRedo_Description", resourceCulture);
            }
        }
        
        public static string PD_UniqueChainForNewSocketConnection_Caption {
            get {
                return ResourceManager.GetString("PD_UniqueChainForNewSocketConnection_Caption", resourceCulture);
            }
        }
        
        public static string PD_UniqueChainForNewSocketConnection_Description {
            get {
                return ResourceManager.GetString("PD_UniqueChainForNewSocketConnection_Description", resourceCulture);
            }
        }
        
        public static string PD_UniteModel_Group {
            get {
                return ResourceManager.GetString("PD_UniteModel_Group", resourceCulture);
            }
        }
        
        public static string PD_Units_Caption {
            get {
                return ResourceManager.GetString("PD_Units_Caption", resourceCulture);
            }
        }
        
        public static string PD_Units_Centimeters {
            get {
                return ResourceManager.GetString("PD_Units_Centimeters", resourceCulture);
            }
        }
        
        public static string PD_Units_Description {
            get {
                return ResourceManager.GetString("PD_Units_Description", resourceCulture);
            }
        }
        
        public static string PD_Units_Feet {
            get {
                return ResourceManager.GetString("PD_Units_Feet", resourceCulture);
            }
        }
        
        public static string PD_Units_Inches {
            get {
                return ResourceManager.GetString("PD_Units_Inches", resourceCulture);
            }
        }
        
        public static string PD_Units_Meters {
            get {
                return ResourceManager.GetString("PD_Units_Meters", resourceCulture);
            }
        }
        
        public static string PD_Units_Millimeters {
            get {
                return ResourceManager.GetString("PD_Units_Millimeters", resourceCulture);
            }
        }
        
        public static string PD_Units_Undefined {
            get {
                return ResourceManager.GetString("PD_Units_Undefined", resourceCulture);
            }
        }
        
        public static string PD_Units_User {
            get {
                return ResourceManager.GetString("PD_Units_User", resourceCulture);
            }
        }
        
        public static string PD_UpdateBillOfMaterialsOnAutoSave_Caption {
            get {
                return ResourceManager.GetString("PD_UpdateBillOfMaterialsOnAutoSave_Caption", resourceCulture);
            }
        }
        
        public static string PD_UpdateBillOfMaterialsOnAutoSave_Description {
            get {
                return ResourceManager.GetString("PD_UpdateBillOfMaterialsOnAutoSave_Description", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinks_Ask {
            get {
                return ResourceManager.GetString("PD_UpdateLinks_Ask", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinks_Category {
            get {
                return ResourceManager.GetString("PD_UpdateLinks_Category", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinks_DontUpdate {
            get {
                return ResourceManager.GetString("PD_UpdateLinks_DontUpdate", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinks_Update {
            get {
                return ResourceManager.GetString("PD_UpdateLinks_Update", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinksOnActivate_Caption {
            get {
                return ResourceManager.GetString("PD_UpdateLinksOnActivate_Caption", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinksOnActivate_Description {
            get {
                return ResourceManager.GetString("PD_UpdateLinksOnActivate_Description", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinksOnOpen_Caption {
            get {
                return ResourceManager.GetString("PD_UpdateLinksOnOpen_Caption", resourceCulture);
            }
        }
        
        public static string PD_UpdateLinksOnOpen_Description {
            get {
                return ResourceManager.GetString("PD_UpdateLinksOnOpen_Description", resourceCulture);
            }
        }
        
        public static string PD_UseCurrentViewFilter_Caption {
            get {
                return ResourceManager.GetString("PD_UseCurrentViewFilter_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseCurrentViewFilter_Description {
            get {
                return ResourceManager.GetString("PD_UseCurrentViewFilter_Description", resourceCulture);
            }
        }
        
        public static string PD_UseDynamicToolbar_Caption {
            get {
                return ResourceManager.GetString("PD_UseDynamicToolbar_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseDynamicToolbar_Description {
            get {
                return ResourceManager.GetString("PD_UseDynamicToolbar_Description", resourceCulture);
            }
        }
        
        public static string PD_UseLegacyPrintDialog_Caption {
            get {
                return ResourceManager.GetString("PD_UseLegacyPrintDialog_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseLegacyPrintDialog_Description {
            get {
                return ResourceManager.GetString("PD_UseLegacyPrintDialog_Description", resourceCulture);
            }
        }
        
        public static string PD_UseLegacyVersionTableGeneration_Caption {
            get {
                return ResourceManager.GetString("PD_UseLegacyVersionTableGeneration_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseLegacyVersionTableGeneration_Description {
            get {
                return ResourceManager.GetString("PD_UseLegacyVersionTableGeneration_Description", resourceCulture);
            }
        }
        
        public static string PD_UseLevelOfDetail_Caption {
            get {
                return ResourceManager.GetString("PD_UseLevelOfDetail_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseLevelOfDetail_Description {
            get {
                return ResourceManager.GetString("PD_UseLevelOfDetail_Description", resourceCulture);
            }
        }
        
        public static string PD_Useminimalsizeculling_Caption {
            get {
                return ResourceManager.GetString("PD_Useminimalsizeculling_Caption", resourceCulture);
            }
        }
        
        public static string PD_Useminimalsizeculling_Description {
            get {
                return ResourceManager.GetString("PD_Useminimalsizeculling_Description", resourceCulture);
            }
        }
        
        public static string PD_UseOcclusionCulling_Caption {
            get {
                return ResourceManager.GetString("PD_UseOcclusionCulling_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseOcclusionCulling_Description {
            get {
                return ResourceManager.GetString("PD_UseOcclusionCulling_Description", resourceCulture);
            }
        }
        
        public static string PD_UseOneColor_Caption {
            get {
                return ResourceManager.GetString("PD_UseOneColor_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseOneColor_Description {
            get {
                return ResourceManager.GetString("PD_UseOneColor_Description", resourceCulture);
            }
        }
        
        public static string PD_UseOutlineEdges_Caption {
            get {
                return ResourceManager.GetString("PD_UseOutlineEdges_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseOutlineEdges_Description {
            get {
                return ResourceManager.GetString("PD_UseOutlineEdges_Description", resourceCulture);
            }
        }
        
        public static string PD_User_Item_Caption {
            get {
                return ResourceManager.GetString("PD_User_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_UserCamera_Item_Caption {
            get {
                return ResourceManager.GetString("PD_UserCamera_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_UserCamera_Item_Description {
            get {
                return ResourceManager.GetString("PD_UserCamera_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_UseRGK_Caption {
            get {
                return ResourceManager.GetString("PD_UseRGK_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseRGK_Description {
            get {
                return ResourceManager.GetString("PD_UseRGK_Description", resourceCulture);
            }
        }
        
        public static string PD_UserName_Caption {
            get {
                return ResourceManager.GetString("PD_UserName_Caption", resourceCulture);
            }
        }
        
        public static string PD_UserName_Description {
            get {
                return ResourceManager.GetString("PD_UserName_Description", resourceCulture);
            }
        }
        
        public static string PD_UseRoundUp_Caption {
            get {
                return ResourceManager.GetString("PD_UseRoundUp_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseRoundUp_Description {
            get {
                return ResourceManager.GetString("PD_UseRoundUp_Description", resourceCulture);
            }
        }
        
        public static string PD_UserWeldTypeSourcePath_Caption {
            get {
                return ResourceManager.GetString("PD_UserWeldTypeSourcePath_Caption", resourceCulture);
            }
        }
        
        public static string PD_UserWeldTypeSourcePath_Description {
            get {
                return ResourceManager.GetString("PD_UserWeldTypeSourcePath_Description", resourceCulture);
            }
        }
        
        public static string PD_UserWeldTypeSourcePath_Filter {
            get {
                return ResourceManager.GetString("PD_UserWeldTypeSourcePath_Filter", resourceCulture);
            }
        }
        
        public static string PD_UserWeldTypeSourcePathForm_Title {
            get {
                return ResourceManager.GetString("PD_UserWeldTypeSourcePathForm_Title", resourceCulture);
            }
        }
        
        public static string PD_UseSmall2DObjectSize_Caption {
            get {
                return ResourceManager.GetString("PD_UseSmall2DObjectSize_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseSmall2DObjectSize_Description {
            get {
                return ResourceManager.GetString("PD_UseSmall2DObjectSize_Description", resourceCulture);
            }
        }
        
        public static string PD_UseSmoothSceneRotation_Caption {
            get {
                return ResourceManager.GetString("PD_UseSmoothSceneRotation_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseSmoothSceneRotation_Description {
            get {
                return ResourceManager.GetString("PD_UseSmoothSceneRotation_Description", resourceCulture);
            }
        }
        
        public static string PD_UseStatus_Caption {
            get {
                return ResourceManager.GetString("PD_UseStatus_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseStatus_Description {
            get {
                return ResourceManager.GetString("PD_UseStatus_Description", resourceCulture);
            }
        }
        
        public static string PD_UseStatusType_AssemblyDocument {
            get {
                return ResourceManager.GetString("PD_UseStatusType_AssemblyDocument", resourceCulture);
            }
        }
        
        public static string PD_UseStatusType_Default {
            get {
                return ResourceManager.GetString("PD_UseStatusType_Default", resourceCulture);
            }
        }
        
        public static string PD_UseStatusType_FragmentDocument {
            get {
                return ResourceManager.GetString("PD_UseStatusType_FragmentDocument", resourceCulture);
            }
        }
        
        public static string PD_UseTransparency_Caption {
            get {
                return ResourceManager.GetString("PD_UseTransparency_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseTransparency_Description {
            get {
                return ResourceManager.GetString("PD_UseTransparency_Description", resourceCulture);
            }
        }
        
        public static string PD_UseUniteNode_Caption {
            get {
                return ResourceManager.GetString("PD_UseUniteNode_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseUniteNode_Description {
            get {
                return ResourceManager.GetString("PD_UseUniteNode_Description", resourceCulture);
            }
        }
        
        public static string PD_UseVariablesInDbSearch_Caption {
            get {
                return ResourceManager.GetString("PD_UseVariablesInDbSearch_Caption", resourceCulture);
            }
        }
        
        public static string PD_UseVariablesInDbSearch_Description {
            get {
                return ResourceManager.GetString("PD_UseVariablesInDbSearch_Description", resourceCulture);
            }
        }
        
        public static string PD_Value_Caption {
            get {
                return ResourceManager.GetString("PD_Value_Caption", resourceCulture);
            }
        }
        
        public static string PD_Value_Description {
            get {
                return ResourceManager.GetString("PD_Value_Description", resourceCulture);
            }
        }
        
        public static string PD_VariableEditor_Item_Caption {
            get {
                return ResourceManager.GetString("PD_VariableEditor_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_VariableEditor_Item_Description {
            get {
                return ResourceManager.GetString("PD_VariableEditor_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_VariableEditorType_Dialog {
            get {
                return ResourceManager.GetString("PD_VariableEditorType_Dialog", resourceCulture);
            }
        }
        
        public static string PD_VariableEditorType_External {
            get {
                return ResourceManager.GetString("PD_VariableEditorType_External", resourceCulture);
            }
        }
        
        public static string PD_VariableEditorType_Standard {
            get {
                return ResourceManager.GetString("PD_VariableEditorType_Standard", resourceCulture);
            }
        }
        
        public static string PD_VBegin_Caption {
            get {
                return ResourceManager.GetString("PD_VBegin_Caption", resourceCulture);
            }
        }
        
        public static string PD_VBegin_Description {
            get {
                return ResourceManager.GetString("PD_VBegin_Description", resourceCulture);
            }
        }
        
        public static string PD_VChar_Caption {
            get {
                return ResourceManager.GetString("PD_VChar_Caption", resourceCulture);
            }
        }
        
        public static string PD_VChar_Description {
            get {
                return ResourceManager.GetString("PD_VChar_Description", resourceCulture);
            }
        }
        
        public static string PD_version_Caption {
            get {
                return ResourceManager.GetString("PD_version_Caption", resourceCulture);
            }
        }
        
        public static string PD_version_Description {
            get {
                return ResourceManager.GetString("PD_version_Description", resourceCulture);
            }
        }
        
        public static string PD_VertHorzTangent_Item_Caption {
            get {
                return ResourceManager.GetString("PD_VertHorzTangent_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_VertHorzTangent_Item_Description {
            get {
                return ResourceManager.GetString("PD_VertHorzTangent_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_VerticalDirection_BottomToTop {
            get {
                return ResourceManager.GetString("PD_VerticalDirection_BottomToTop", resourceCulture);
            }
        }
        
        public static string PD_VerticalDirection_TopToBottom {
            get {
                return ResourceManager.GetString("PD_VerticalDirection_TopToBottom", resourceCulture);
            }
        }
        
        public static string PD_View3D_Color_Caption {
            get {
                return ResourceManager.GetString("PD_View3D_Color_Caption", resourceCulture);
            }
        }
        
        public static string PD_View3D_Color_Description {
            get {
                return ResourceManager.GetString("PD_View3D_Color_Description", resourceCulture);
            }
        }
        
        public static string PD_View3D_Item_Caption {
            get {
                return ResourceManager.GetString("PD_View3D_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_View3D_Item_Description {
            get {
                return ResourceManager.GetString("PD_View3D_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ViewConstructionMode_AllInfinite {
            get {
                return ResourceManager.GetString("PD_ViewConstructionMode_AllInfinite", resourceCulture);
            }
        }
        
        public static string PD_ViewConstructionMode_AllTruncated {
            get {
                return ResourceManager.GetString("PD_ViewConstructionMode_AllTruncated", resourceCulture);
            }
        }
        
        public static string PD_ViewConstructionMode_DefaultInfinite {
            get {
                return ResourceManager.GetString("PD_ViewConstructionMode_DefaultInfinite", resourceCulture);
            }
        }
        
        public static string PD_ViewConstructionMode_DefaultTruncated {
            get {
                return ResourceManager.GetString("PD_ViewConstructionMode_DefaultTruncated", resourceCulture);
            }
        }
        
        public static string PD_ViewNaming_Category {
            get {
                return ResourceManager.GetString("PD_ViewNaming_Category", resourceCulture);
            }
        }
        
        public static string PD_ViewToolBar_Caption {
            get {
                return ResourceManager.GetString("PD_ViewToolBar_Caption", resourceCulture);
            }
        }
        
        public static string PD_ViewToolBar_Description {
            get {
                return ResourceManager.GetString("PD_ViewToolBar_Description", resourceCulture);
            }
        }
        
        public static string PD_Visible {
            get {
                return ResourceManager.GetString("PD_Visible", resourceCulture);
            }
        }
        
        public static string PD_Visible_Caption {
            get {
                return ResourceManager.GetString("PD_Visible_Caption", resourceCulture);
            }
        }
        
        public static string PD_Visible_Description {
            get {
                return ResourceManager.GetString("PD_Visible_Description", resourceCulture);
            }
        }
        
        public static string PD_VisibleWhenEnableGridSnap {
            get {
                return ResourceManager.GetString("PD_VisibleWhenEnableGridSnap", resourceCulture);
            }
        }
        
        public static string PD_VisibleWhenEnableZoneSpec {
            get {
                return ResourceManager.GetString("PD_VisibleWhenEnableZoneSpec", resourceCulture);
            }
        }
        
        public static string PD_WalkInfoAngleSpeed_Caption {
            get {
                return ResourceManager.GetString("PD_WalkInfoAngleSpeed_Caption", resourceCulture);
            }
        }
        
        public static string PD_WalkInfoAngleSpeed_Description {
            get {
                return ResourceManager.GetString("PD_WalkInfoAngleSpeed_Description", resourceCulture);
            }
        }
        
        public static string PD_WalkInfoSpeed_Caption {
            get {
                return ResourceManager.GetString("PD_WalkInfoSpeed_Caption", resourceCulture);
            }
        }
        
        public static string PD_WalkInfoSpeed_Description {
            get {
                return ResourceManager.GetString("PD_WalkInfoSpeed_Description", resourceCulture);
            }
        }
        
        public static string PD_WasdStep_Caption {
            get {
                return ResourceManager.GetString("PD_WasdStep_Caption", resourceCulture);
            }
        }
        
        public static string PD_WasdStep_Description {
            get {
                return ResourceManager.GetString("PD_WasdStep_Description", resourceCulture);
            }
        }
        
        public static string PD_WeldFolders_Caption {
            get {
                return ResourceManager.GetString("PD_WeldFolders_Caption", resourceCulture);
            }
        }
        
        public static string PD_WeldingPointPrefix_Caption {
            get {
                return ResourceManager.GetString("PD_WeldingPointPrefix_Caption", resourceCulture);
            }
        }
        
        public static string PD_WeldingPointPrefix_Description {
            get {
                return ResourceManager.GetString("PD_WeldingPointPrefix_Description", resourceCulture);
            }
        }
        
        public static string PD_Width_Caption {
            get {
                return ResourceManager.GetString("PD_Width_Caption", resourceCulture);
            }
        }
        
        public static string PD_Width_Description {
            get {
                return ResourceManager.GetString("PD_Width_Description", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_AutoMenu {
            get {
                return ResourceManager.GetString("PD_Windows_40_AutoMenu", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_CreateRulers {
            get {
                return ResourceManager.GetString("PD_Windows_40_CreateRulers", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_CreateScrollBars {
            get {
                return ResourceManager.GetString("PD_Windows_40_CreateScrollBars", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_DoubleBufferRedraw {
            get {
                return ResourceManager.GetString("PD_Windows_40_DoubleBufferRedraw", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_DrawingViewToolBar {
            get {
                return ResourceManager.GetString("PD_Windows_40_DrawingViewToolBar", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_EditInPlaceToolBar {
            get {
                return ResourceManager.GetString("PD_Windows_40_EditInPlaceToolBar", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_FEATaskModelToolBar {
            get {
                return ResourceManager.GetString("PD_Windows_40_FEATaskModelToolBar", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_HalfTone {
            get {
                return ResourceManager.GetString("PD_Windows_40_HalfTone", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_LockDockingPanes {
            get {
                return ResourceManager.GetString("PD_Windows_40_LockDockingPanes", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_OptionsStatic {
            get {
                return ResourceManager.GetString("PD_Windows_40_OptionsStatic", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_SelectionFilterToolBar {
            get {
                return ResourceManager.GetString("PD_Windows_40_SelectionFilterToolBar", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_ShowCommandNamesInToolTips {
            get {
                return ResourceManager.GetString("PD_Windows_40_ShowCommandNamesInToolTips", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_ShowModelTreeInViews {
            get {
                return ResourceManager.GetString("PD_Windows_40_ShowModelTreeInViews", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_ShowSearchToolBarInModelTree {
            get {
                return ResourceManager.GetString("PD_Windows_40_ShowSearchToolBarInModelTree", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_SplitViewToolBar {
            get {
                return ResourceManager.GetString("PD_Windows_40_SplitViewToolBar", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_ViewToolBar {
            get {
                return ResourceManager.GetString("PD_Windows_40_ViewToolBar", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_WrapAutoMenu {
            get {
                return ResourceManager.GetString("PD_Windows_40_WrapAutoMenu", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_Zoom {
            get {
                return ResourceManager.GetString("PD_Windows_40_Zoom", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_ZoomByWheel {
            get {
                return ResourceManager.GetString("PD_Windows_40_ZoomByWheel", resourceCulture);
            }
        }
        
        public static string PD_Windows_40_ZoomMove {
            get {
                return ResourceManager.GetString("PD_Windows_40_ZoomMove", resourceCulture);
            }
        }
        
        public static string PD_Windows_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Windows_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_WindowsShown_Caption {
            get {
                return ResourceManager.GetString("PD_WindowsShown_Caption", resourceCulture);
            }
        }
        
        public static string PD_WindowsShown_Description {
            get {
                return ResourceManager.GetString("PD_WindowsShown_Description", resourceCulture);
            }
        }
        
        public static string PD_WireAllowance_Caption {
            get {
                return ResourceManager.GetString("PD_WireAllowance_Caption", resourceCulture);
            }
        }
        
        public static string PD_WireAllowance_Description {
            get {
                return ResourceManager.GetString("PD_WireAllowance_Description", resourceCulture);
            }
        }
        
        public static string PD_WireDrawMode_DashDotted {
            get {
                return ResourceManager.GetString("PD_WireDrawMode_DashDotted", resourceCulture);
            }
        }
        
        public static string PD_WireDrawMode_Dashed {
            get {
                return ResourceManager.GetString("PD_WireDrawMode_Dashed", resourceCulture);
            }
        }
        
        public static string PD_WireDrawMode_Dotted {
            get {
                return ResourceManager.GetString("PD_WireDrawMode_Dotted", resourceCulture);
            }
        }
        
        public static string PD_WireDrawMode_Solid {
            get {
                return ResourceManager.GetString("PD_WireDrawMode_Solid", resourceCulture);
            }
        }
        
        public static string PD_WorkPlane_Category {
            get {
                return ResourceManager.GetString("PD_WorkPlane_Category", resourceCulture);
            }
        }
        
        public static string PD_WorkplanePageFormat_Caption {
            get {
                return ResourceManager.GetString("PD_WorkplanePageFormat_Caption", resourceCulture);
            }
        }
        
        public static string PD_WorkplanePageFormat_Description {
            get {
                return ResourceManager.GetString("PD_WorkplanePageFormat_Description", resourceCulture);
            }
        }
        
        public static string PD_WorkplaneStandart_Ansi {
            get {
                return ResourceManager.GetString("PD_WorkplaneStandart_Ansi", resourceCulture);
            }
        }
        
        public static string PD_WorkplaneStandart_Eskd {
            get {
                return ResourceManager.GetString("PD_WorkplaneStandart_Eskd", resourceCulture);
            }
        }
        
        public static string PD_WorkplaneVisible_Caption {
            get {
                return ResourceManager.GetString("PD_WorkplaneVisible_Caption", resourceCulture);
            }
        }
        
        public static string PD_WorkplaneVisible_Description {
            get {
                return ResourceManager.GetString("PD_WorkplaneVisible_Description", resourceCulture);
            }
        }
        
        public static string PD_WpCreateAxes_Caption {
            get {
                return ResourceManager.GetString("PD_WpCreateAxes_Caption", resourceCulture);
            }
        }
        
        public static string PD_WpCreateAxes_Description {
            get {
                return ResourceManager.GetString("PD_WpCreateAxes_Description", resourceCulture);
            }
        }
        
        public static string PD_WpFontName_Caption {
            get {
                return ResourceManager.GetString("PD_WpFontName_Caption", resourceCulture);
            }
        }
        
        public static string PD_WpFontName_Description {
            get {
                return ResourceManager.GetString("PD_WpFontName_Description", resourceCulture);
            }
        }
        
        public static string PD_WpInnerLines_Caption {
            get {
                return ResourceManager.GetString("PD_WpInnerLines_Caption", resourceCulture);
            }
        }
        
        public static string PD_WpInnerLines_Description {
            get {
                return ResourceManager.GetString("PD_WpInnerLines_Description", resourceCulture);
            }
        }
        
        public static string PD_WPRotate_Caption {
            get {
                return ResourceManager.GetString("PD_WPRotate_Caption", resourceCulture);
            }
        }
        
        public static string PD_WPRotate_Description {
            get {
                return ResourceManager.GetString("PD_WPRotate_Description", resourceCulture);
            }
        }
        
        public static string PD_WpSelectByAllLines_Caption {
            get {
                return ResourceManager.GetString("PD_WpSelectByAllLines_Caption", resourceCulture);
            }
        }
        
        public static string PD_WpSelectByAllLines_Description {
            get {
                return ResourceManager.GetString("PD_WpSelectByAllLines_Description", resourceCulture);
            }
        }
        
        public static string PD_WpStandart_Caption {
            get {
                return ResourceManager.GetString("PD_WpStandart_Caption", resourceCulture);
            }
        }
        
        public static string PD_WpStandart_Description {
            get {
                return ResourceManager.GetString("PD_WpStandart_Description", resourceCulture);
            }
        }
        
        public static string PD_WrapAutoMenu_Caption {
            get {
                return ResourceManager.GetString("PD_WrapAutoMenu_Caption", resourceCulture);
            }
        }
        
        public static string PD_WrapAutoMenu_Description {
            get {
                return ResourceManager.GetString("PD_WrapAutoMenu_Description", resourceCulture);
            }
        }
        
        public static string PD_WriteGeometry_Caption {
            get {
                return ResourceManager.GetString("PD_WriteGeometry_Caption", resourceCulture);
            }
        }
        
        public static string PD_WriteGeometry_Description {
            get {
                return ResourceManager.GetString("PD_WriteGeometry_Description", resourceCulture);
            }
        }
        
        public static string PD_XH_Caption {
            get {
                return ResourceManager.GetString("PD_XH_Caption", resourceCulture);
            }
        }
        
        public static string PD_XH_Description {
            get {
                return ResourceManager.GetString("PD_XH_Description", resourceCulture);
            }
        }
        
        public static string PD_XL_Caption {
            get {
                return ResourceManager.GetString("PD_XL_Caption", resourceCulture);
            }
        }
        
        public static string PD_XL_Description {
            get {
                return ResourceManager.GetString("PD_XL_Description", resourceCulture);
            }
        }
        
        public static string PD_XorMark_Caption {
            get {
                return ResourceManager.GetString("PD_XorMark_Caption", resourceCulture);
            }
        }
        
        public static string PD_XorMark_Description {
            get {
                return ResourceManager.GetString("PD_XorMark_Description", resourceCulture);
            }
        }
        
        public static string PD_Y_Description {
            get {
                return ResourceManager.GetString("PD_Y_Description", resourceCulture);
            }
        }
        
        public static string PD_YH_Caption {
            get {
                return ResourceManager.GetString("PD_YH_Caption", resourceCulture);
            }
        }
        
        public static string PD_YH_Description {
            get {
                return ResourceManager.GetString("PD_YH_Description", resourceCulture);
            }
        }
        
        public static string PD_YL_Caption {
            get {
                return ResourceManager.GetString("PD_YL_Caption", resourceCulture);
            }
        }
        
        public static string PD_YL_Description {
            get {
                return ResourceManager.GetString("PD_YL_Description", resourceCulture);
            }
        }
        
        public static string PD_Zones_Caption {
            get {
                return ResourceManager.GetString("PD_Zones_Caption", resourceCulture);
            }
        }
        
        public static string PD_Zones_Category {
            get {
                return ResourceManager.GetString("PD_Zones_Category", resourceCulture);
            }
        }
        
        public static string PD_Zones_Description {
            get {
                return ResourceManager.GetString("PD_Zones_Description", resourceCulture);
            }
        }
        
        public static string PD_Zones_Item_Caption {
            get {
                return ResourceManager.GetString("PD_Zones_Item_Caption", resourceCulture);
            }
        }
        
        public static string PD_Zones_Item_Description {
            get {
                return ResourceManager.GetString("PD_Zones_Item_Description", resourceCulture);
            }
        }
        
        public static string PD_ZonesMode_Caption {
            get {
                return ResourceManager.GetString("PD_ZonesMode_Caption", resourceCulture);
            }
        }
        
        public static string PD_ZonesMode_Description {
            get {
                return ResourceManager.GetString("PD_ZonesMode_Description", resourceCulture);
            }
        }
        
        public static string PD_Zoom_Caption {
            get {
                return ResourceManager.GetString("PD_Zoom_Caption", resourceCulture);
            }
        }
        
        public static string PD_Zoom_Description {
            get {
                return ResourceManager.GetString("PD_Zoom_Description", resourceCulture);
            }
        }
        
        public static string PD_ZoomByWheel_Caption {
            get {
                return ResourceManager.GetString("PD_ZoomByWheel_Caption", resourceCulture);
            }
        }
        
        public static string PD_ZoomByWheel_Description {
            get {
                return ResourceManager.GetString("PD_ZoomByWheel_Description", resourceCulture);
            }
        }
        
        public static string PD_ZoomMove_Caption {
            get {
                return ResourceManager.GetString("PD_ZoomMove_Caption", resourceCulture);
            }
        }
        
        public static string PD_ZoomMove_Description {
            get {
                return ResourceManager.GetString("PD_ZoomMove_Description", resourceCulture);
            }
        }
    }
}
