using System;
using SelroLia.Model.Model3D;

namespace SelroLia.Command
{
	public sealed partial class Object3dTransformationForm
	{
		private Object3D _object;

		public partial class ChangedEventArgs
		{
			private Object3D _object;
		}

		/// <summary>
		/// A properties-window panel hosting the host's chain editor of the object's transformations.
		/// Add it with PropertiesWindow.AppendForm.
		/// </summary>
		public unsafe Object3dTransformationForm(Object3D object3d)
		{
			_object = object3d;
			_editorHost = mnp3d.ChainEditor.CreateHost(GetModelObject(false));
			_docRegenCtx = NativeApi.GetDocRegenContext(object3d.Document.GetDocument());
			Caption = "Transformation";
			Control = new System.Windows.Forms.UserControl();
			Control.HandleCreated += (sender, e) => CreateView();
		}

		/// <summary>
		/// Makes the host's chain-edit view in the control's window; the host calls OnChainEditorDestroy when the view goes.
		/// </summary>
		private unsafe void CreateView()
		{
			_viewParent = mnp3d.ChainEditor.CreateViewParent(this);
			_control = mnp3d.ChainEditor.CreateView(_editorHost, _viewParent, _docRegenCtx, Control.Handle);
		}

		/// <summary>
		/// Refreshes the editor from its object.
		/// </summary>
		public unsafe void Update()
		{
			_updateInProgress = true;
			try {
				mnp3d.ChainEditor.Refresh(_editorHost);
			}
			finally {
				_updateInProgress = false;
			}
		}

		/// <summary>
		/// Applies the transformations of the editor to the object and reports the change.
		/// </summary>
		public unsafe void ApplyTransformation(Object3D object3d)
		{
			mnp3d.ChainEditor.Apply(_editorHost, (SelScnObj*)object3d.HandleForSet);
			RaiseChanged();
		}

		private unsafe void Free2()
		{
			mnp3d.ChainEditor.DestroyHost(_editorHost);
			_editorHost = null;
			_control = null;
			_viewParent = null;
		}
	}
}
