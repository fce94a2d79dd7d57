/*
 * Symbol settings group that wraps a native symbol options block and exposes its parameters to a
 * property dialog. The static constructor registers, once per type, the attributes (order, editor,
 * category, caption, description) for the SpecialFontName, DiameterCode, DegreeCode and
 * PlusMinusCode properties with AttributePropertyManager. Instances are built around a native
 * pointer and run Init, disposing themselves if that fails. Assign copies native settings from
 * another Symbol and then rebuilds the managed parameters and collections around the new data.
 * GetPreview asks native code for a bitmap handle built from these options and a Font.
 */
namespace SelroLia.Configuration;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Drawing;
using System.Linq;
using NativeSettings = SelroLia.NativeSettings;
using SelroLia.Configuration.Attributes;
using SelroLia.CAD.Strings;

public partial class Symbol : SettingsGroup
{
    /// <summary>
    /// The native options of this group; throws when they are disposed.
    /// </summary>
    internal unsafe NativeSettings.Symbol* GetCastedOptionsWithException(bool writable = true)
    {
        // Casts the base group's native block to the symbol layout; throws if the group is already
        // disposed.
        return GetCastedOptionsWithException<NativeSettings.Symbol>(writable);
    }

    internal static SortedSet<String> s_createMap;

    #region special font name parameter

    private StringParameter _SpecialFontName;

    public StringParameter SpecialFontName
    {
    	get { return _SpecialFontName; }
    	set
        {
        }
    }

    #endregion

    #region attributes for properties

    static Symbol()
    {
        ClassParamAttrs list;

        Type ClassType = typeof(Symbol);

        // Created empty here and not filled in this file.
        s_createMap = new SortedSet<string>();

        //SpecialFontName
        list = [];
        // Order values set the dialog position, not registration order: SpecialFontName 1,
        // DegreeCode 2, DiameterCode 3, PlusMinusCode 4.
        list.Add(new CustomOrderPropertyAttribute(1));
        list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ComboParameterControl, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.ComboParameterControl, SelroLia.CAD.Presentation"));

        string Category_SpecialFontName = Resources.PD_Symbol_Item_Caption;
        // A CategoryAttribute is added only when the resource text is non-empty; otherwise the
        // property gets no category.
        if (!String.IsNullOrEmpty(Category_SpecialFontName))
        {
            list.Add(new CategoryAttribute(Category_SpecialFontName));
        }

        list.Add(new DisplayNameAttribute(Resources.PD_SpecialFontName_Caption));

        list.Add(new DescriptionAttribute(Resources.PD_SpecialFontName_Description));

        // nameof ties this entry to the property, while the three entries below use string
        // literals that must match their property names exactly.
        AttributePropertyManager.AddAttributes(ClassType, nameof(SpecialFontName), list.ToArray());

        //DiameterCode
        list.Clear();
        list.Add(new CustomOrderPropertyAttribute(3));
        list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.SymbolControl, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.SymbolControl, SelroLia.CAD.Presentation"));

        string Category_DiameterCode = Resources.PD_Symbol_Item_Caption;
        if (!String.IsNullOrEmpty(Category_DiameterCode))
        {
            list.Add(new CategoryAttribute(Category_DiameterCode));
        }

        list.Add(new DisplayNameAttribute(Resources.PD_DiameterCode_Caption));

        list.Add(new DescriptionAttribute(Resources.PD_DiameterCode_Description));

        // Add any attributes, the parameter may have
        AttributePropertyManager.AddAttributes(ClassType, "DiameterCode", list.ToArray());

        //DegreeCode
        list.Clear();
        list.Add(new CustomOrderPropertyAttribute(2));
        list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.SymbolControl, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.SymbolControl, SelroLia.CAD.Presentation"));


        string Category_DegreeCode = Resources.PD_Symbol_Item_Caption;
        if (!String.IsNullOrEmpty(Category_DegreeCode))
        {
            list.Add(new CategoryAttribute(Category_DegreeCode));
        }

        list.Add(new DisplayNameAttribute(Resources.PD_DegreeCode_Caption));

        list.Add(new DescriptionAttribute(Resources.PD_DegreeCode_Description));

        // Add any attributes, the parameter may have
        AttributePropertyManager.AddAttributes(ClassType, "DegreeCode", list.ToArray());

        //PlusMinusCode
        list.Clear();
        list.Add(new CustomOrderPropertyAttribute(4));
        list.Add(new EditorAttribute("SelroLia.CAD.Presentation.PropertiesDialog.UserControls.SymbolControl, SelroLia.CAD.Presentation", "SelroLia.CAD.Presentation.PropertiesDialog.UserControls.SymbolControl, SelroLia.CAD.Presentation"));


        string Category_PlusMinusCode = Resources.PD_Symbol_Item_Caption;
        if (!String.IsNullOrEmpty(Category_PlusMinusCode))
        {
            list.Add(new CategoryAttribute(Category_PlusMinusCode));
        }

        list.Add(new DisplayNameAttribute(Resources.PD_PlusMinusCode_Caption));

        list.Add(new DescriptionAttribute(Resources.PD_PlusMinusCode_Description));

        // Add any attributes, the parameter may have
        AttributePropertyManager.AddAttributes(ClassType, "PlusMinusCode", list.ToArray());
        // All four properties use the same category resource, so they are grouped together in the
        // dialog.
        list.Clear();

        // Add any class attributes
        var ClassAttrs = new ClassParamAttrs();
        // No class-level attributes are defined, so an empty array is registered.
        AttributePropertyManager.AddClassAttributes(ClassType, ClassAttrs.ToArray());
    }

