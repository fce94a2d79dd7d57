/*
 * A partial properties form that binds a native chain editor to one Object3D and reports edits
 * through the Changed event. Update swaps in another object from the same document and pushes that
 * object's write handle to the editor host. It then calls the parameterless Update. GetModelObject
 * picks the read or write handle of the current object. OnChainEditorDestroy records that the
 * native control is gone, and logs the managed stack if that happens during an update.
 * Dispose(true) runs Free2 before the base disposal, and Dispose(false) runs only the base
 * disposal.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;

using SelroLia.Model.Model3D;

namespace SelroLia.Command
{
	public sealed partial class Object3dTransformationForm : PropertiesWindowForm
	{
		#region Methods
		public unsafe void Update( SelroLia.Model.Model3D.Object3D object3d )
		{
			// The document check runs before any assignment, so _object stays unchanged when the
			// exception is thrown.
			if( _object.Document != object3d.Document )
				throw new ArgumentException( "Different documents not supported" );
			_object = object3d;
			// Passing true means the editor host receives HandleForSet of the object just
			// assigned, not its read handle.
			__Interop.Object3dTransformationForm.Update( _editorHost, GetModelObject( true ) );
			Update();
			// Keeps the form reachable until the native calls above have returned.
			GC.KeepAlive( this );
		}

		public void ApplyTransformation()
		{
			ApplyTransformation( _object );
		}
		#endregion

		#region Events
		public partial class ChangedEventArgs : EventArgs
		{
			#region Ctor
			internal ChangedEventArgs( Object3D obj )
			{
				_object = obj;
			}
			#endregion

			#region Properties
			public Object3D Object3d
			{
				get
				{
					return _object;
				}
			}
			#endregion
		}

		public event EventHandler<ChangedEventArgs>	Changed;
		#endregion

		#region Methods
		unsafe internal SelScnObj* GetModelObject( [MarshalAs( UnmanagedType.I1 )] bool forSet )
		{
			var res = forSet ? _object.HandleForSet : _object.HandleForGet;
			GC.KeepAlive( this );
			return ( SelScnObj* )res;
		}

		internal void RaiseChanged()
		{
			// Copying the delegate to a local means a handler removed between the null test and
			// the call cannot turn the call into a null invocation.
			var changed = Changed;
			if( changed != null )
				changed( this, new ChangedEventArgs( _object ) );
		}

		internal void OnChainEditorDestroy()
		{
			// When _updateInProgress is set, the destroy notice arrived in the middle of an
			// update, so the managed stack is logged at debug severity before the flag is set.
			if( _updateInProgress ) {
				var stack = Environment.StackTrace;
				__Interop.Global.TFLog( TFLogSeverity.Debug, "Object3dTransformationForm::OnChainEditorDestroy called from within Update. ManagedStack:\n" + stack );
			}

			_controlDestroyed = true;
			GC.KeepAlive( this );
		}

		[HandleProcessCorruptedStateExceptions]
		protected sealed override void Dispose( [MarshalAs( UnmanagedType.I1 )] bool A_0 )
		{
			// On explicit disposal, the finally runs the base disposal even if Free2 throws. The
			// finalizer path skips Free2.
			if( A_0 ) {
				try {
					Free2();
				}
				finally {
					base.Dispose( true );
				}
			}
			else {
				base.Dispose( false );
			}
		}
		#endregion

		#region Fields
		unsafe private TFDocRegenContext*										_docRegenCtx;
		unsafe private mnp3d.IChainEditorHost*									_editorHost;
		unsafe private mnp3d.IChainEditViewParent*								_viewParent;
		unsafe private mnp3d.IChainEditView*									_control;
		private bool															_controlDestroyed;
		private bool															_updateInProgress;
		private bool															_fromPrimaryTransf;
		#endregion
	}
}
