using System;
using System.Linq;
using System.Reflection;
using SelroLia;
using SelroLia.Model;
using SelroLia.Model.Model3D;
using SelroLia.Model.Model3D.Geometry;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Model3D
{
	public unsafe class Model3DTests : SessionTest
	{
		static Document NewModel()
		{
			return Application.NewDocument(true, false);
		}

		static IntPtr NewNative(Document doc, ObjectType type)
		{
			return (IntPtr)NativeMethods.NewObject((CTfw32Doc*)doc.Handle, type);
		}

		// A cut keeps its operand and workplane; Orientation is stored inverted on every cut parameter.
		[Fact]
		public void CutKeepsOperandsAndInvertedOrientation()
		{
			Document doc = NewModel();
			var cut = new CutOperation(NewNative(doc, ObjectType.CutOperation));
			var pipe = new Pipe(doc);
			cut.Operation = pipe;
			Assert.Same(pipe, cut.Operation);
			Assert.False(cut.Orientation);
			cut.Workplane = new Workplane(NewNative(doc, ObjectType.Workplane));
			cut.Orientation = true;
			Assert.True(cut.Orientation);
			Assert.False(CutOperationNativeDirection(cut));
		}

		static bool CutOperationNativeDirection(CutOperation cut)
		{
			return Object3D.CutOper_GetDirection((CutOper*)cut.HandleForGet, 0);
		}

		// A bend hands the host its face's reference and its axis as object, geometry type and method, each in its place.
		[Fact]
		public void BendHandsFaceAndAxisToHost()
		{
			Document doc = NewModel();
			var bend = (Bend)ModelObject.FromHandle(NewNative(doc, ObjectType.Bend));
			var face = new TopolReference(NewNative(doc, ObjectType.Face));
			bend.Face = new ModelFace(face, IntPtr.Zero);
			var surface = new CylinderWorkSurface(doc);
			bend.BendAxis = surface.Geometry.Axis;
			CBendOper* native = Host.Struct3D<CBendOper>((void*)bend.HandleForGet);
			Assert.Equal(face.HandleForGet, (IntPtr)native->Face);
			Assert.Equal(surface.HandleForGet, (IntPtr)native->Axis.Object);
			Assert.Equal((EGeometricType)2, native->Axis.Type);
			Assert.Equal((EGeometricMethod)53, native->Axis.Method);
		}

		// A spatial work surface made in the host is found again by its stored kind; the cylinder's Param mapping is
		// inverted.
		[Fact]
		public void WorkSurfacesAreFoundAgainByKind()
		{
			Document doc = NewModel();
			IntPtr surface = NewNative(doc, ObjectType.SpatialWorkSurface);
			Module1.jqh((SpecOrtCoordSystems*)surface, SpecOrtCoordSystems.TypeofSpecialOrthogonalCoordinateSystems.TypeOfSpecCoordSys_Tor);
			Assert.IsType<TorusWorkSurface>(ModelObject.FromHandle(surface));
			var cylinder = new CylinderWorkSurface(doc);
			cylinder.Param = ParamType.Cylindrical;
			Assert.Equal(SpecOrtCoordSystems.TypeofWarpingforCone.TypeOfWarping_AsSpiral,
				Host.Struct3D<SpecOrtCoordSystems>((void*)cylinder.HandleForGet)->Warping);
		}

		// A points LCS keeps its flags in their own bits; OneColor is an inverted bit.
		[Fact]
		public void LcsKeepsItsFlagsInTheirBits()
		{
			var lcs = new PointsLCS(NewModel());
			Assert.True(lcs.OneColor);
			lcs.External = true;
			lcs.OneColor = false;
			lcs.MoveX = true;
			Assert.Equal(0x22, *Module1.LCSystem2Dto3DGetPropertiesGet((LCSystem2Dto3D*)lcs.HandleForGet));
			Assert.False(lcs.MoveY);
		}

		// An imported LCS and the view kinds the host keeps come back as their classes, views also after the
		// document is reopened.
		[Fact]
		public void HostKindsComeBackAsTheirClasses()
		{
			Document doc = NewModel();
			IntPtr lcs = NewNative(doc, ObjectType.LCS);
			Module1.LCSystem2Dto3DSetType((LCSystem2Dto3D*)lcs, LCSystem2Dto3D.e_LCSType.type_lsc_imported, false);
			Assert.IsType<ImportedLCS>(ModelObject.FromHandle(lcs));
			new NonStandardProjection(doc);
			NativeMethods.SetObjectSubType((CTFObject*)NewNative(doc, ObjectType.Projection), (int)CViewData.ViewKind.Element);
			string file = TempFile();
			Assert.True(doc.SaveAs(file));
			doc.Close();
			Document reopened = Application.OpenDocument(file, false);
			Assert.Equal(new[] { typeof(NonStandardProjection), typeof(ElementProjection) },
				reopened.Projections.Cast<object>().Select(o => o.GetType()).ToArray());
		}

		// The profile's spline conversion flag and thickness parameters are stored apart.
		[Fact]
		public void ProfileKeepsThicknessAndFlags()
		{
			Document doc = NewModel();
			var profile = new SketchProfile(doc);
			profile.Thickness.Thickness1 = new Parameter(2.0);
			profile.Thickness.ThicknessType = SelroLia.Model.Model3D.Thickness.Inward;
			profile.Thickness.ThicknessType = SelroLia.Model.Model3D.Thickness.Outward;
			Assert.Equal(1, *Profile2Dto3D.get_Flags((Profile2Dto3D*)profile.HandleForGet));
			Assert.Equal(0.0, profile.Thickness.Thickness2.Value);
			Assert.False(profile.ConvertToSpline.Convert);
			profile.ConvertToSpline.Convert = true;
			Assert.True(profile.ConvertToSpline.Convert);
		}

		// A drawing projection draws edges only when the host set both of its edge flags.
		[Fact]
		public void ProjectionEdgeModeNeedsBothFlags()
		{
			var view = new NonStandardProjection(NewModel());
			var native = (CTFObject*)view.HandleForGet;
			NativeMethods.SetFlag(native, (ParentType)6609, 16u);
			Assert.Equal(ProjectionClass.AllVisible, view.GetEdgeMode());
			NativeMethods.SetFlag(native, (ParentType)6609, 268435456u);
			Assert.Equal(ProjectionClass.DrawEdge, view.GetEdgeMode());
		}

		// An end fitting is loaded from its fragment file and fixed by the file's LCS at its node on the path;
		// a file without an LCS is refused; cutting items are added and removed, a null one refused.
		[Fact]
		public void PipeEndFittingIsFixedFromFragmentFile()
		{
			Document part = NewModel();
			new PointsLCS(part).Name = "Flange";
			string file = TempFile(), empty = TempFile();
			Assert.True(part.SaveAs(file));
			Assert.True(NewModel().SaveAs(empty));
			Document doc = NewModel();
			var pipe = new Pipe(doc);
			pipe.Path = new Path3D(doc);
			pipe.BeginBorder.AddOffset(new Parameter(4.0));
			pipe.BeginPart = file;
			Assert.True(pipe.IsSetBeginPart);
			Assert.False(pipe.IsSetEndPart);
			var fitting = (InternalFragment3D)ModelObject.FromHandle((IntPtr)pipe.GetSatelliteFragment(0, false));
			Assert.Equal(new[] { "Flange" }, fitting.GetElevableLCS());
			Assert.Equal(4.0, ((OnWirePoint)ModelObject.FromHandle((IntPtr)pipe.GetSatelliteNode(0, false))).Offset.Value);
			Assert.Same(doc, Application.ActiveDocument);
			var other = new Pipe(doc);
			Assert.True(pipe.AddCuttingItem(other));
			Assert.False(pipe.AddCuttingItem(null));
			Assert.Equal(1, pipe.CountCuttingItem);
			Assert.True(pipe.RemoveCuttingItem(other));
			Assert.Equal(0, pipe.CountCuttingItem);
			Assert.Throws<ObjectDisposedException>(() => pipe.EndPart = empty);
		}

		// A pipe's end offset changed inside a change block moves its end node when the block ends.
		[Fact]
		public void PipeEndNodeFollowsOffsetWhenChangesEnd()
		{
			Document part = NewModel();
			new PointsLCS(part).Name = "Flange";
			string file = TempFile();
			Assert.True(part.SaveAs(file));
			Document doc = NewModel();
			var pipe = new Pipe(doc);
			pipe.Path = new Path3D(doc);
			pipe.BeginPart = file;
			doc.BeginChanges();
			pipe.BeginBorder.AddOffset(new Parameter(6.0));
			doc.EndChanges();
			var end = (OnWirePoint)ModelObject.FromHandle((IntPtr)pipe.GetSatelliteNode(0, false));
			Assert.Equal(6.0, end.Offset.Value);
			end.Parameterization = OnWirePoint.ParameterizationType.ByOffset;
			end.Parameterization = OnWirePoint.ParameterizationType.ByParameter;
			Assert.Equal(OnWirePoint.ParameterizationType.ByParameter, end.Parameterization);
		}

		// Geometry.Create by subtype; equal geometries need the same type, method and owner; CheckBodies skips null.
		[Fact]
		public void GeometryByTypeAndEquality()
		{
			Document doc = NewModel();
			var node = new CoordinateNode3D(doc);
			Assert.IsType<ModelAxis>(Geometry.Create(node, (IntPtr)2, (IntPtr)5));
			Assert.Null(Geometry.Create(node, (IntPtr)6, (IntPtr)5));
			Assert.True(node.Geometry.Point.Equals(node.Geometry.Point));
			Assert.False(node.Geometry.Point.Equals(new CoordinateNode3D(doc).Geometry.Point));
			Assert.Empty(BaseBody.CheckBodies(new BaseBody[] { null, new Body(0) }));
		}

		// Changing a simplification's source drops its cached arrays.
		[Fact]
		public void SimplificationDropsCachedArrays()
		{
			Document doc = NewModel();
			var simplification = new Simplification(NewNative(doc, ObjectType.Simplification));
			var faces = simplification.Faces;
			simplification.Operation = new Pipe(doc);
			Assert.NotSame(faces, simplification.Faces);
		}

		// A face added to a saved document's simplification comes back as a face, and the document is changed.
		[Fact]
		public void FacesComeBackAndAddingChangesDocument()
		{
			Document doc = NewModel();
			var simplification = new Simplification(NewNative(doc, ObjectType.Simplification));
			var face = (TopolReference)ModelObject.FromHandle(NewNative(doc, ObjectType.Face));
			Assert.True(doc.SaveAs(TempFile()));
			simplification.Faces.Add(new ModelFace(face, IntPtr.Zero));
			Assert.True(doc.Changed);
			Assert.Same(face, Assert.IsType<ModelFace>(simplification.Faces[0]).Reference);
		}

		// The transformation panel applies to its object and reports the change.
		[Fact]
		public void TransformationPanelAppliesToObject()
		{
			Document doc = NewModel();
			var node = new CoordinateNode3D(doc);
			var form = new SelroLia.Command.Object3dTransformationForm(node);
			Object3D changed = null;
			form.Changed += (s, e) => changed = e.Object3d;
			form.ApplyTransformation();
			Assert.True(Host.Field<bool>((void*)node.HandleForGet, "Transformed"));
			Assert.Same(node, changed);
		}

		// Appended to a properties window, the transformation panel gives its control's window, in which the host's
		// chain-edit view is made; the view goes with the window and tells the panel.
		[Fact]
		public void TransformationPanelShowsChainEditView()
		{
			var form = new SelroLia.Command.Object3dTransformationForm(new CoordinateNode3D(NewModel()));
			var window = new SelroLia.Command.PropertiesWindow();
			window.AppendForm(form);
			IntPtr view = window.Forms[0].GenerateFormView();
			Assert.True(mnp3d.ChainEditor.Views.ContainsKey(view));
			window.Dispose();
			Assert.False(mnp3d.ChainEditor.Views.ContainsKey(view));
			Assert.True((bool)form.GetType().GetField("_controlDestroyed", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
		}
	}
}
