/*
 * Holds the top-level settings group, which is bound to native options like the other groups and
 * exposes twenty-three nested groups, from User to BackgroundTasks. Each nested group is exposed
 * through a getter and an assembly-internal setter over a private field. The pointer constructor
 * runs Init and disposes the base if Init throws. Assign copies native options from another
 * Settings and then refreshes the managed side while keeping the context in effect before the
 * refill, and AssignBaseOptions forwards only sources of exactly the same runtime type.
 */
using System;
using System.Runtime.InteropServices;


namespace SelroLia.Configuration
{
  public class Settings : SettingsGroup
  {
    /// <summary>
    /// The native options of this group; throws when they are disposed.
    /// </summary>
    internal unsafe NativeSettings.Settings* GetCastedOptionsWithException(bool writable = true)
    {
        return GetCastedOptionsWithException<NativeSettings.Settings>(writable);
    }

    /// <summary>
    /// This file neither initializes nor reads this set.
    /// </summary>
    internal static System.Collections.Generic.SortedSet<string> s_createMap;

    /// <summary>
    /// Each backing field below is private and starts as null, and within this file it is written
    /// only by its property's internal setter.
    /// </summary>
    private User m_User;

    private Start m_Start;

    private Options2D m_Options2D;

    private Options3D m_Options3D;

    private Windows m_Windows;

    private Folders m_Folders;

    private Specification m_Specification;

    private Weld m_Weld;

    private FormFactor m_FormFactor;

    private Files m_Files;

    private Fragments m_Fragments;

    private Snaps m_Snaps;

    private SketcherOptions m_SketcherOptions;

    private DynamicToolbar m_DynamicToolbar;

    private Colors m_Colors;

    private Control m_Control;

    private Performance m_Performance;

    private Save m_Save;

    /// <summary>
    /// The only backing field whose name differs from its type; the DOCs property returns a
    /// DocumentSettings.
    /// </summary>
    private DocumentSettings m_DOCs;

    private Electric m_Electric;

    private QualityManagement m_QualityManagement;

    private FixtureSets m_FixtureSets;

    private BackgroundTasks m_BackgroundTasks;

    ///<exclude/>
    public Settings([MarshalAs(UnmanagedType.I1)] bool isOwned) : base(isOwned)
    {
    }

