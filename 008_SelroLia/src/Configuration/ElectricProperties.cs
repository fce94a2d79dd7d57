/*
 * Represents the electric project settings group, which exposes a ChainsAndSignals group as a
 * nested property and follows the same native binding and copy pattern as the other groups. The
 * static constructor records the nested group's name in s_createMap and registers
 * expandable-object, display name and description attributes for it. The pointer constructor binds
 * native options and runs Init, and Assign copies native options from a source of the same type
 * before refreshing the managed side.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SelroLia.Configuration
{
  /// <summary>
  /// Свойства электричесого проекта
  /// </summary>
  public class ElectricProperties : SettingsGroup
  {
    /// <summary>
    /// The native options of this group; throws when they are disposed.
    /// </summary>
    internal unsafe NativeSettings.ElectricProperties* GetCastedOptionsWithException(bool writable = true)
    {
        return GetCastedOptionsWithException<NativeSettings.ElectricProperties>(writable);
    }

    #region native - manage link

    internal static System.Collections.Generic.SortedSet<string> s_createMap;

    ///<exclude/>
    static ElectricProperties()
    {
      Type typeOfClass = typeof(ElectricProperties);
      s_createMap = new System.Collections.Generic.SortedSet<string>();
      List<Attribute> attrs = new List<Attribute>();
      List<Attribute> classAttrs = new List<Attribute>();
      {
        attrs.Add(new SelroLia.Configuration.Attributes.CustomExpandableObjectAttribute());
        // After the static constructor runs, s_createMap holds exactly one entry,
        // "ChainsAndSignals"; nameof yields that same string whether it resolves to the nested
        // type or to the property.
        s_createMap.Add(nameof(ChainsAndSignals));
        attrs.Add(new DisplayNameAttribute(SelroLia.CAD.Strings.Resources.PD_ChainsAndSignals_Item_Caption));
        attrs.Add(new DescriptionAttribute(SelroLia.CAD.Strings.Resources.PD_ChainsAndSignals_Item_Description));
        Attribute[] attrsArray = attrs.ToArray();
        // The attributes are registered under the property name, so the display name and
        // description come from the item caption resources, not from the resources that the
        // ChainsAndSignals group uses for its category.
        AttributePropertyManager.AddAttributes(typeOfClass, nameof(ChainsAndSignals), attrsArray);
        attrs.Clear();
      }
      AttributePropertyManager.AddClassAttributes(typeOfClass, classAttrs.ToArray());
    }
    ///<exclude/>
    public ElectricProperties([MarshalAs(UnmanagedType.I1)] bool isOwned) : base(isOwned)
    {
    }

    /// <exclude/>
    public unsafe ElectricProperties(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
    {
      bool flag = false;
      try
      {
        // A throw from Init makes the finally block dispose the base before the exception
        // propagates, the same guard the other groups use.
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
    /// <param name="source">Экземпляр класса <see cref="T:SelroLia.Configuration.ElectricProperties" /> с исходными значениями</param>
    public unsafe void Assign(ElectricProperties source)
    {
      NativeSettings.ElectricProperties* ptr = (NativeSettings.ElectricProperties*)(source.GetCastedOptionsWithException(false));
      // The target is requested writable and the source read-only; a null source throws on the
      // line above, before this copy happens.
      NativeSettings.Assign(this.GetCastedOptionsWithException(true), ptr);
      this.ApplyToObjectParams();
      OptionsContext context = this.Context;
      this.RefillCollections();
      base.SetContextToOptions(context);
    }

    /// <exclude/>
    public override void AssignBaseOptions(SettingsGroup source)
    {
      if (source != null)
      {
        Type type = base.GetType();
        // Only a source of exactly this instance's runtime type is forwarded to Assign; anything
        // else, including null, leaves the object unchanged.
        if (source.GetType() == type)
        {
          this.Assign((ElectricProperties)source);
        }
      }
    }

    #endregion


    /// <summary>
    /// ЦИС
    /// </summary>
    public ChainsAndSignals ChainsAndSignals
    {
      get
      {
        // Returns the stored reference, which is null until an internal setter stores one; the
        // getter creates nothing.
        return this.m_ChainsAndSignals;
      }
      internal set
      {
        // Only code in the same assembly can replace the nested group; no check is made, so null
        // can be stored.
        this.m_ChainsAndSignals = value;
      }
    }

    private ChainsAndSignals m_ChainsAndSignals;

  }
}
