using System;
using System.Collections.Generic;

using NativeSettings = SelroLia.NativeSettings;
using SelroLia.Configuration.Attributes;

namespace SelroLia.Configuration
{
    public partial class Files : SettingsGroup
    {
        /// <summary>
        /// The native options of this group; throws when they are disposed.
        /// </summary>
        internal unsafe NativeSettings.Files* GetCastedOptionsWithException(bool writable = true)
        {
            return GetCastedOptionsWithException<NativeSettings.Files>(writable);
        }

        /// <summary>
        /// The static constructor registers only the item group of DefaultParameterPaths; this set
        /// is never initialised here and stays null unless something else sets it.
        /// </summary>
        internal static SortedSet<string> s_createMap;

        static Files()
        {
            AttributePropertyManager.AddAttributes(typeof(Files), "DefaultParameterPaths", new Attribute[] { new CustomCollectionInfoAttribute(typeof(StringWrap), "", false) });
        }

        /// <summary>
        /// Holds the collection set through the internal setter. It is null until that setter runs.
        /// </summary>
        private Collection m_DefaultParameterPaths;

        /// <summary>
        /// Конструктор класса параметров файлов. Производится уничтожение (Dispose) объекта, на который указывает nativeOptionsPointer.
        /// </summary>
        /// <param name="nativeOptionsPointer">Указатель на нативный объект настроек.</param>
        /// <param name="isOwned">Если true – освобождение памяти объекта настроек производится в методе Dispose.</param>
        public Files(IntPtr nativeOptionsPointer, bool isOwned)
            : base(nativeOptionsPointer, isOwned)
        {
            // A failed Init disposes the object before the exception propagates.
            bool isInitSuccess = false;
            try
            {
                Init();
                isInitSuccess = true;
            }
            finally
            {
                if (!isInitSuccess)
                {
                    Dispose(true);
                }
            }
        }

        #region public methods

        /// <summary>
        /// Присвоить значения параметров.
        /// </summary>
        /// <param name="source">Экземпляр, значения параметров которого необходимо присвоить.</param>
        public unsafe void Assign(Files source)
        {
            var src = source.GetCastedOptionsWithException();
            // Copies the native file settings. Afterwards the collections, DefaultParameterPaths
            // among them, are rebuilt with the saved Context put back.
            NativeSettings.Assign(GetCastedOptionsWithException(true), src);
            ApplyToObjectParams();
            var ctx = Context;
            RefillCollections();
            SetContextToOptions(ctx);
        }

        /// <summary>
        /// Only an exact Files instance is copied. Null or another type is ignored.
        /// </summary>
        public override void AssignBaseOptions(SettingsGroup source)
        {
            if (source != null)
            {
                var x = GetType();
                if (source.GetType() == x)
                {
                    Assign((Files)source);
                }
            }
        }
        #endregion public methods
        
        #region Properties
        /// <summary>
        /// Only this assembly can replace the collection. Outside callers can only read it.
        /// </summary>
        public Collection DefaultParameterPaths 
        {
            get { return m_DefaultParameterPaths; }
            internal set { m_DefaultParameterPaths = value; } 
        }
        #endregion Properties
    }
}