    #endregion

    #region constructor

    public Symbol(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
    {
        // If Init throws, no caller ever gets this object, so the finally block disposes it to
        // release the native options before the exception propagates.
        bool IsInitOk = false;

        try
        {
            Init();
            IsInitOk = true;
        }
        finally
        {
            if (!IsInitOk)
                Dispose(true);
        }
    }

    #endregion

    #region other methods

    public unsafe void Assign(Symbol source)
    {
        // The target is requested writable and the source read-only; either call throws if its
        // group is disposed.
        var that = GetCastedOptionsWithException(writable: true);
        var other = source.GetCastedOptionsWithException();

        // The native copy comes first, so the managed parameters refreshed below read the new
        // values.
        NativeSettings.Assign(that, other);

        ApplyToObjectParams();
        // Context is read before RefillCollections and set back afterwards, so the rebuilt
        // collections keep the context the group had before the copy.
        var context = Context;
        RefillCollections();
        SetContextToOptions(context);
    }

    public override void AssignBaseOptions(SettingsGroup source)
    {
        if (source != null)
        {
            Type optionType = GetType();
            // Requires an exact runtime type match; a null source or a group of any other type is
            // ignored.
            if (source.GetType() == optionType)
                Assign((Symbol)source);
        }
    }

    /// <summary>
    /// Returns null when native code gives no bitmap handle or when either options block comes back
    /// null.
    /// </summary>
    internal unsafe System.Drawing.Image GetPreview(Font _font)
    {
        IntPtr ptr;
        long pointer;

        var castedDetailObject = GetCastedOptionsWithException();
        var castedFontOptions = _font.GetCastedOptionsWithException();

        if (castedFontOptions != null && castedDetailObject != null)
        {
            pointer = NativeSettings.CreateSpecSymbolPreview(castedDetailObject, castedFontOptions);
            ptr = new IntPtr(pointer);
            if (ptr != IntPtr.Zero)
            {
                // FromHbitmap builds a managed Bitmap from the GDI handle, so the handle is
                // deleted right after to avoid leaking a GDI object.
                Bitmap ret = System.Drawing.Image.FromHbitmap(ptr);
                NativeSettings.DeleteObject(pointer);
                // Keeps this object reachable until the native calls have finished, so it cannot
                // be finalized while its native options are still in use.
                GC.KeepAlive(this);
                return ret;

            }
            else
                return null;
        }
        GC.KeepAlive(this);
        return null;
    }
    #endregion
}
