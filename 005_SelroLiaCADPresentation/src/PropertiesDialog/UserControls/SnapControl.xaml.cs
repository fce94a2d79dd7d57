/*
 * Shows snap settings as a reorderable list in which the position of each entry is its priority.
 * SnapItemsConverter reads a SnapItems object and builds a SnapList of SnapData, one entry for
 * each SnapInfo property not marked non-browsable, ordered by Priority. Whenever SnapList changes
 * outside its own sorting, it renumbers Priority on the shared SnapInfo objects from 0 in list
 * order. The Up and Down commands in SnapControl move the selected entry, and that renumbering
 * writes the new order back. ConvertBack throws, so the conversion only works in one direction.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Data;
using System.Windows;

using SelroLia.Configuration;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
  public class SnapData
  {
    public SnapInfo Info { get; set; }

    public string Description { get; set; }

    public string Caption { get; set; }
  }

  public class SnapList : ObservableCollection<SnapData>
  {
    /// <summary>
    /// This guard suppresses renumbering while the list sorts itself and while it renumbers.
    /// </summary>
    private bool m_lock;

    public SnapList()
    {
      CollectionChanged += SnapList_CollectionChanged;
    }

    public void AddSorted(SnapData item)
    {
      // The lock keeps the Clear and Add events of the sort from renumbering, so the existing
      // priorities are kept as they are.
      m_lock = true;
      Add(item);
      SortByPriority();
      m_lock = false;
    }

    private void SortByPriority()
    {
      // ToArray takes the sorted snapshot before Clear empties the source, and OrderBy keeps
      // insertion order among equal priorities.
      var sorted = this.OrderBy(d => d.Info.Priority).ToArray();

      Clear();

      foreach (var d in sorted)
        Add(d);
    }

    private void SnapList_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
    {
      if (m_lock)
        return;

      m_lock = true;

      int i = 0;
      foreach (var d in this)
      {
        // After one Move, every item gets a new priority that matches its position, for example 0,
        // 1 and 2 for three items.
        d.Info.Priority = i++;
      }

      m_lock = false;
    }
  }

  public class SnapItemsConverter : System.Windows.Data.IValueConverter
  {
    public object Convert(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      var result = new SnapList();

      var snapItems = value as SnapItems;
      if (snapItems == null)
        return result;

      foreach (PropertyDescriptor d in TypeDescriptor.GetProperties(snapItems))
      {
        var att = d.Attributes.OfType<BrowsableAttribute>().FirstOrDefault();
        // Properties without a BrowsableAttribute are included, and only an explicit
        // Browsable(false) excludes one.
        if (att != null && !att.Browsable)
          continue;

        var item = d.GetValue(snapItems) as SnapInfo;

        var name = string.Empty;
        var desc = string.Empty;

        var nameAttr = d.Attributes.OfType<DisplayNameAttribute>().FirstOrDefault();
        var descAttr = d.Attributes.OfType<DescriptionAttribute>().FirstOrDefault();

        // Caption and description stay empty unless the matching attribute is present.
        if (nameAttr != null)
          name = d.DisplayName;
        if (descAttr != null)
          desc = d.Description;

        // Properties whose value is not a SnapInfo are skipped.
        if (item != null)
          result.AddSorted(new SnapData() { Info = item, Caption = name, Description = desc });
      }

      return result;
    }

    public object ConvertBack(object value, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotImplementedException();
    }
  }

  /// <summary>
  /// Interaction logic for SnapControl.xaml
  /// </summary>
  public partial class SnapControl : UserControl
  {
    public SnapControl()
    {
      InitializeComponent();
    }

    private SnapList Items => ListControl.ItemsSource as SnapList;

    private void Up_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Up is disabled for the first entry and when nothing is selected.
      e.CanExecute = (ListControl.SelectedItem != null) && (ListControl.SelectedIndex != 0);
    }

    private void Up_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      var idx = ListControl.SelectedIndex;
      // Move raises CollectionChanged, which renumbers all priorities in the new order.
      Items.Move(idx, idx - 1);
    }

    private void Down_CanExecute(object sender, CanExecuteRoutedEventArgs e)
    {
      // Down is disabled for the last entry and when nothing is selected.
      e.CanExecute = (ListControl.SelectedItem != null) && (ListControl.SelectedIndex != ListControl.Items.Count - 1);
    }

    private void Down_Executed(object sender, ExecutedRoutedEventArgs e)
    {
      var idx = ListControl.SelectedIndex;
      Items.Move(idx, idx + 1);
    }
  }
}
