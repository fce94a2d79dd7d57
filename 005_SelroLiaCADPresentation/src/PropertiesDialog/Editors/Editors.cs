using System;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using SelroLia.Configuration.Attributes;
using Xceed.Wpf.Toolkit.PropertyGrid;
using Xceed.Wpf.Toolkit.PropertyGrid.Editors;

namespace SelroLia.CAD.Presentation.PropertiesDialog.Editors
{
    /// <summary>
    /// Editor bound to the property item's value: the control's value writes the property and
    /// raises the grid's PropertyValueChangedEvent.
    /// </summary>
    public abstract class PropertyEditorBase<TControl> : ITypeEditor where TControl : FrameworkElement, new()
    {
        protected PropertyItem Item { get; private set; }
        protected TControl Editor { get; private set; }

        protected abstract DependencyProperty ValueProperty { get; }

        public FrameworkElement ResolveEditor(PropertyItem propertyItem)
        {
            Item = propertyItem;
            Editor = new TControl();
            Init();
            Editor.SetValue(ValueProperty, ToControl(propertyItem.Value));
            Editor.IsEnabled = !propertyItem.IsReadOnly && !IsDisabledBy();
            var descriptor = System.ComponentModel.DependencyPropertyDescriptor.FromProperty(ValueProperty, typeof(TControl));
            descriptor.AddValueChanged(Editor, (s, e) => Write(FromControl(Editor.GetValue(ValueProperty))));
            return Editor;
        }

        protected virtual void Init()
        {
        }

        protected virtual object ToControl(object value) => value;

        protected virtual object FromControl(object value) => value;

        /// <summary>
        /// True while the bool property named by CustomDisabledByAttribute is off (on when reversed).
        /// </summary>
        protected bool IsDisabledBy()
        {
            var attr = Item.PropertyDescriptor.Attributes.OfType<CustomDisabledByAttribute>().FirstOrDefault();
            if (attr == null)
                return false;
            var flag = System.ComponentModel.TypeDescriptor.GetProperties(Item.Instance)[attr.PropertyName];
            return flag != null && flag.GetValue(Item.Instance) is bool on && on == attr.IsReverse;
        }

        protected void Write(object value)
        {
            object old = Item.Value;
            try
            {
                Item.PropertyDescriptor.SetValue(Item.Instance, value);
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is ArgumentException)
            {
                return;
            }
            Item.Value = Item.PropertyDescriptor.GetValue(Item.Instance);
            Editor.RaiseEvent(new PropertyValueChangedEventArgs(PropertyGrid.PropertyValueChangedEvent, Item, old, Item.Value));
        }

