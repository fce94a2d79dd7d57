using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using SelroLia.Drawing;

namespace SelroLia.Model
{
    /// <summary>
    /// Плагиновый объект. Наследуется, чтобы создать новый тип объекта, определяемого плагином.
    /// </summary>
    public abstract partial class ProxyObject
    {
        /// <summary>
        /// Points at the native holder that owns this object; null when built by the default
        /// constructor or after Detach, and every accessor checks for that before dereferencing.
        /// </summary>
        unsafe CTFProxyHolder* rep;

        /// <summary>
        /// Set only while InternalDraw runs, so AddDiagnosticsMessage and GetCurRegenContext work
        /// only during a draw call and do nothing or return null outside it.
        /// </summary>
        unsafe DrawProxyObjectContext* _curCtx;

        public unsafe ProxyObject(IntPtr OwnerHandle)
        {
            // The handle is not copied or validated; it must stay valid for as long as this
            // wrapper is attached.
            rep = (CTFProxyHolder*)OwnerHandle.ToPointer();
            _curCtx = null;
        }

        /// <summary>
        /// Конструктор по умолчанию. Необходим для сериализации (и для создания таблицы создания из библиотеки).
        /// </summary>
        public unsafe ProxyObject()
        {
            rep = null;
            _curCtx = null;
        }

        [Obsolete("This property is obsolete and will be removed. Please use 'Plugin' property.")] 
        public unsafe Plugin OwnerApp 
        {
            get 
            {
                // A detached or default-constructed object has no native type id, so no plugin can
                // be looked up.
                if(null == rep) return null;

                ProxyObjectContainer container = ProxyObjectContainer.Instance;
                int typeID = rep->GetTypeID();
                Plugin ans = container.GetProxyObjectApplication(typeID);

                // Keeps this wrapper alive until the native call through rep has finished, so a
                // collection mid-call cannot invalidate the pointer.
                GC.KeepAlive(this);

                return ans;
            }
        }

        /// <summary>
        /// Плагин, которому принадлежит данный объект.
        /// </summary>
        public unsafe Plugin Plugin 
        { 
            get 
            {
                // A detached or default-constructed object has no native type id, so no plugin can
                // be looked up.
                if(null == rep) return null;

                ProxyObjectContainer container = ProxyObjectContainer.Instance;
                int typeID = rep->GetTypeID();
                Plugin ans = container.GetProxyObjectApplication(typeID);

                GC.KeepAlive(this);

                return ans;
            }
        }
        
        /// <summary>
        /// Функция копирования. Создаёт новый экземпляр того же типа и связывает его с указанным CTFProxyHolder.
        /// </summary>
        /// <param name="OwnerHandle">указатель на CTFProxyHolder</param>
        /// <returns>указатель на созданный объект класса <see cref="ProxyObject"/>.</returns>
        protected internal virtual unsafe ProxyObject Clone(IntPtr OwnerHandle)
        {
			// Needs a public parameterless constructor on the derived type; without one Activator
			// throws and the copy fails.
			ProxyObject _new = (ProxyObject)Activator.CreateInstance(GetType());

            // Only the native link is set on the copy; plugin state held in fields is not carried
            // over unless an override copies it.
            _new.rep = (CTFProxyHolder*)OwnerHandle.ToPointer();

            GC.KeepAlive(this);

            return _new;
        }
        
        protected internal virtual bool Equals(ProxyObject @object)
        {
			return base.Equals(@object);
		}

		/// <summary>
        /// Возвращает идентификатор типа
        /// </summary>
		protected internal virtual int TypeID { get { return 0; } }

		protected internal virtual string TypeName { get { return null; } }

        /// <summary>
        /// Определяет, является ли обрабатываемый объект конструкцией
        /// </summary>
        /// <returns>true, если данный объект - конструкция, false - в противном случае.</returns>
		protected internal virtual bool IsConstruction { get { return false; } }

		protected internal virtual bool IsAlwaysDrawing { get { return false; } }

        protected internal virtual int IconID { get { return 0; } }

        protected internal virtual int Version { get { return 0; } }

        protected internal virtual void Read(Stream stream, int Version) { }

        protected internal virtual void Write(Stream stream) { }

        protected internal virtual void GetParents(ProxyObjectGetParentsContext context) { }

        /// <summary>
        /// Вызывается для подмены родителя при вставке, когда заменяемый объект не должен отображаться. 
        /// </summary>
        /// <param name="context">контекст.</param>
        /// <returns>true, если подстановка должна быть сделана, в противном случае - false.</returns>
        protected internal virtual bool ReplaceParent(ProxyObjectReplaceParentContext context) { return false; }

        protected internal virtual bool IsReallyChanged() { return false; }

        protected internal virtual void Actualize() { }

        /// <summary>
        /// The default routes to the Graphics overload, so a plugin may override either one;
        /// overriding this one bypasses the other.
        /// </summary>
        protected internal virtual void Draw(ProxyObjectDrawContext context) 
        {
            Draw(context.Graphics);
            GC.KeepAlive(this);
        }

        protected internal virtual void Draw(Graphics graphics) { }

        protected internal virtual bool OnDelete() { return true; }

        protected internal virtual void OnUndoAction(UndoActionType type) { }

        protected internal virtual bool Edit(View View) { return false; }

