/*
 * Abstract base for the property dialog's parameter editors. Derived classes supply the editor
 * element and a BaseEditControl; InitFrameworkElementControl places the element into the grid, and
 * InitControl builds the preset value list for PropertyID, sets spinner visibility and forwards
 * the edit control's value changes to OnChange. Context menu commands edit, copy and paste the
 * stored value list and set spin steps. Picking a list value, inserting a variable or angle, or
 * measuring writes VarEditText and then applies it through the edit control.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using SelroLia.Configuration;
using SelroLia.Configuration.Attributes;
using SelroLia.ControlService;
using SelroLia.Model;
using SelroLia.Model.Model2D;
using Xceed.Wpf.Toolkit;
using Binding = System.Windows.Data.Binding;
using Document = SelroLia.Model.Document;
using MenuItem = SelroLia.ControlService.MenuItem;
using Point = System.Windows.Point;
using TextBox = System.Windows.Controls.TextBox;
using Xceed.Wpf.Toolkit.PropertyGrid;

namespace SelroLia.CAD.Presentation.PropertiesDialog.UserControls
{
    /// <summary>
    /// Interaction logic for ParameterControl.xaml
    /// </summary>
    public abstract partial class ParameterControl : IParameterInterface, INotifyPropertyChanged
	{
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// A null name is sent as an empty string, which WPF bindings treat as a change to every
        /// property.
        /// </summary>
        public void RaisePropertyChanged(string name = null)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(name ?? String.Empty));
        }

	    protected FrameworkElement frameworkElementControl;
		/// <summary>
		/// Spin setting where 10 or more means the spinner is hidden; see the ShowButtonSpin
		/// setter.
		/// </summary>
		protected int _spinAction;
		public bool _showButtonSpin;
		protected string propertyID = string.Empty;
		/// <summary>
		/// Edit control created by derived classes; InitControl subscribes to its value changes,
		/// and most context menu commands need it.
		/// </summary>
		protected BaseEditControl control;
		/// <summary>
		/// Holds ChangeOnEveryKey until an edit control exists; InitControl copies it across.
		/// </summary>
		protected bool _ChangeOnEveryKey = false;

		private Popup _popup;
		/// <summary>
		/// Entries loaded for PropertyID; the value list popup and the insert, copy and paste
		/// commands read or change it.
		/// </summary>
		private List<SelroLia.ControlService.MenuItem> _menuList;

		private ObservableCollection<ItemData> _valueList = new ObservableCollection<ItemData>();
		private ValueListManager _valueListManager;

		protected abstract void OnChange(BaseEditControl changedControl);

		public virtual TextBox TextBoxValue => frameworkElementControl as TextBox;

        /// <summary>
        /// Sets the field and notifies bindings without storing anything, unlike the ShowButtonSpin
        /// setter.
        /// </summary>
        public void InitShowButtonSpin(bool show)
        {
	        _showButtonSpin = show;
			RaisePropertyChanged(nameof(ShowButtonSpin));
        }

		public bool ShowButtonSpin
		{
			get { return _showButtonSpin; }
			set
			{
				_showButtonSpin = value;
				NumericVariableEditControl ctrl = control as NumericVariableEditControl;
				if (ctrl != null)
				{
					// The hidden state is stored by adding 10 to the spin action, e.g. spin action
					// 2 is saved as 2 while shown and as 12 while hidden; only numeric edit
					// controls persist it.
					int spinActionToSave = _showButtonSpin ? (int)ctrl.SpinAction : (int)ctrl.SpinAction + 10;
					DocEditIniFileManager.WriteSpinAction(PropertyID, (DocEditIniFileManager.SpinAction)spinActionToSave, PageUnit);
				}
				RaisePropertyChanged("ShowButtonSpin");
			}
		}

        public Visibility IsNumericControl
        {
            get
            {
				if (!IsNumericVar)
				{
					return Visibility.Collapsed;
				}
	            else
	            {
		            return Visibility.Visible;
	            }
            }
        }


		protected BaseParameter Parameter { get; private set; }
		/// <summary>
		/// With a grid item, the control is disabled if the property carries a
		/// CustomDynamicDisabledAttribute that reports disabled for the item's instance, and
		/// enabled otherwise; without an item IsEnabled is left unchanged.
		/// </summary>
		protected void SetParameter(BaseParameter param, PropertyItem propertyItem = null)
		{
			Parameter = param;

			if (propertyItem != null)
			{
				var dynamicDisabledAttr =
					propertyItem.PropertyDescriptor.Attributes.OfType<CustomDynamicDisabledAttribute>()
						.FirstOrDefault();

				if (dynamicDisabledAttr != null && dynamicDisabledAttr.IsDisabled(propertyItem.Instance))
				{
					IsEnabled = false;
				}
				else
				{
					IsEnabled = true;
				}
			}
		}

		/// <summary>
		/// Built on first use and then reused; StaysOpen false closes it when the user clicks
		/// elsewhere, and it opens below mainGrid.
		/// </summary>
		private Popup GetVariableListPopup()
		{
            if (_popup == null)
            {
                VariableListControl List = new VariableListControl();
                List.ParameterControl = this;
                _popup = new Popup();
                _popup.IsOpen = false;
                _popup.StaysOpen = false;
                _popup.Placement = PlacementMode.Bottom;
                _popup.PlacementTarget = mainGrid;
                _popup.Child = List;
            }
			return _popup;
		}

		private ObservableCollection<ItemData> ValueList => _valueList;

		public virtual Document Document => null;
		public virtual bool IsNumericVar => false;
		public BaseEditControl Control => control;

		public Popup PopupCtrl => GetVariableListPopup();
		public VariableListControl ListPopupCtrl => (GetVariableListPopup().Child as VariableListControl);

        public virtual ButtonSpinnerEx SpinnerCtrl => SpinnerControl;
		public virtual string VarEditText
		{
			get { return string.Empty; }
			set { }
		}

		public virtual void VarEditFocus()
		{
            
		}

        public virtual void SetLastCaretIndex()
        {
            
        }

        public virtual TextBox GetTextBox()
		{
			return null;
		}

		public ValueListManager ValueListManager => _valueListManager;
		public virtual bool VisibleSpinner => true;

		public virtual bool GetShowButtonSpinner()
        {
            return IsNumericVar && VisibleSpinner;
        }

		protected virtual string PropertyID => propertyID;

		public ParameterControl()
		{
			InitializeComponent();
			SpinnerControl.Style = (Style)ParametersStyles.Styles["HideButtonStyle"];
			btnValueList.Style = (Style)ParametersStyles.Styles["DocEditButtonMenu"];
			ValEdit.Style = (Style)PropWndStyles.Styles["TextBoxVariable"];
		}

		public bool ChangeOnEveryKey
		{
			// Reads from the edit control when one exists, otherwise from the stored field; the
			// setter updates both, so the value survives until InitControl.
			get
			{
				if (control != null)
				{
					return control.ChangeOnEveryKey;
				}
				else
				{
					return _ChangeOnEveryKey;
				}
			}
			set
			{
				if (control != null)
				{
					control.ChangeOnEveryKey = value;
				}
				_ChangeOnEveryKey = value;
			}
		}

		protected virtual Units PageUnit => Units.Length;

		/// <summary>
		/// Must run after frameworkElementControl is assigned. A text box editor is renamed and
		/// registered as "VarEdit" in this control's name scope, then the element gets the shared
		/// context menu and is added to controlGrid.
		/// </summary>
		protected void InitFrameworkElementControl()
		{
            if (TextBoxValue != null)
            {
                TextBoxValue.Name = "VarEdit";

                NameScope.GetNameScope(this).RegisterName("VarEdit", this.TextBoxValue);
            }
			
			frameworkElementControl.Tag = this.Tag;
			frameworkElementControl.ContextMenu = ParametersStyles.Styles["DocEditContextMenu"] as ContextMenu;

            controlGrid.Children.Add(frameworkElementControl);
        }

		/// <summary>
		/// Rebuilds the value list and sets spinner visibility from GetShowButtonSpinner without
		/// saving it, then hooks the edit control.
		/// </summary>
		public virtual void InitControl()
		{
			InitValueList();
			var showButtonSpinner = GetShowButtonSpinner();
			InitShowButtonSpin(showButtonSpinner);

			if (control != null)
			{
				// Removing the handler before adding it keeps repeated InitControl calls from
				// running OnChange more than once per change.
				control.OnValueChanged -= control_OnValueChanged;
				control.OnValueChanged += control_OnValueChanged;
				control.ChangeOnEveryKey = _ChangeOnEveryKey;
			}
		}

		private void control_OnValueChanged(object sender, EventArgs e)
		{
			OnChange(control);
        }

        /// <summary>
        /// Entries stored for this PropertyID and page unit.
        /// </summary>
        protected virtual List<MenuItem> GetValueListMenu()
        {
            return DocEditIniFileManager.GetValuesList(PropertyID, PageUnit);
        }

		/// <summary>
		/// Lays the entries out in columns: Separator adds an item with a null header, MenuItem
		/// adds a header item, and NewRow starts a new column at row 0 and then adds its own header
		/// like a MenuItem. Example: A, B, NewRow C, D gives A at row 0 column 0, B at row 1 column
		/// 0, C at row 0 column 1 and D at row 1 column 1, with two rows as the maximum.
		/// </summary>
		private void InitValueList()
        {
            _valueList.Clear();
            _menuList = GetValueListMenu();
            int Row = 0;
            int MaxItem = GetMaxItem(_menuList);
            int Column = 0;
            foreach (SelroLia.ControlService.MenuItem MI in _menuList)
            {
                switch (MI.Type)
                {
                    case SelroLia.ControlService.MenuItem.MenuType.Separator:
                        _valueList.Add( new ItemData() { Header = null, Column = Column, Row = Row } );
                        break;
                    case SelroLia.ControlService.MenuItem.MenuType.MenuItem:
                        ItemData item = new ItemData() { Header = MI.Header, Column = Column, Row = Row };
                        // A header that renders as an image is shown as that image; otherwise a
                        // size-12 Tahoma label shows the header text.
                        System.Windows.Controls.Image image = CompoundStringControl.GetExplodedContentImage(Document, MI.Header, false);
                        if (image != null)
                        {
                            item.Content = image;
                        }
                        else
                        {
                            Label l = new Label();
                            l.FontFamily = new FontFamily("Tahoma");
                            l.FontSize = 12;
                            l.Content = MI.Header;
                            l.SnapsToDevicePixels = true;
                            item.Content = l;
                        }
                        _valueList.Add( item );
                        break;
                    case SelroLia.ControlService.MenuItem.MenuType.NewRow:
                        Column++;
                        Row = 0;
                        goto case SelroLia.ControlService.MenuItem.MenuType.MenuItem;
                }
                // Row wraps to 0 once it reaches the tallest column's count.
                Row++;
                if (Row >= MaxItem)
                {
                    Row = 0;
                }
            }
            // The new manager wraps the same collection; the button appears only when at least one
            // item exists, separators included.
            _valueListManager = new ValueListManager(ValueList);
			btnValueList.Visibility = (ValueList.Any()) ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// Counts entries per column, with each NewRow entry counted as the first of its column,
        /// and returns the largest count; an empty list gives 0.
        /// </summary>
        private int GetMaxItem( List<SelroLia.ControlService.MenuItem> menuList )
        {
            int Row = 0;
            int MaxItem = 0;
            foreach (SelroLia.ControlService.MenuItem MI in menuList)
            {
                if (MI.Type == SelroLia.ControlService.MenuItem.MenuType.NewRow)
                {
                    if (Row > MaxItem)
                    {
                        MaxItem = Row;
                    }
                    Row = 0;
                }
                Row++;
            }
            if (Row > MaxItem)
            {
                MaxItem = Row;
            }
            return MaxItem;
        }

		private void btnValueList_Click(object sender, RoutedEventArgs e)
        {
			Button btnSender = sender as Button;
			// The popup is placed at the button's on-screen rectangle; a chosen non-empty header
			// replaces the text and is applied at once.
			Rect r = new Rect(btnSender.PointToScreen(new Point(0, 0)), btnSender.RenderSize);
			EditListPopupProperties Data = new EditListPopupProperties()
			{
				Items = _menuList,
				ControlRectangle = new System.Drawing.Rectangle((int)r.Left, (int)r.Top, (int)r.Width, (int)r.Height)
			};
			SelroLia.ControlService.MenuItem RezultItem = PopupManager.ShowEditListPopup(Data);
			if ((RezultItem != null) && (!string.IsNullOrEmpty(RezultItem.Header)))
			{
				VarEditText = RezultItem.Header;
				if (control != null)
				{
					control.ApplyValue(true);
				}
			}
        }

		private void btnValueList_ContextMenu(object sender, RoutedEventArgs e)
		{
			// Marking the event handled keeps it from going further, and the value list opens just
			// as on a left click.
			e.Handled = true;
			btnValueList_Click(sender, e);
		}

		private void EditList_MenuItemClick(object sender, RoutedEventArgs e)
        {
			// After the edit dialog, the list is reloaded from storage.
			DocEditIniFileManager.ShowValuesListEditDialog(PropertyID);
			InitValueList();
		}

		private void InsertValueList_MenuItemClick(object sender, RoutedEventArgs e)
        {
            // Adds the current text as an entry, saves the list and rebuilds the layout.
            _menuList.Add( new MenuItem( VarEditText, MenuItem.MenuType.MenuItem) );
			DocEditIniFileManager.SaveValuesList(PropertyID, _menuList, PageUnit);
            InitValueList();
        }

        private void InsertValueList_CanExecute( object sender, CanExecuteRoutedEventArgs e )
        {
            // Allowed only for non-empty text that is not already present as a header.
            e.CanExecute = (!string.IsNullOrEmpty(VarEditText) && ( _menuList.Find( x => x.Header == VarEditText ) == null ) );
        }

        private void CopyList_MenuItemClick(object sender, RoutedEventArgs e)
        {
			DocEditIniFileManager.SetValuesListBuffer(_menuList);
        }

        private void CopyList_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = (_menuList.Count > 0);
        }

        private void PasteList_MenuItemClick(object sender, RoutedEventArgs e)
        {
            // Saves the copied buffer as this property's list and rebuilds the layout.
            DocEditIniFileManager.SaveValuesList(PropertyID, DocEditIniFileManager.GetValuesListBuffer(), PageUnit);
            InitValueList();
        }

        private void PasteList_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
			e.CanExecute = (DocEditIniFileManager.GetValuesListBuffer().Count > 0);
        }

        private void SetStepAction_MenuItemClick(object sender, RoutedEventArgs e)
        {
			// SetStepAction_CanExecute enables this command only when control is a
			// NumericVariableEditControl.
			NumericVariableEditControl ctrl = control as NumericVariableEditControl;

			var spinAction = ctrl.SpinAction;
			var increment = ctrl.Increment;

			// The dialog edits both values by ref; they are written back to the control whatever
			// the dialog returns.
			DocEditIniFileManager.ShowSpinActionAndIncrementDialog(PropertyID, ref spinAction, ref increment, ShowButtonSpin, PageUnit);

			ctrl.SpinAction = spinAction;
			ctrl.Increment = increment;
        }

        private void SetStepAction_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = control is NumericVariableEditControl;
        }

        private void InsertVariable_MenuItemClick(object sender, RoutedEventArgs e)
        {
			InsertVariableDialog Dialog = new InsertVariableDialog();
            // For compound strings the chosen name is wrapped in braces and inserted at the caret,
            // e.g. caret 3 in "abcdef" with name X gives "abc{X}def"; other editors replace the
            // whole text with the name.
            if (Dialog.Show(control.SelectionStart, control.SelectionLength))
			{
                if (Control is CompoundStringEditControl)
                {
                    TextBox simpleEdit = GetTextBox();
                    if (simpleEdit != null)
                    {
						string fuck = simpleEdit.Text.Insert(simpleEdit.CaretIndex, "{" + Dialog.VariableName + "}");
                        VarEditText = fuck;
                    }
                }
                else
                {
                    VarEditText = Dialog.VariableName;
                }
				control.ApplyValue(true);
			}
        }

        private void InsertVariable_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
			e.CanExecute = control != null;
        }

        private void InsertAngle_MenuItemClick(object sender, RoutedEventArgs e)
        {
            double AngleUnits = 0;
            string VariableName = VarEditText;

            // The dialog starts from the current text, which is replaced only when the dialog
            // returns true.
            if (DocEditIniFileManager.ShowInsertAngleDialog(ref VariableName, ref AngleUnits))
			{
                VarEditText = VariableName;
				control.ApplyValue(true);
			}
        }

		private void InsertAngle_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
			e.CanExecute = control != null;
		}

		private void Measure_MenuItemClick(object sender, RoutedEventArgs e)
        {
			// The dialog window is hidden while measuring and shown again afterwards; a non-empty
			// result replaces the text and is applied.
			Window PropWindow = Utils.FindParent<Window>(this); 
			if (PropWindow != null)
			{
				PropWindow.Visibility = Visibility.Hidden;
			}

			string str = DocEditIniFileManager.OnMeasure(!IsNumericVar);

			if (PropWindow != null)
			{
				PropWindow.Visibility = Visibility.Visible;
			}

			if (!string.IsNullOrEmpty(str))
			{
				VarEditText = str;
				control.ApplyValue(true);
			}
        }

        private void Measure_CanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = control != null;
        }

	}
}
