/*
 * Wraps a native TFModelLine record as an Outline, adding only typed views of its get and set
 * handles.
 */
using System;

namespace SelroLia.Model.Model2D
{
	/// <summary>
	/// Отрезок
	/// </summary>
	/// 
	public class SegmentOutline : Outline
	{
        internal SegmentOutline( IntPtr Handle ) : base( Handle ) { }
        /// <summary>
        /// Casts HandleForGet to TFModelLine* while the two handle arrays are pinned.
        /// </summary>
        internal unsafe   TFModelLine *  repGet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( TFModelLine * ) HandleForGet; } } } } }
        internal unsafe   TFModelLine *  repSet { get { unsafe { fixed ( void * ptrs = &ParametricHandlesPointerArray [3] ) { fixed ( void * ptrh = &ObjectHandleArray [0] ) { return ( TFModelLine * ) HandleForSet; } } } } }
    }
 
}