        protected object ConvertTo(object value, Type type)
        {
            try
            {
                return System.ComponentModel.TypeDescriptor.GetConverter(type).ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value);
            }
            catch (Exception)
            {
                return Item.Value;
            }
        }
    }

    /// <summary>
    /// Text of the value, converted back to the property's type.
    /// </summary>
    public class TextEditorBase : PropertyEditorBase<TextBox>
    {
        protected override DependencyProperty ValueProperty => TextBox.TextProperty;
        protected override object ToControl(object value) => Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
        protected override object FromControl(object value) => ConvertTo(value, Item.PropertyDescriptor.PropertyType);
    }

    /// <summary>
    /// Whole number, kept within the CustomIntRangeAttribute's range.
    /// </summary>
    public class IntegerUpDownRangeEditor : TextEditorBase
    {
        protected override object FromControl(object value)
        {
            var range = Item.PropertyDescriptor.Attributes.OfType<CustomIntRangeAttribute>().FirstOrDefault();
            object number = base.FromControl(value);
            return range != null && number is int i ? Math.Min(range.Max, Math.Max(range.Min, i)) : number;
        }
    }

    /// <summary>
    /// Number, kept within the CustomDoubleRangeAttribute's range.
    /// </summary>
    public class DoubleUpDownRangeEditor : TextEditorBase
    {
        protected override object FromControl(object value)
        {
            var range = Item.PropertyDescriptor.Attributes.OfType<CustomDoubleRangeAttribute>().FirstOrDefault();
            object number = base.FromControl(value);
            return range != null && number is double d ? Math.Min(range.Max, Math.Max(range.Min, d)) : number;
        }
    }

    /// <summary>
    /// Whole number enabled by its CustomDisabledBy flag.
    /// </summary>
    public class CheckIntegerUpDownRangeEditor : IntegerUpDownRangeEditor
    {
    }

    /// <summary>
    /// Number enabled by its CustomDisabledBy flag.
    /// </summary>
    public class CheckDoubleUpDownRangeEditor : DoubleUpDownRangeEditor
    {
    }

    /// <summary>
    /// Text enabled by its CustomDisabledBy flag.
    /// </summary>
    public class CheckEditControlEditor : TextEditorBase
    {
    }

    /// <summary>
    /// Text of at most the length a StringLengthAttribute gives.
    /// </summary>
    public class LimitedStringEditor : TextEditorBase
    {
        protected override void Init()
        {
            var length = Item.PropertyDescriptor.Attributes.OfType<System.ComponentModel.DataAnnotations.StringLengthAttribute>().FirstOrDefault();
            if (length != null)
                Editor.MaxLength = length.MaximumLength;
        }
    }

    /// <summary>
    /// Colour as text: a standard colour index or "R,G,B".
    /// </summary>
    public class ColorEditor : TextEditorBase
    {
    }

    public class ReportControlColorEditor : ColorEditor
    {
    }

    /// <summary>
    /// File path, with the dialog that CustomFilePathAttribute describes on double click.
    /// </summary>
    public class FilePathEditor : TextEditorBase
    {
        protected override void Init()
        {
            var attr = Item.PropertyDescriptor.Attributes.OfType<CustomFilePathAttribute>().FirstOrDefault();
            Editor.MouseDoubleClick += (s, e) =>
            {
                var dialog = new Microsoft.Win32.OpenFileDialog { FileName = Editor.Text };
                if (attr != null)
                {
                    dialog.Filter = attr.Filter;
                    dialog.Title = attr.Title;
                    dialog.InitialDirectory = attr.InitialDirectory;
                }
                if (dialog.ShowDialog() == true)
                    Editor.Text = dialog.FileName;
            };
        }
    }

    /// <summary>
    /// Folder path, chosen by the folder dialog on double click.
    /// </summary>
    public class FolderEditor : TextEditorBase
    {
        protected override void Init()
        {
            Editor.MouseDoubleClick += (s, e) =>
            {
                using (var dialog = new System.Windows.Forms.FolderBrowserDialog { SelectedPath = Editor.Text })
                    if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                        Editor.Text = dialog.SelectedPath;
            };
        }
    }

    /// <summary>
    /// Value chosen from a list.
    /// </summary>
    public abstract class ComboEditorBase : PropertyEditorBase<ComboBox>
    {
        protected override DependencyProperty ValueProperty => Selector.SelectedValueProperty;
    }

    /// <summary>
    /// One of the enum's values, shown by their names.
    /// </summary>
    public class EnumComboBoxEditor : ComboEditorBase
    {
        protected override void Init()
        {
            Editor.ItemsSource = Enum.GetValues(Item.PropertyDescriptor.PropertyType);
        }
    }

    /// <summary>
    /// One of the values CustomCollectionAttribute lists, shown by their keys.
    /// </summary>
    public class ComboBoxEditor : ComboEditorBase
    {
        protected override void Init()
        {
            var attr = Item.PropertyDescriptor.Attributes.OfType<CustomCollectionAttribute>().FirstOrDefault();
            var items = attr?.Collection ?? attr?.CollectionGetter?.Invoke()
                ?? attr?.CollectionDocGetter?.Invoke((Item.Instance as SelroLia.Configuration.SettingsGroup)?.Context?.Document);
            Editor.DisplayMemberPath = "Key";
            Editor.SelectedValuePath = "Value";
            Editor.ItemsSource = (IEnumerable)items;
        }
    }

    /// <summary>
    /// Name of an installed font.
    /// </summary>
    public class FontComboEditor : ComboEditorBase
    {
        protected override void Init()
        {
            Editor.IsEditable = true;
            Editor.ItemsSource = System.Windows.Media.Fonts.SystemFontFamilies.Select(f => f.Source).OrderBy(n => n).ToList();
        }

        /// <summary>
        /// The kind of a font by its name, as the host's symbol table takes it: 1 for an SHX font, 0 for TrueType.
        /// </summary>
        public static int GetFontType(string fontName)
        {
            return fontName != null && fontName.EndsWith(".shx", StringComparison.OrdinalIgnoreCase) ? 1 : 0;
        }
    }
}
