/*
 * Lets an image element pick, from several sizes of one picture, the largest that fits the space
 * it is measured with. MultiImageSource keeps its images sorted by area and answers fit queries.
 * MultiImage takes either such a source or a plain ImageSource through MultiSource. During measure
 * it chooses an index and reports that image's size, and during arrange it assigns the chosen
 * image to Source, so the choice follows each layout pass.
 */
using System; 
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

namespace SelroLia.CAD.Presentation.StdCmd
{
    /// <summary>
    /// Идея в том, чтобы была возможность в одном месте указать сразу несколько Image в разном размере
    /// т.е. показываться должна толко одна картинка, но той, которая подойдет под размер контрола. 
    /// </summary>
    public interface IMultiImageSource : INotifyPropertyChanged
    {
         IList<Size>   AvailableSizes { get;}
         int FindBestImage(Size foundImageSmallestThan);
         ImageSource GetImage(int index);
         Size GetImageSize(int index);
    }

    public class MultiImageSource : IMultiImageSource, INotifyPropertyChanged
    {
        /// <summary>
        /// Kept in ascending order of area by Add, an order FindBestImage depends on.
        /// </summary>
        public List<ImageSource> _sources = new List<ImageSource>();

        /// <summary>
        /// Reports each source's Width and Height, not the pixel sizes that GetRealSize uses for
        /// bitmaps.
        /// </summary>
        public IList<Size> AvailableSizes
        {
            get
            {

                List<Size> result = new List<Size>(_sources.Count);
                _sources.ForEach(im => result.Add(new Size(im.Width, im.Height)));
                return result;
            }
        }

        #region PropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string prop = "")
        {
            if(PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
        }

        /// <summary>
        /// Both names are raised because adding or removing changes the count and the size list,
        /// though MultiImage reacts only to the size list.
        /// </summary>
        protected void NotifyAddRemove()
        {
            NotifyPropertyChanged(Count_PropName);
            NotifyPropertyChanged(AvailableSizes_PropName);
        }
        #endregion  


        /// <summary>
        /// Bitmaps are measured in pixels; other sources use their Width and Height.
        /// </summary>
        internal static Size GetRealSize(ImageSource ims)
        {
            double width, height;
            BitmapSource rafSrc = ims as BitmapSource;

            if (rafSrc != null)
            {
                width = rafSrc.PixelWidth;
                height = rafSrc.PixelHeight;
            }
            else
            {
                width = ims.Width;
                height = ims.Height;
            }

            return new Size(width, height);
        }

        /// <summary>
        /// Scans from the largest image down and returns the first one no larger than size in both
        /// dimensions. For example, with 16x16 and 32x32 images, a 24x40 space gives 0 and a 40x40
        /// space gives 1. When none fits, or the list is empty, it returns 0.
        /// </summary>
        public int FindBestImage(Size size)
        {
            for (int i = _sources.Count - 1; i >= 0; i--)
            {
                Size imSize = GetRealSize(_sources[i]);

                if (imSize.Width <= size.Width && imSize.Height <= size.Height) return i;
            }

            return 0;
        }

        public ImageSource GetImage(int index)
        {
            return _sources[index];
        }

        public int Count { get { return _sources.Count; } }

        public static readonly String AvailableSizes_PropName = "AvailableSizes";
        public static readonly String Count_PropName = "Count";

        /// <summary>
        /// Inserts before the first image with a strictly larger area, so equal areas keep the
        /// order they were added in, and returns that position.
        /// </summary>
        public int Add(ImageSource source)
        {          
            int insIndex = 0;
            Size realsize = GetRealSize(source);
            double square = realsize.Width * realsize.Height;
            for (; insIndex < _sources.Count; insIndex++)
            {
                Size size = GetRealSize(_sources[insIndex]);
                double otherSquare = size.Width * size.Height;
                if (square < otherSquare)
                    break;
            }

            _sources.Insert(insIndex, source);
            NotifyAddRemove();
            
            return insIndex;
        }

        public void Remove(ImageSource source)
        {
            _sources.Remove(source);
            NotifyAddRemove();
        }

        public Size GetImageSize(int index)
        {
            return GetRealSize(_sources[index]);
        }
    }

