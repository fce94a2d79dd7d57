/*
 * Exposes three Boolean chain and signal options as properties that read and write named values
 * through the SettingsGroup base, and describes them for a property grid. The static constructor
 * registers display attributes for each property once per type. The pointer constructor binds the
 * object to native options and runs Init. Assign copies another instance's native options into
 * this one and then refreshes the managed side, and AssignBaseOptions is the type-checked entry
 * point that forwards to it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
  /// <summary>Свойства цепей и сигналов.</summary>
  public class ChainsAndSignals : SettingsGroup
  {
    /// <summary>
    /// The native options of this group; throws when they are disposed.
    /// </summary>
    internal unsafe NativeSettings.ChainsAndSignals* GetCastedOptionsWithException(bool writable = true)
    {
        // Fixes the generic argument to this group's native struct; writable asks for options that
        // will be written, as Assign does for its target, or only read, as it does for its source.
        return GetCastedOptionsWithException<NativeSettings.ChainsAndSignals>(writable);
    }

    /// <summary>
    /// Created empty by the static constructor and never filled in this class; as a SortedSet it
    /// would keep names sorted and reject duplicates.
    /// </summary>
    internal static System.Collections.Generic.SortedSet<string> s_createMap;

    [DefaultValue(true)]
    [Type(SettingsValueType.Bool)]
    public Boolean InheritChainsWhenInsertComponent
    {
      // Each value is stored and read under the property's name as a string literal, so renaming a
      // property means changing the getter, the setter and the static constructor registration
      // together; SetValue gets false as its middle argument in all three properties.
      get { return GetValue<Boolean>("InheritChainsWhenInsertComponent"); }
      set { SetValue("InheritChainsWhenInsertComponent", false, value); }
    }

    /// <summary>Решать конфликты при соединении цепей.</summary>
    [DefaultValue(true)]
    [Type(SettingsValueType.Bool)]
    public Boolean SolvingConflictsWhenConnectLines
    {
      get { return GetValue<Boolean>("SolvingConflictsWhenConnectLines"); }
      set { SetValue("SolvingConflictsWhenConnectLines", false, value); }
    }

    /// <summary>Создавать уникальную цепь для новых узловых подключений.</summary>
    [DefaultValue(false)]
    [Type(SettingsValueType.Bool)]
    public Boolean UniqueChainForNewSocketConnection
    {
      get { return GetValue<Boolean>("UniqueChainForNewSocketConnection"); }
      set { SetValue("UniqueChainForNewSocketConnection", false, value); }
    }

    ///<exclude/>
    static ChainsAndSignals()
    {
      Type typeOfClass = typeof(ChainsAndSignals);
      s_createMap = new System.Collections.Generic.SortedSet<string>();
      List<Attribute> attrs = new List<Attribute>();
      List<Attribute> classAttrs = new List<Attribute>();
      Attribute[] attrsArray;
      #region property SolvingConflictsWhenConnectLines {
      { string fullClassName = "SelroLia.CAD.Presentation.PropertiesDialog.Editors.EnumComboBoxEditor, SelroLia.CAD.Presentation"; attrs.Add(new EditorAttribute(fullClassName, fullClassName)); }
      // Only this property also receives an EditorAttribute, built with the same class name string
      // for both arguments; order number 1 puts it first even though it is declared second.
      attrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(1));
      { string val = SelroLia.CAD.Strings.Resources.PD_ChainsAndSignals_Caption; if (!String.IsNullOrEmpty(val)) { attrs.Add(new CategoryAttribute(val)); } }
      // The CategoryAttribute just added depends on the caption resource: when that string is null
      // or empty, no category is registered for the property.
      attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_SolvingConflictsWhenConnectLines_Caption));
      attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_SolvingConflictsWhenConnectLines_Description));
      attrsArray = attrs.ToArray();
      AttributePropertyManager.AddAttributes(typeOfClass, "SolvingConflictsWhenConnectLines", attrsArray);
      // The same list is reused for every property, so it must be cleared after its array is
      // registered; without Clear, each later property would also receive the previous property's
      // attributes.
      attrs.Clear();
      #endregion
      #region property UniqueChainForNewSocketConnection {
      // Order number 2, with no editor attribute; the rest of the sequence matches the first
      // property.
      attrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(2));
      { string val = SelroLia.CAD.Strings.Resources.PD_ChainsAndSignals_Caption; if (!String.IsNullOrEmpty(val)) { attrs.Add(new CategoryAttribute(val)); } }
      attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_UniqueChainForNewSocketConnection_Caption));
      attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_UniqueChainForNewSocketConnection_Description));
      attrsArray = attrs.ToArray();
      AttributePropertyManager.AddAttributes(typeOfClass, "UniqueChainForNewSocketConnection", attrsArray);
      attrs.Clear();
      #endregion
      #region property InheritChainsWhenInsertComponent {
      // Order number 3 places this property last, although it is the first one declared in the
      // class.
      attrs.Add(new SelroLia.Configuration.Attributes.CustomOrderPropertyAttribute(3));
      { string val = SelroLia.CAD.Strings.Resources.PD_ChainsAndSignals_Caption; if (!String.IsNullOrEmpty(val)) { attrs.Add(new CategoryAttribute(val)); } }
      attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_InheritChainsWhenInsertComponent_Caption));
      attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_InheritChainsWhenInsertComponent_Description));
      attrsArray = attrs.ToArray();
      AttributePropertyManager.AddAttributes(typeOfClass, "InheritChainsWhenInsertComponent", attrsArray);
      attrs.Clear();
      #endregion
      // classAttrs never receives an item here, so an empty array is registered as the class-level
      // attributes.
      AttributePropertyManager.AddClassAttributes(typeOfClass, classAttrs.ToArray());
    }

    ///<exclude/>
    public ChainsAndSignals([MarshalAs(UnmanagedType.I1)] bool isOwned) : base(isOwned)
    {
    }

    /// <exclude/>
    public unsafe ChainsAndSignals(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
    {
      // flag becomes true only after Init returns. If Init throws, the finally block sees false
      // and calls base.Dispose(true), and because there is no catch the exception still reaches
      // the caller.
      bool flag = false;
      try
      {
        this.Init();
        flag = true;
      }
      finally
      {
        if (!flag)
        {
          base.Dispose(true);
        }
      }
    }

    /// <summary>
    /// Присвоить значения из исходного объекта текущему
    /// </summary>
    /// <param name="source">Экземпляр класса <see cref="T:SelroLia.Configuration.ChainsAndSignals" /> с исходными значениями</param>
    public unsafe void Assign(ChainsAndSignals source)
    {
      // The source is requested read-only and the target writable; a null source throws
      // NullReferenceException here, before the target is touched. NativeSettings.Assign receives
      // the target pointer first and the source second.
      NativeSettings.ChainsAndSignals* ptr = (NativeSettings.ChainsAndSignals*)(source.GetCastedOptionsWithException(false));
      NativeSettings.Assign(this.GetCastedOptionsWithException(true), ptr);
      // After the native copy the managed side is refreshed in a fixed order: ApplyToObjectParams,
      // then Context is saved, RefillCollections runs, and the saved value is passed back through
      // SetContextToOptions, so the context from before the refill is the one set afterwards.
      this.ApplyToObjectParams();
      OptionsContext context = this.Context;
      this.RefillCollections();
      base.SetContextToOptions(context);
    }

    /// <exclude/>
    public override void AssignBaseOptions(SettingsGroup source)
    {
      // A null source is ignored without error.
      if (source != null)
      {
        Type type = base.GetType();
        // The types must match exactly, so a source whose runtime type differs from this
        // instance's is silently ignored, whether it is another group or a derived class; this
        // also guarantees the cast below succeeds.
        if (source.GetType() == type)
        {
          this.Assign((ChainsAndSignals)source);
        }
      }
    }
  }
}
