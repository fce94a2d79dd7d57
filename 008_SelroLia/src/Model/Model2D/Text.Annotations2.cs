using System;

namespace SelroLia.Model.Model2D
{
    public partial class LineText
    {
        /// <summary>
        /// The string of the text.
        /// </summary>
        public unsafe string TextValue
        {
            get { string result = NativeMethods.GetTextString(repGet); GC.KeepAlive(this); return result; }
            set { NativeMethods.SetTextString(repSet, value); GC.KeepAlive(this); }
        }

        /// <summary>
        /// The X coordinate of the text's anchor point, as placed.
        /// </summary>
        public unsafe double AbsX
        {
            get { double result = repGet->GetModelPoint()->getX(); GC.KeepAlive(this); return result; }
        }

        /// <summary>
        /// The Y coordinate of the text's anchor point, as placed.
        /// </summary>
        public unsafe double AbsY
        {
            get { double result = repGet->GetModelPoint()->getY(); GC.KeepAlive(this); return result; }
        }

        public unsafe TextHorizontalAlignment HorizontalAlignment
        {
            get { TextHorizontalAlignment result = NativeMethods.GetTextHorizontalAlignment(repGet); GC.KeepAlive(this); return result; }
        }

        public unsafe TextVerticalAlignment VerticalAlignment
        {
            get { TextVerticalAlignment result = NativeMethods.GetTextVerticalAlignment(repGet); GC.KeepAlive(this); return result; }
        }
    }
}