    public class MultiImage : Image
    {
        private static void OnMultiSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((MultiImage)d).OnMultiSourceChanged(e);
        }

        /// <summary>
        /// An IMultiImageSource is watched for changes and Source is left for arrange to set. Any
        /// other value is used as a plain ImageSource, or clears Source if it is not one.
        /// </summary>
        private void OnMultiSourceChanged(DependencyPropertyChangedEventArgs e)
        {
            IMultiImageSource oldSrc = e.OldValue as IMultiImageSource;
            if(oldSrc != null)
            {
                oldSrc.PropertyChanged -= MultiImageSource_PropertyChanged;
            }

            IMultiImageSource newSrc = e.NewValue as IMultiImageSource;
            if(newSrc != null)
            {
                newSrc.PropertyChanged += MultiImageSource_PropertyChanged;
            }
            else 
            {
                ImageSource newSimpleImageSource = e.NewValue as ImageSource;
                if (newSimpleImageSource != null)
                    Source = newSimpleImageSource;
                else Source = null;
            }
            InvalidateMeasure();
        }

        void MultiImageSource_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            IMultiImageSource imSrc = (IMultiImageSource)sender;
            // если у нас добавили картинку новую в ImageSource то нужно будет измерить нужный Source по размеру.
            if (e.PropertyName == MultiImageSource.AvailableSizes_PropName)
            {
                InvalidateMeasure();
            }
        }

        public static readonly DependencyProperty MultiSourceProperty =
            DependencyProperty.Register("MultiSource", typeof(Object), typeof(MultiImage), new PropertyMetadata(null, OnMultiSourceChanged));

        public Object MultiSource
        {
            get { return GetValue(MultiSourceProperty); }
            set { SetValue(MultiSourceProperty, value); }
        }

        static MultiImage()
        {
            // Stretch defaults to None so the chosen image is drawn at its own size.
            Image.StretchProperty.OverrideMetadata(typeof(MultiImage), new FrameworkPropertyMetadata(Stretch.None));
        }

        private Int32 _bestIndex = 0;

        protected override Size MeasureOverride(Size constraint)
        {
            return MeasureOverrideImpl(constraint);
        }

        private Size MeasureOverrideImpl(Size constraint)
        {
            // Only the concrete MultiImageSource is handled here; other values fall through to
            // normal Image measuring.
            MultiImageSource src = MultiSource as MultiImageSource;
            if (src != null)
            {
                Size result = new Size();

                // With no limit in either direction, the smallest image (index 0) is used.
                if (Double.IsPositiveInfinity(constraint.Width) && Double.IsPositiveInfinity(constraint.Height))
                {
                    _bestIndex = 0;
                }
                else
                {
                    _bestIndex = src.FindBestImage(constraint);
                }

                // An empty source still gives index 0 but no image, so the measured size stays
                // 0x0.
                if (_bestIndex < src.Count)
                    result = src.GetImageSize(_bestIndex);

                return result;
            }

            return base.MeasureOverride(constraint);
        }

        protected override Size ArrangeOverride(Size arrangeSize)
        {
            return ArrangeOverrideImpl(arrangeSize);
        }

        private Size ArrangeOverrideImpl(Size arrangeSize)
        {
            MultiImageSource src = MultiSource as MultiImageSource;
            if (src != null)
            {
                // Source takes the image chosen in the last measure pass, or null for an empty
                // source.
                Source = (_bestIndex < src.Count) ? src.GetImage(_bestIndex) : null;
            }
            return base.ArrangeOverride(arrangeSize);
        }
    }
}