    /// <exclude/>
    public unsafe Settings(IntPtr nativeOptionsPointer, [MarshalAs(UnmanagedType.U1)] bool isOwned) : base(nativeOptionsPointer, isOwned)
    {
      // flag becomes true only once Init has returned. If Init throws, the finally block calls
      // base.Dispose(true), and the exception then reaches the caller because nothing catches it.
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
    /// <param name="source">Экземпляр класса <see cref="T:SelroLia.Configuration.Settings" /> с исходными значениями</param>
    public unsafe void Assign(Settings source)
    {
      // The source pointer is requested read-only and this group's pointer writable; a null source
      // throws NullReferenceException on this line, before anything is copied.
      NativeSettings.Settings* ptr = (NativeSettings.Settings*)(source.GetCastedOptionsWithException(false));
      NativeSettings.Assign(this.GetCastedOptionsWithException(true), ptr);
      // The refresh runs in a set order: ApplyToObjectParams first, then Context is captured,
      // RefillCollections runs, and the captured context is handed back through
      // SetContextToOptions, so the context from before the refill is the one set afterwards.
      this.ApplyToObjectParams();
      OptionsContext context = this.Context;
      this.RefillCollections();
      base.SetContextToOptions(context);
    }

    /// <exclude/>
    public override void AssignBaseOptions(SettingsGroup source)
    {
      // A null source is ignored without an exception.
      if (source != null)
      {
        Type type = base.GetType();
        // Exact runtime type equality is required, so a source of any other type, including a
        // derived class when this instance is a plain Settings, is silently skipped; the cast
        // below therefore cannot fail.
        if (source.GetType() == type)
        {
          this.Assign((Settings)source);
        }
      }
    }

    /// <summary>
    /// Пользователь
    /// </summary>
    public User User
    {
      get
      {
        // Returns the stored reference as it is, null until an internal setter stores one; the
        // getter neither creates a group nor reads native options.
        return this.m_User;
      }
      // Setters of all nested-group properties are internal and do no validation, so code in the
      // assembly can replace a group or store null.
      internal set
      {
        this.m_User = value;
      }
    }

    /// <summary>
    /// Запуск
    /// </summary>
    public Start Start
    {
      get
      {
        return this.m_Start;
      }
      internal set
      {
        this.m_Start = value;
      }
    }

    /// <summary>
    /// 2D окна
    /// </summary>
    public Options2D Options2D
    {
      get
      {
        return this.m_Options2D;
      }
      internal set
      {
        this.m_Options2D = value;
      }
    }

    /// <summary>
    /// 3D окна
    /// </summary>
    public Options3D Options3D
    {
      get
      {
        return this.m_Options3D;
      }
      internal set
      {
        this.m_Options3D = value;
      }
    }

    /// <summary>
    /// Окна
    /// </summary>
    public Windows Windows
    {
      get
      {
        return this.m_Windows;
      }
      internal set
      {
        this.m_Windows = value;
      }
    }

    /// <summary>
    /// Папки
    /// </summary>
    public Folders Folders
    {
      get
      {
        return this.m_Folders;
      }
      internal set
      {
        this.m_Folders = value;
      }
    }

    /// <summary>
    /// Спецификация
    /// </summary>
    public Specification Specification
    {
      get
      {
        return this.m_Specification;
      }
      internal set
      {
        this.m_Specification = value;
      }
    }

    /// <summary>
    /// Сварка
    /// </summary>
    public Weld Weld
    {
      get
      {
        return this.m_Weld;
      }
      internal set
      {
        this.m_Weld = value;
      }
    }

    /// <summary>
    /// Формы деталей
    /// </summary>
    public FormFactor FormFactor
    {
      get
      {
        return this.m_FormFactor;
      }
      internal set
      {
        this.m_FormFactor = value;
      }
    }

    /// <summary>
    /// Файлы
    /// </summary>
    public Files Files
    {
      get
      {
        return this.m_Files;
      }
      internal set
      {
        this.m_Files = value;
      }
    }

    /// <summary>
    /// Фрагменты
    /// </summary>
    public Fragments Fragments
    {
      get
      {
        return this.m_Fragments;
      }
      internal set
      {
        this.m_Fragments = value;
      }
    }

    /// <summary>
    /// Фильтры и привязки
    /// </summary>
    public Snaps Snaps
    {
      get
      {
        return this.m_Snaps;
      }
      internal set
      {
        this.m_Snaps = value;
      }
    }

    /// <summary>
    /// Эскиз
    /// </summary>
    public SketcherOptions SketcherOptions
    {
      get
      {
        return this.m_SketcherOptions;
      }
      internal set
      {
        this.m_SketcherOptions = value;
      }
    }

    /// <summary>
    /// Динамическая панель
    /// </summary>
    public DynamicToolbar DynamicToolbar
    {
      get
      {
        return this.m_DynamicToolbar;
      }
      internal set
      {
        this.m_DynamicToolbar = value;
      }
    }

    /// <summary>
    /// Цвета
    /// </summary>
    public Colors Colors
    {
      get
      {
        return this.m_Colors;
      }
      internal set
      {
        this.m_Colors = value;
      }
    }

    /// <summary>
    /// Управление
    /// </summary>
    public Control Control
    {
      get
      {
        return this.m_Control;
      }
      internal set
      {
        this.m_Control = value;
      }
    }

    /// <summary>
    /// Производительность
    /// </summary>
    public Performance Performance
    {
      get
      {
        return this.m_Performance;
      }
      internal set
      {
        this.m_Performance = value;
      }
    }

    /// <summary>
    /// Сохранение
    /// </summary>
    public Save Save
    {
      get
      {
        return this.m_Save;
      }
      internal set
      {
        this.m_Save = value;
      }
    }

    /// <summary>
    /// DOCs Контроллер
    /// </summary>
    public DocumentSettings DOCs
    {
      get
      {
        // Exposed as DOCs, although the group's type is DocumentSettings.
        return this.m_DOCs;
      }
      internal set
      {
        this.m_DOCs = value;
      }
    }

    /// <summary>
    /// Электрическая модель
    /// </summary>
    public Electric Electric
    {
      get
      {
        return this.m_Electric;
      }
      internal set
      {
        this.m_Electric = value;
      }
    }

    /// <summary>
    /// Управление качеством
    /// </summary>
    public QualityManagement QualityManagement
    {
      get
      {
        return this.m_QualityManagement;
      }
      internal set
      {
        this.m_QualityManagement = value;
      }
    }

    /// <summary>
    /// Наборы приспособлений
    /// </summary>
    public FixtureSets FixtureSets
    {
      get
      {
        return this.m_FixtureSets;
      }
      internal set
      {
        this.m_FixtureSets = value;
      }
    }

    /// <summary>
    /// Фоновые задачи
    /// </summary>
    public BackgroundTasks BackgroundTasks
    {
      get
      {
        // Last of the twenty-three nested-group getters, all of them plain field reads with the
        // same null-until-set behaviour.
        return this.m_BackgroundTasks;
      }
      internal set
      {
        this.m_BackgroundTasks = value;
      }
    }

  }

}
