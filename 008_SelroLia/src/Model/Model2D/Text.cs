/*
 * Wraps native text records for managed callers. The abstract Text base turns HandleForGet and
 * HandleForSet into typed pointers: repGet is used for reads and repSet for writes. LineText and
 * CopyText report their own subtype, and LineText writes its position and node binding into the
 * native model point. The FontStyle wrapper is created on first use and kept. ParaFormat is a
 * plain value type for paragraph layout, and it holds a managed list of tab stops.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Model.Model2D
{
    /// <summary>
    /// Текстовый объект.
    /// </summary>
    public abstract partial class Text : Object2D, IModelObjectWithLayer
    {
        /// <summary>
        /// Stays null until FontStyle is first read. After that the same instance is returned every
        /// time.
        /// </summary>
        private FontStyle repFontStyle;

        unsafe internal TFTEXT* repGet
        {
            get
            {
                void* tmp = (void*)HandleForGet;
                
                // Keeps this wrapper reachable until the handle has been read, so it can't be
                // collected while the raw pointer is being produced.
                GC.KeepAlive(this);

                return (TFTEXT*)tmp;
            }
        }
        
        /// <summary>
        /// Reads HandleForSet instead of HandleForGet. The LineText setters go through this
        /// accessor, while the Node getter uses repGet.
        /// </summary>
        unsafe internal TFTEXT* repSet
        {
            get
            {
                void* tmp = (void*)HandleForSet;

                GC.KeepAlive(this);

                return (TFTEXT*)tmp;
            }
        }

        /// <summary>
        /// This constructor forwards fAddToContainer to the base and then creates a default style
        /// from Document. The one-argument constructor below forwards false and creates no style.
        /// </summary>
        internal Text(IntPtr Handle, [MarshalAs(UnmanagedType.U1)] bool fAddToContainer) 
                 : base(Handle, fAddToContainer) 
        { 
            CreateDefaultStyle(Document);
        }

        internal Text(IntPtr Handle) : base(Handle, false) { }

        /// <summary>
        /// <para>Определяет тип группы объектов.</para>
        /// </summary>
        /// 
        /// <value>Read-only property.</value>
        /// 
        /// <remarks>ObjectType.Text</remarks>
        public override ObjectType GroupType
        {
            get { return ObjectType.Text; }
        }

        public override Page Page
        {
            get { return base.Page; }
        }

        /// <summary>
        ///  <para>Определяет подтип объекта TYPE_2DTEXT.</para>
        /// </summary>
        /// <value>Read-only property.</value>
        /// <returns>
        ///  <list type="leftIndent">
        ///   <item>
        ///    <description>TFD_TEXTLINE - линейный текст;</description>
        ///   </item>
        ///   <item>
        ///    <description>TFD_TEXTCOPY - текст-копия.</description>
        ///   </item>
        ///  </list>
        /// </returns>
        public virtual TextType SubType
        {
            // The base reports Undefined. LineText and CopyText override this with LineText and
            // CopyText.
            get { return TextType.Undefined; }
        }

        /// <summary>
        /// Заполняет параметры шрифта (<see cref="T:SelroLia.Model.Text.FontStyle"/>). 
        /// </summary>
        /// <remarks>
        /// Если у объекта не определен стиль, то присваивает текущий для рабочего документа документа.
        /// </remarks>
		public FontStyle FontStyle
		{
			get
            {
                // Creates the FontStyle on first access, bound to this text. Later reads get the
                // cached object, so changes made through it persist on this wrapper.
                if(null == repFontStyle)
                    repFontStyle = new FontStyle(this);
                return repFontStyle;
            }
		}
    }

    /// <summary>
    /// Линейный текст.
    /// </summary>
    public partial class LineText : Text
    {
        /// <summary>
        /// <para>Определяет подтип объекта TYPE_2DTEXT.</para>
        /// </summary>
        /// <value>Read-only property.</value>
        /// <returns>
        ///  <para>TFD_TEXTLINE - линейный текст.</para>
        /// </returns>
        public override TextType SubType
        {
            get { return TextType.LineText; }
        }

        /// <summary>
        /// Координата X текста. 
        /// </summary>
        public unsafe Parameter X
        {
            set
            {
                // CheckObject runs before any native write. If repSet yields a null pointer
                // afterwards, the write is skipped without an error.
                CheckObject(value);

                TFTEXT *text = repSet;
                if(null != text)
                {
                    // Both the parameter's VarIndex and its current Value are stored on the same
                    // model point, so the point gets the index as well as the number. Y below
                    // follows the same order.
                    text->GetModelPoint()->setExpressionX(value.VarIndex);
                    text->GetModelPoint()->setX(value.Value);
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Координата Y текста. 
        /// </summary>
        public unsafe Parameter Y
        {
            set
            {
                CheckObject(value);
                
                TFTEXT *text = repSet;
                if(null != text)
                {
                    text->GetModelPoint()->setExpressionY(value.VarIndex);
                    text->GetModelPoint()->setY(value.Value);
                }

                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Узел для текста.
        /// </summary>
        public unsafe Node Node
        {
            get
            {
                // The knot is resolved through the model point against the text's own document. A
                // null knot gives a null Node.
                KNOT *knot = repGet->GetModelPoint()->GetKnot(repGet->GetDocument());
                if (null == knot)
                {
                    GC.KeepAlive(this);
                    return null;
                }

                // The result is cast with as, so a wrapper of any other type also comes back as
                // null.
                Node result = ModelObject.FromHandle((IntPtr)knot) as Node;

                GC.KeepAlive(this);

                return result;
            }
            set
            {
                CheckObject(value);

                TFTEXT *text = repSet;
                if (null != text)
                {
                    // Assigning null clears the binding by writing flat index -1. Otherwise the
                    // node's native index is stored.
                    if (null == value)
                        text->GetModelPoint()->setFlatIndex(-1);
                    else
                        text->GetModelPoint()->setFlatIndex(value.repGet->index());
                }
                
                GC.KeepAlive(this);
            }
        }
    }

    /// <summary>
    ///  Текст-копия.
    /// </summary>
    public class CopyText : Text
    {
        internal CopyText(IntPtr Handle) : base(Handle)
        {
        }

        /// <summary>
        /// <para>Определяет подтип объекта TYPE_2DTEXT.</para>
        /// </summary>
        /// <value>Read-only property.</value>
        /// <returns>
        ///  <para>TFD_TEXTCOPY - текст-копия.</para>
        /// </returns>
        public override TextType SubType
        {
            get { return TextType.CopyText; }
        }

        /// <summary>
        /// These accessors hide Text's TFTEXT accessors and cast the same handles to COPY_TEXT.
        /// Code that holds the object as Text still gets the TFTEXT view.
        /// </summary>
        unsafe internal COPY_TEXT* repGet
        {
            get
            {
                void* tmp = (void*)HandleForGet;

                GC.KeepAlive(this);

                return (COPY_TEXT*)tmp;
            }
        }

        unsafe internal COPY_TEXT* repSet
        {
            get
            {
                void* tmp = (void*)HandleForSet;

                GC.KeepAlive(this);

                return (COPY_TEXT*)tmp;
            }
        }
    }

    /// <summary>
    /// A struct whose TabsArray field is a class reference. Copying a ParaFormat shares one Tabs
    /// list between the copies, and a default ParaFormat has TabsArray set to null.
    /// </summary>
    public struct ParaFormat
    {
        public class Tabs : IEnumerable<double>
        {
            private List<double> _items = null;

            public Tabs()
            {
                // The list is created here and never reassigned, so the members below need no null
                // check.
                _items = new List<double>();
            }

			public virtual IEnumerator<double> GetEnumerator()
            {
                // Hands out the underlying List enumerator. Adding, deleting or erasing while it
                // is in use makes the next MoveNext throw InvalidOperationException.
                IEnumerator<double> ansr = (IEnumerator<double>)_items.GetEnumerator();

                GC.KeepAlive(this);
                return ansr;
            }
            
            IEnumerator System.Collections.IEnumerable.GetEnumerator()
            {
                IEnumerator ansr = (IEnumerator)_items.GetEnumerator();

                GC.KeepAlive(this);
                return ansr;
            }

            public void Add(double value)
            {
                _items.Add(value);

                GC.KeepAlive(this);
            }

            /// <summary>
            /// Removes by position and shifts later tabs down. An index outside 0..Count-1 throws
            /// ArgumentOutOfRangeException.
            /// </summary>
            public void Delete(int idx)
            {
                _items.RemoveAt(idx);

                GC.KeepAlive(this);
            }

            public void Erase()
            {
                _items.Clear();

                GC.KeepAlive(this);
            }

            public double GetItem(int idx)
            {
                double ans = _items[idx];

                GC.KeepAlive(this);

                return ans;
            }

            /// <summary>
            /// The value comes before the index. This only replaces an existing entry, so an index
            /// equal to Count throws instead of appending.
            /// </summary>
            public void SetItem(double value, int idx)
            {
                _items[idx] = value;

                GC.KeepAlive(this);
            }

            public int Count
            {
                get
                {
                    int ansr = _items.Count;

                    GC.KeepAlive(this);

                    return ansr;
                }
            }
        }

        public enum Just
        {
            Left, Center, Right, Full
        }

        public enum LineSpaceSizeMode
        {
            Auto,
            Minimum,
            Exact,
            Scale
        }

        public enum NumberingProps
        {
            None = 0,
            Normal = 1,
            Continue = -1,
            Skip = -2,
        }

        public ParaFormat.Just HorJustification;
        public double LeftIndent; 
        public double RightIndent; 
        public double FirstLineOffset; 
        public double SpaceBeforeFirst; 
        public double SpaceAfterLast; 
        public double LineSpace; 
        public ParaFormat.LineSpaceSizeMode LineSpaceMode;
        public ParaFormat.Tabs TabsArray;
        public double TabSize; 

        public uint Numbering; 
        public ParaFormat.NumberingProps NumProps; 
        public CharFormat NumberFormat;
        public string NumberSuffix; 

        public bool FitOneLine; 
        public double ReduceExtension;
    }
}