		protected internal enum PropertyChange
		{
			Nothing = 0x0000,
			WeakChange = 0x0001, //1 - слабое изменение, требует Synthesis и Draw
			UpdateScene = 0x0002,
			ReloadInScene = 0x0004, //4 - перестройка в сцене
			Regenerate = 0x0008, //8 - синтезировать
			ChangeTree = 0x0010, //16 Нужно перенести объект в другую библиотеку
			ChangeMaterial = 0x0020, //32 - Нужно перенести свойство материала
		};

		protected internal enum UndoActionType
		{
			Undefined = 0,
			Changed = 1,
			Created = 2,
			Deleted = 3,
			Shown = 4,
			Erased = 5,
		};

        protected internal virtual PropertyChange EditProperties() { return PropertyChange.Nothing; }

        protected internal virtual int GetNodeCount() { return 0; }

        protected internal virtual int GetNodeID(int Number) { return 0; }

        /// <summary>
        /// Adapts the point-based query to the double-based overload; anyDir is always false unless
        /// this method is overridden.
        /// </summary>
        protected internal virtual bool GetNode(int id, ref Point location, ref Point direction, ref bool anyDir)
        {
            anyDir = false;

            double x, y, dirX, dirY;
            x = y = dirX = dirY = 0;

            bool result = GetNode(id, ref x, ref y, ref dirX, ref dirY);

            location.X = x;
            location.Y = y;
            direction.X = dirX;
            direction.Y = dirY;

            GC.KeepAlive(this);

            return result;
        }

        protected internal virtual bool GetNode(int id, ref double x, ref double y, ref double dirX, ref double dirY)
        {
            // Directions default to zero, so a plugin that only overrides the x/y overload reports
            // nodes with no direction.
            dirY = dirX = 0;
            return GetNode(id, ref x, ref y);
        }

        protected internal virtual bool GetNode(int id, ref double x, ref double y)
        {
            // The base reports no node and zeroes the outputs, which matches GetNodeCount
            // returning 0.
            y = x = 0;
            return false;
        }

        protected internal virtual IEnumerable<uint> GetParameters()
        {
            IEnumerable<uint> enum1 = Enumerable.Empty<uint>();

            GC.KeepAlive(this);

            return enum1;
        }

        protected internal virtual Parameter GetParameterByIndex(uint index)
        {
            return null;
        }

        protected internal virtual bool GetContextMenu(Menu Menu) { return true; }

        protected internal virtual void AdjustPopupToolBarButtonSet(View view, PopupToolBarButtonSet buttonSet)
        {
        }

        /// <summary>
        /// Commands from the context menu are passed the active MDI view of the application, not
        /// the view that raised the menu.
        /// </summary>
        bool OnCtxCommand(int commandID)
        {
            View activeView = ApplicationBase.Instance.ActiveMdiView;
            return OnCommand(commandID, activeView);
        }

        protected internal virtual bool OnCommand(int commandID, View view) { return false; }

        /// <summary>
        /// Добавьте в PropertyArray свои свойства
        /// </summary>
        /// <param name="Array">массив свойств для добавления в окно свойств объекта</param>
        protected internal virtual void GetPropList(PropertyArray Array) { }

        protected internal virtual double GetRealProp(string name)
        {
            // Reports "no such property" through the shared error value rather than zero, so
            // callers can tell a missing property from a real 0.
            double ret = ErrorCode.ERROR_VALUE_DOUBLE;

            GC.KeepAlive(this);
            return ret;
        }

        protected internal virtual string GetTextProp(string name) { return string.Empty; }

        /// <summary>
        /// Добавляет сообщение о возникшей ошибке/предупреждении
        /// </summary>
        /// <param name="message">текст ошибкии</param>
        protected internal virtual unsafe void AddDiagnosticsMessage(DiagnosticsMessage message)
        {
            // Outside a draw there is no native context, and the message is silently dropped.
            DrawProxyObjectContext* nativeCtx = _curCtx;
            if(null != nativeCtx)
                InternalAddDiagnosticsMessage(message, nativeCtx->context);
        }

        protected internal virtual IEnumerable<ModelObject> GetMarkObjects() { return null; }

        protected internal unsafe IntPtr Rep
        {
            get
            {
                IntPtr ret = (IntPtr)rep;

                GC.KeepAlive(this);

                return ret;
            }
        }

        ///////////////////////////////////////////////////////////////////
        // Related functions
        ///////////////////////////////////////////////////////////////////
        internal virtual unsafe void InternalDraw(ProxyObjectDrawContext context, DrawProxyObjectContext* nativeCtx)
        {
            // The context pointer is valid only for this call; it is cleared afterwards so it
            // never outlives the native frame. It is cleared even if Draw throws.
            _curCtx = nativeCtx;

            try
            {
                Draw(context);
            }
            finally
            {
                _curCtx = null;
            }
        }

        internal unsafe TFDocRegenContext* GetCurRegenContext()
        {
            DrawProxyObjectContext* nativeCtx = _curCtx;
            return (null == nativeCtx) ? null : nativeCtx->context;
        }

        /// <summary>
        /// Cuts the native link so later accessors return null instead of dereferencing a freed
        /// holder.
        /// </summary>
        internal unsafe void Detach()
        {
            rep = null;
        }
    }
}
