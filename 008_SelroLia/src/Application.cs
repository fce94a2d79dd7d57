using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace SelroLia
{
    /// <summary>
    /// Корневой класс для клиентского приложения T-FLEX CAD
    /// </summary>
    public sealed partial class Application
    {
        /// <summary>
        /// Типы интерфейсных языков.
        /// </summary>
        public enum Language : int
        {
            Russian = 0,
            English,
            German,
            Chinese,
            Italian,
            Polish,
            Korean,
            Japanese,
            Czech,
            Default = -1,
        };

        /// <summary>
        /// Перечень возможных режимов автоматического обновления связных документов.
        /// </summary>
        public enum FileLinksRefreshMode : int
        {
            /// <summary>
            /// Использовать системную настройку.
            /// </summary>
            SystemDefault,

            /// <summary>
            /// Спрашивать пользователя.
            /// </summary>
            ShowQuestion,
            
            /// <summary>
            /// Перестроить без вопросов.
            /// </summary>
            AutoRefresh,
            
            /// <summary>
            /// Не перестраивать.
            /// </summary>
            DoNotRefresh
        };

        public static System.Version Version
        {
            get
            {
                // Fixed at build time; it does not ask the running system for its version.
                var result = new System.Version( 18, 0, 21, 0 );
                return result;
            }
        }

        /// <summary>
        /// Тип поставки T-FLEX CAD
        /// </summary>
        public enum ProductType : int
        {
            /// <summary>Полная версия T-FLEX</summary>
            SelroLiaCad3D = 0,
            /// <summary>Студенческая версия T-Flex CAD 2D + 3D</summary>
            SelroLiaCadSE,
            /// <summary>Полная версия двухмерного T-FLEX</summary>
            SelroLiaCad2D,
            /// <summary>T-FLEX-Мебель</summary>
            Furniture,
            /// <summary>T-FLEX-Салон</summary>
            Salon,
            /// <summary>T-FLEX-Администратор мебели</summary>
            FurnitureAdministrator,
            /// <summary>T-FLEX-Просмотр</summary>
            Viewer
        };

        /// <summary>
        /// Единицы измерения.
        /// </summary>
        public enum Measure : int
        {
            /// <summary>Метрические</summary>
            Metric,
            /// <summary>Дюймовые</summary>
            Inch
        };

        // Properties
        /// <summary>
        /// Возвращает текущий язык пользовательского интерфейса всей системы.
        /// <para>Это не сеансвый, а системный настрочный параметр и не меняется в процессе работы системы.
        /// Подразумевается что данный метод будет использован для опредления папки, где лежат строковые
        /// ресурсы для текущего языка пользовательского интерфейса, при условии если эти ресурсы 
        /// не вынесены в папки рядом с пользовательской библиотекой</para>
        /// </summary>
        public static unsafe Language InterfaceLanguage
        {
            get
            {
                // Native country codes are not in Language enum order, for example code 1 maps to
                // Chinese although Language.Chinese is 3. Any unknown code falls back to Russian.
                switch (*(int*)NativeMethods.Country)
                {
                    case 0:    return Language.Russian;
                    case 1:    return Language.Chinese;
                    case 2:    return Language.English;
                    case 3:    return Language.German;
                    case 4:    return Language.Italian;
                    case 5:    return Language.Polish;
                    case 6:    return Language.Korean;
                    case 7:    return Language.Japanese;
                    case 8:    return Language.Czech;
                    default:   return Language.Russian;
                }
            }
        }

        /// <summary>
        /// Единицы измерения
        /// </summary>
        public static unsafe Measure MeasuringSystem
        {
            get
            {
                // The native flag is inverted here: a zero byte means Inch (1), any non-zero byte
                // means Metric (0).
                Measure result = (Measure)(*(byte*)NativeMethods.MetricSystem == 0 ? 1 : 0);
                return result;
            }
        }

        /// <summary>
        ///Пробная (учебная) версия ли T-FLEX.
        ///<para>If 'true' - this is trial version of the T-FLEX, 'false' - this is real version
        ///Возвращает 'true', если пробная версия. В противном случае - 'false'</para>
        ///<para><b>Этот метод устарел и будет удален.</b></para>
        /// </summary>
        [Obsolete("This method is obsolete and will be removed. Evaluation version no longer exists.", true)]
        public static bool EvaluationVersion
        { get { return false; } }

        /// <summary>
        /// Возвращает студенческую версию ли T-FLEX.
        /// </summary>
        /// <returns>'true' - if this is student version of the T-FLEX, 'false' - this is real version. Возвращает 'true', если студенческая версия. В противном случае - 'false'</returns>
        public static bool StudentVersion
        { get { return false; } }

        /// <summary>
        /// Возвращает коллекцию открытых документов 
        /// </summary>
        public static Documents Documents
        {
            get
            {
                // A new wrapper is made on each access, so repeated calls do not return the same
                // instance.
                var result = new Documents();
                return result;
            }
        }

        /// <summary>
        /// Параметры работы T-FLEX CAD
        /// </summary>
        [Obsolete("This property is obsolete, use 'Settings' instead")]
        public static Options Options
        {
            get
            {
                var result = new Options();
                return result;
            }
        }

        /// <summary>
        /// Параметры работы T-FLEX CAD
        /// </summary>
        public static unsafe SelroLia.Configuration.Settings Settings
        {
            get
            {
                // The returned Settings does not own the native object and must not delete it,
                // because the system keeps its settings alive.
                var native = new IntPtr((void*)NativeMethods.GetSettings());
                return new SelroLia.Configuration.Settings(native, /*needToDelete*/ false);
            }
        }

        /// <summary>
        /// Возвращает менеджер единиц измерения.
        /// </summary>
        public static unsafe SelroLia.Model.Units.UnitsManager Units
        {
            get
            {
                // The manager is created lazily once and cached; this check is not thread-safe, so
                // concurrent first calls may build two instances.
                if(s_unitsManager == null)
                    s_unitsManager = new SelroLia.Model.Units.UnitsManager(NativeMethods.GetUnitsManager());
                return s_unitsManager;
            }
        }

        /// <summary>
        /// Создает новый двухмерный (b3D == false) или трехмерный (b3D == true) документ
        /// </summary>
        /// <param name="prototype">Файл-прототип (*._2d или *._3d)</param>
        /// <param name="visible">Флаг необходимости выводить окно приложения с созданным документом</param>
        /// <returns>Новый документ или null в случае невозможности создания</returns>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда <i>prototype</i> не существует</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static Model.Document NewDocument(String prototype, bool visible)
        {
            NewDocumentOptions options = new NewDocumentOptions();
            options.PrototypeFileName = prototype;
            options.Visible = visible;
            // The convenience overloads turn off exceptions and return null on failure, while
            // NewDocumentOptions defaults to throwing.
            options.ThrowOnError = false;
            return NewDocument(options);
        }

        /// <summary>
        /// Создает новый двухмерный (b3D == false) или трехмерный (b3D == true) документ
        /// </summary>
        /// <param name="visible">Флаг необходимости выводить окно приложения с созданным документом</param>
        /// <returns>Новый документ или null в случае невозможности создания</returns>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static Model.Document NewDocument(bool b3D, bool visible)
        {
            NewDocumentOptions options = new NewDocumentOptions();
            // Use3DPrototype is set without a prototype file name, so it decides which prototype
            // to use.
            options.Use3DPrototype = b3D;
            options.Visible = visible;
            options.ThrowOnError = false;
            return NewDocument(options);
        }

        /// <summary>
        /// Создает аннотацию в документе (b.3d или b.2d).
        /// </summary>
        /// <param name="documentFileName">Имя файла T-FLEX CAD, в котором будет создана аннотация</param>
        /// <param name="annotation">Аннотация</param>
        /// <returns>Успешность создания аннотации</returns>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static unsafe bool CreateAnnotation(String documentFileName, Annotation annotation)
        {
            CTfw32Doc* pDocument = NewNativeAnnotation(documentFileName, annotation);
            // A null native document means creation failed, so there is nothing to close.
            if(pDocument == null) return false;
            // The document is opened only to store the annotation and is closed straight away; the
            // caller gets only a success flag.
            NativeMethods.CloseDocument(pDocument);
            return true;
        }

        /// <summary>
        /// Создает аннотацию в документе (b.3d или b.2d).
        /// </summary>
        /// <param name="documentFileName">Имя файла T-FLEX CAD, в котором будет создана аннотация</param>
        /// <param name="annotation">Аннотация</param>
        /// <returns>Аннотация или null</returns>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static unsafe SelroLia.Model.Document NewAnnotation(String documentFileName, Annotation annotation)
        {
            CTfw32Doc* pTfw32Document = NewNativeAnnotation(documentFileName, annotation);
            // Unlike CreateAnnotation, the native document stays open and is handed back wrapped,
            // so the caller owns its closing.
            return Container.Manager.GetDocument(pTfw32Document);
        }

        /// <summary>
        /// Открывает указанный файл. Возможные типы файлов: документ T-FLEX CAD (*.t3d, *.tdw, и т.д.), библиотека параметрического контура (*.elf), библиотека параметрических объектов (*.gis).
        /// </summary>
        /// <param name="link">Связь на файл</param>
        /// <param name="visible">Флаг необходимости выводить в случае успешного открытия документа окно приложения с открытым документом</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда файл не существует</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static SelroLia.Model.Document OpenDocument(SelroLia.Model.FileLink link, bool visible)
        {
            return OpenDocument(link, visible, false);
        }

        /// <summary>
        /// Открывает указанный файл. Возможные типы файлов: документ T-FLEX CAD (*.t3d, *.tdw, и т.д.), библиотека параметрического контура (*.elf), библиотека параметрических объектов (*.gis).
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="visible">Флаг необходимости выводить в случае успешного открытия документа окно приложения с открытым документом</param>
        /// <param name="readOnly">'true', если документ следует открыть только для чтения - все операции будут доступны (будет создан объект T-FLEX), но запись в файл произведена не будет</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда файл не существует</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static Model.Document OpenDocument(String fileName, bool visible, bool readOnly)
        {
            OpenDocumentOptions options = new OpenDocumentOptions();
            // Import is forced off here, whereas OpenAsDocument leaves it at its default; that
            // default is also false.
            options.Import = false;
            options.ReadOnly = readOnly;
            options.ThrowOnError = false;
            options.Visible = visible;
            return OpenDocument(fileName, options);
        }

        /// <summary>
        /// Открывает указанный файл. Возможные типы файлов: документ T-FLEX CAD (*.t3d, *.tdw, и т.д.), библиотека параметрического контура (*.elf), библиотека параметрических объектов (*.gis).
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="visible">Флаг необходимости выводить в случае успешного открытия документа окно приложения с открытым документом</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда файл не существует</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static Model.Document OpenDocument(String fileName, bool visible)
        {
            return OpenDocument(fileName, visible, false);
        }

        /// <summary>
        /// Открывает указанный файл с хранилища T-FLEX DOCs. Возможные типы файлов: документ T-FLEX CAD (*.t3d, *.tdw, и т.д.), библиотека параметрического контура (*.elf), библиотека параметрических объектов (*.gis).
        /// </summary>
        /// <param name="id">Идентификатор файла в T-FLEX DOCs</param>
        /// <param name="forView">'true' - если открывается файл для просмотра, если false - для редактирования</param>
        /// <param name="visible">Флаг необходимости выводить окно приложения в случае успешного открытия документа</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="System.NotSupportedException">Вызов устаревшего метода</exception>
        [Obsolete("This method is obsolete and will be removed. T-FLEX DOCs 11 no longer supported.", true)]
        public static SelroLia.Model.Document OpenDocumentFromDOCs(int id, bool forView, bool visible)
        {
            throw new NotSupportedException("T-FLEX DOCs 11 no longer supported");
        }

        /// <summary>
        /// Открывает указанный файл с хранилища T-FLEX DOCs. Возможные типы файлов: документ T-FLEX CAD (*.t3d, *.tdw, и т.д.), библиотека параметрического контура (*.elf), библиотека параметрических объектов (*.gis).
        /// </summary>
        /// <param name="id">Идентификатор файла в T-FLEX DOCs</param>
        /// <param name="forView">'true' - если открывается файл для просмотра, если false - для реадктирования</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="System.NotSupportedException">Вызов устаревшего метода</exception>
        [Obsolete("This method is obsolete and will be removed. T-FLEX DOCs 11 no longer supported.", true)]
        public static SelroLia.Model.Document OpenDocumentFromDOCs(int id, bool forView)
        {
            throw new NotSupportedException("T-FLEX DOCs 11 no longer supported");
        }

        /// <summary>
        /// Открывает указанный файл с фрагментами
        /// </summary>
        /// <param name="link">Связь на файл</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда файл не существует</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static SelroLia.Model.Document OpenFragmentDocument(Model.FileLink link)
        {
            // Both flags are passed as true to the three-argument overload.
            return OpenFragmentDocument(link, true, true);
        }

        /// <summary>
        /// Открывает указанный файл с фрагментами
        /// <para>При открытии файла фрагментов, созданного НЕ в T-FLEXе, будет возвращено null, и ошибка "TF_ERROR_DOCUMENT_LOADING"</para>
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда файл не существует</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static SelroLia.Model.Document OpenFragmentDocument(String fileName)
        {
            return OpenFragmentDocument(fileName, true, true);
        }

        /// <summary>
        /// Открывает указанный любой файл как документ
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="visible">Флаг необходимости выводить в случае успешного открытия документа окно приложения с открытым документом</param>
        /// <param name="readOnly">'true', если документ следует открыть только для чтения - все операции будут доступны (будет создан объект T-FLEX), но по-умолчанию запись в файл произведена не будет. Используйте методы для работы с 3d-сценой T-FLEX CAD. В частности метод SaveChanges для явного 3D сохранения данных в файл после доступа на запись к SelroLia-объектам</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда файл не существует</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static SelroLia.Model.Document OpenAsDocument(String fileName, bool visible, bool readOnly)
        {
            OpenDocumentOptions options = new OpenDocumentOptions();
            options.ReadOnly = readOnly;
            options.ThrowOnError = false;
            options.Visible = visible;
            return OpenDocument(fileName, options);
        }

        /// <summary>
        /// Открывает указанный любой файл как документ
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="visible">Флаг необходимости выводить в случае успешного открытия документа окно приложения с открытым документом</param>
        /// <returns>Документ или null в случае неуспешного завершения</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        /// <exception cref="SelroLia.FileLoadingException">В случае ошибки работы с документом</exception>
        /// <exception cref="System.IO.FileNotFoundException">В случае, когда файл не существует</exception>
        /// <exception cref="System.OperationFailedException">В случае досрочного завершения (например, по команде пользователя)</exception>
        /// <exception cref="System.OutOfMemoryException">В случае недостатка памяти</exception>
        public static SelroLia.Model.Document OpenAsDocument(String fileName, bool visible)
        {
            return OpenAsDocument(fileName, visible, false);
        }

        /// <summary>
        /// Активный документ, т.е. документ, с которым работает пользователь. Или null, если активного документа нет
        /// </summary>
        public static unsafe SelroLia.Model.Document ActiveDocument
        {
            get
            {
                // пробуем взять оконный документ, если его нет, то пробуем открытый (если окно не выводилось)
                var pTfw32Document = NativeMethods.GetFrameDocument(NativeMethods.GetActiveFrame());
                // No document in the active frame, for example when no window was shown, so fall
                // back to the active document without a frame.
                if(pTfw32Document == null)
                {
                    pTfw32Document = NativeMethods.TFGetActiveDoc(null);
                    if(pTfw32Document == null) return null;
                }
                return Container.Manager.GetDocument(pTfw32Document);
            }
        }

        /// <summary>
        /// Возвращает документ, отображающийся в активном окне документов.
        /// </summary>
        public static unsafe SelroLia.Model.Document ActiveViewDocument
        {
            get
            {
                // Unlike ActiveDocument, there is no frame lookup, so only the native active
                // document is used.
                var pTfw32Document = NativeMethods.TFGetActiveDoc(null);
                if(pTfw32Document != null)
                    return Container.Manager.GetDocument(pTfw32Document);
                return null;
            }
        }

        /// <summary>
        /// Предлагает иконку (16*16*32), ассоциированную в системе с документом указанного имени
        /// </summary>
        /// <param name="fileName">Имя файла, для которого возвращают иконку для использования в ПМ</param>
        /// <returns>null, если иконка для указанного файла в системе не ассоциирована</returns>
        /// <exception cref="ArgumentNullException">В случае, когда <i>fileName</i> пуст</exception>
        public static Icon GetDocumentIcon(String fileName)
        {
            // 16 is the icon size in pixels, matching the 16*16 size in the summary.
            return GetDocumentIcon(fileName, 16);
        }

        #region Инициализация сессии работы с T-FLEX CAD из внешнего приложения

        public static FileLinksRefreshMode FileLinksAutoRefresh
        {
            get { return s_FileLinksAutoRefresh; }
            set { s_FileLinksAutoRefresh = value; }
        }

        /// <summary>
        /// Возвращает конфигурации библиотек.
        /// </summary>
        /// <returns>Конфигурации библиотек</returns>
        public static LibraryConfigurations LibraryConfigurations
        {
            get
            {
                LibraryConfigurations results = new LibraryConfigurations();
                return results;
            }
        }

        #endregion

        #region Доступ к главному окну T-FLEX CAD...
        /// <summary>
        /// Возвращает ссылку на главное окно T-FLEX CAD.
        /// </summary>
        [Obsolete( "This property is obsolete, use 'ActiveMainWindow' instead" )]
        public static MainWindow Window
        {
            get { return Application.ActiveMainWindow; }
        }
        #endregion

        /// <summary>
        /// Задает точку в пространстве с учетом плоскости построения и ранее поставленной точки в контуре
        /// </summary>
        /// <param name="parameters">Параметры задания точки</param>
        /// <returns>Результат задания</returns>
        /// <exception cref="System.InvalidOperationException">Выбор точки, например отмена с помощью ESC или главного меню</exception>
        public static PickPointResult PickPoint(PickPointParameters parameters)
        {
            return PickPoint(ActiveDocument, parameters);
        }

        /// <summary>
        /// Задает точку в документе
        /// </summary>
        /// <param name="document">Документ</param>
        /// <param name="parameters">Параметры задания точки</param>
        /// <returns>Результат задания</returns>
        /// <exception cref="System.InvalidOperationException">Выбор точки, например отмена с помощью ESC или главного меню</exception>
        public static unsafe PickPointResult PickPoint(SelroLia.Model.Document document, PickPointParameters parameters)
        {
            PickPointResult result = new PickPointResult();
            if(!NativeMethods.PickPoint(document.GetDocument(), result))
                throw new InvalidOperationException();
            return result;
        }

        /// <summary>
        /// Начинает сеанс работы с T-FLEX CAD из внешнего приложения. Вызовы считаются: сеанс
        /// завершает последний парный вызов ExitSession.
        /// </summary>
        /// <param name="setup">Параметры сеанса</param>
        /// <returns>'true', если сеанс начат</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool InitSession(ApplicationSessionSetup setup)
        {
            ++repInitSessionCallsCount;

            // A nested call only counts; the session is already running.
            if(repInitSessionCallsCount > 1 && NativeMethods.MainApplication != null)
                return true;

            repSessionSetup = setup;
            repSystemPath = System.IO.Path.GetDirectoryName(typeof(Application).Assembly.Location);
            NativeMethods.SetSystemPath(repSystemPath);

            if(!NativeMethods.CreateMainApplication(setup.ReadOnly, setup.Enable3D, setup.EnableMacros, setup.PromptToSaveModifiedDocuments))
            {
                --repInitSessionCallsCount;
                repSessionSetup = null;
                return false;
            }

            IsSessionInitialized = true;

            m_messageFilter = new MessageFilter();
            System.Windows.Forms.Application.AddMessageFilter(m_messageFilter);
            m_idleEventHandler = new EventHandler(IdleEventHandler);
            System.Windows.Forms.Application.Idle += m_idleEventHandler;
            m_exitEventHandler = new EventHandler(ExitEventHandler);
            System.Windows.Forms.Application.ApplicationExit += m_exitEventHandler;

            NativeMethods.SessionInitialized();
            return true;
        }

        /// <summary>
        /// Ends the session: the hooks are removed, the plugin manager and the quality checks'
        /// manager are destroyed and the host's main application closes its documents.
        /// </summary>
        static unsafe void ExitSessionInternal()
        {
            if(m_idleEventHandler != null)
            {
                System.Windows.Forms.Application.Idle -= m_idleEventHandler;
                m_idleEventHandler = null;
            }
            if(m_exitEventHandler != null)
            {
                System.Windows.Forms.Application.ApplicationExit -= m_exitEventHandler;
                m_exitEventHandler = null;
            }
            if(m_messageFilter != null)
            {
                System.Windows.Forms.Application.RemoveMessageFilter(m_messageFilter);
                m_messageFilter = null;
            }

            Container.DestroyManager();
            SelroLia.QualityManagement.LogicManager.DestroyManager();
            NativeMethods.DestroyMainApplication();

            s_unitsManager = null;
            repSessionSetup = null;
            IsSessionInitialized = false;
        }

        /// <summary>
        /// Lets the host do its idle work (deferred updates, idle events to plugins).
        /// </summary>
        public static unsafe void IdleSession()
        {
            if(NativeMethods.MainApplication != null)
                NativeMethods.IdleSession();
        }

        /// <summary>
        /// Главное окно T-FLEX CAD, в котором работает пользователь, или null.
        /// </summary>
        public static unsafe MainWindow ActiveMainWindow
        {
            get { return Container.Manager.GetMainWindow(NativeMethods.GetActiveFrame()); }
        }

        /// <summary>
        /// Тип поставки T-FLEX CAD
        /// </summary>
        public static unsafe ProductType Product
        {
            get { return (ProductType)NativeMethods.GetProductType(); }
        }

        /// <summary>
        /// Создает новый документ с указанными параметрами.
        /// </summary>
        /// <param name="options">Параметры создания документа</param>
        /// <returns>Новый документ или null в случае невозможности создания (если не задано ThrowOnError)</returns>
        public static unsafe Model.Document NewDocument(NewDocumentOptions options)
        {
            string prototype = options.PrototypeFileName;
            if(!String.IsNullOrEmpty(prototype) && !System.IO.File.Exists(prototype))
            {
                if(options.ThrowOnError) throw new System.IO.FileNotFoundException(null, prototype);
                return null;
            }

            CTfw32Doc* pDocument = NativeMethods.NewDocument(prototype, options.Use3DPrototype, options.Visible);
            if(pDocument == null)
            {
                if(options.ThrowOnError) throw new InvalidOperationException(Module1.gcTFGetMessage(40701));
                return null;
            }
            return Container.Manager.GetDocument(pDocument);
        }

        /// <summary>
        /// Открывает указанный файл с указанными параметрами.
        /// </summary>
        /// <param name="fileName">Имя файла</param>
        /// <param name="options">Параметры открытия</param>
        /// <returns>Документ или null в случае неуспешного завершения (если не задано ThrowOnError)</returns>
        public static unsafe Model.Document OpenDocument(String fileName, OpenDocumentOptions options)
        {
            if(String.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            if(!System.IO.File.Exists(fileName))
            {
                if(options.ThrowOnError) throw new System.IO.FileNotFoundException(null, fileName);
                return null;
            }

            // An open document of the same file is handed back unless a new object is asked for.
            CTfw32Doc* pDocument = options.ForceNewObject ? null : NativeMethods.FindDocument(fileName);
            if(pDocument == null)
                pDocument = NativeMethods.OpenDocument(fileName, options.ReadOnly, options.Visible && !options.Import);
            if(pDocument == null)
            {
                if(options.ThrowOnError) throw new InvalidOperationException(Module1.gcTFGetMessage(40702));
                return null;
            }
            return Container.Manager.GetDocument(pDocument);
        }

        public static unsafe SelroLia.Model.Document OpenDocument(SelroLia.Model.FileLink link, bool visible, bool readOnly)
        {
            if(link == null)
                throw new ArgumentNullException("link");

            return Container.Manager.GetDocument(NativeMethods.OpenFileLinkDocument(link.Ref, readOnly, visible));
        }

        public static unsafe SelroLia.Model.Document OpenFragmentDocument(SelroLia.Model.FileLink link, bool visible, bool readOnly)
        {
            if(link == null)
                throw new ArgumentNullException("link");

            return Container.Manager.GetDocument(NativeMethods.OpenFileLinkDocument(link.Ref, readOnly, visible));
        }

        public static SelroLia.Model.Document OpenFragmentDocument(String fileName, bool visible, bool readOnly)
        {
            OpenDocumentOptions options = new OpenDocumentOptions();
            options.ReadOnly = readOnly;
            options.ThrowOnError = false;
            options.Visible = visible;
            return OpenDocument(fileName, options);
        }

        /// <summary>
        /// Opens (or makes) the document of the given file and adds the annotation to it; null when
        /// the document cannot be had.
        /// </summary>
        static unsafe CTfw32Doc* NewNativeAnnotation(String documentFileName, Annotation annotation)
        {
            if(String.IsNullOrEmpty(documentFileName))
                throw new ArgumentNullException("documentFileName");

            CTfw32Doc* pDocument = System.IO.File.Exists(documentFileName)
                ? NativeMethods.OpenDocument(documentFileName, false, false)
                : NativeMethods.NewDocument(null, false, false);
            if(pDocument == null) return null;

            NativeMethods.AddAnnotation(pDocument, annotation.GetNativeItem());
            NativeMethods.SaveDocument(pDocument, documentFileName);
            return pDocument;
        }

        public static Icon GetDocumentIcon(String fileName, int size)
        {
            if(String.IsNullOrEmpty(fileName))
                throw new ArgumentNullException("fileName");

            if(!System.IO.File.Exists(fileName)) return null;
            Icon icon = Icon.ExtractAssociatedIcon(fileName);
            return icon != null ? new Icon(icon, size, size) : null;
        }

        public static bool IsSessionInitialized
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_sessionInitialized; }

            [param:MarshalAs(UnmanagedType.U1)]
            internal set { m_sessionInitialized = value; }
        }

        public static unsafe void ExitSession()
        {
            // Session calls are reference counted; extra exits once the count is zero are ignored
            // instead of underflowing the unsigned counter.
            if(repInitSessionCallsCount > 0)
            {
                --repInitSessionCallsCount;

                // Only the last matching exit tears the session down, and only while a main
                // application object still exists.
                if(repInitSessionCallsCount == 0 && NativeMethods.MainApplication != null) ExitSessionInternal();
            }
        }

        /// <summary>
        /// Разрешены ли макросы.
        /// Макросы могут быть запрещены если запрещена функциональность сохранения 3D объектов
        /// </summary>
        public static unsafe bool IsMacrosEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.IsMacrosAllowed(NativeMethods.GetProtection()); }
        }

        public static unsafe bool IsDOCsEnabled
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.IsDOCsAllowed(NativeMethods.GetDOCsLicense()); }
        }

        #region События, обрабатываемые в Runtime...
        private sealed partial class MessageFilter : IMessageFilter
        {
            public bool DoIdle
            {
                [return: MarshalAs(UnmanagedType.U1)]
                get {
                    // Reading DoIdle clears the flag, so each pending idle request is handled at
                    // most once and the getter has a side effect.
                    bool result = _doIdle;
                    _doIdle = false;
                    return result;
                }
            }

            public MessageFilter()
            {
                _doIdle = false;
            }

            /// <summary>
            /// Every message that passes through the loop asks for idle work once the queue is
            /// empty again; the message itself is never filtered out.
            /// </summary>
            [return: MarshalAs(UnmanagedType.U1)]
            public bool PreFilterMessage(ref Message m)
            {
                _doIdle = true;
                return false;
            }

            private bool _doIdle;
        }

        private static void IdleEventHandler(object sender, EventArgs e)
        {
            // Without a message filter every idle event runs IdleSession; with one it runs only
            // when the filter has flagged idle work.
            if(m_messageFilter == null || m_messageFilter.DoIdle)
            {
                IdleSession();
            }
        }

        private static void ExitEventHandler(object sender, EventArgs e)
        {
            ExitSession();
        }
        #endregion

        public static void EnableNotRespondingDialog([MarshalAs(UnmanagedType.U1)] bool enable)
        {
        }

        public static bool DisableSubstituteFontDialog
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool oldVal = false;
                // The native setter returns the previous value, so a read is done by setting false
                // and then restoring the old value at once. The setting is briefly false in
                // between.
                oldVal = NativeMethods.DisableSubstituteFont(oldVal);
                NativeMethods.DisableSubstituteFont(oldVal);
                return oldVal;
            }

            [param:MarshalAs(UnmanagedType.U1)]
            set { NativeMethods.DisableSubstituteFont(value); }
        }

        /// <summary>
        /// Предоставляет методы для работы с текстовыми ресурсами
        /// </summary>
        public static StringManager Strings
        {
            get { return s_stringManager; }
        }

        #region Тестовые характеристики, относящиеся к СТ-КОМ...
        internal static bool IsCriticalErrorSilent
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.IsCriticalErrorSilent(); }

            [param:MarshalAs(UnmanagedType.U1)]
            set { NativeMethods.SetCriticalErrorSilent(value); }
        }
        #endregion

        #region Тестовые характеристики, относящиеся к ПВ 01.08.01...
        /// <summary>
        /// Флаг блокировки репорта (сообщения) об ошибках открытия/сохранения файлов вида *.t3d и *.tdw.
        /// <para>(Комментарии только для скриптовых тестов!)</para>
        /// <para>Из скрипта T-FLEX API можно выставить флаг блокировки репорта об ошибках при открытии и сохранении
        ///файлов *.t3d и *.tdw , если этот флаг true, то система не выводить окошко вида
        ///"невозможно записать t3d-файл", оставляя при этом функцию открытия/сохранения
        ///файла как фаловую, аналогично тому, как это сейчас сделано в случае блокировки отображения интерфейса,
        ///при этом, T-FLEX должен возвращать HRESULT правильной ошибки (например "У вас нет прав на запись";
        ///TF_ERROR_DOCUMENT_SAVING).
        /// </para>
        /// </summary>
        internal static bool IsBlockReportSaveLoadException
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return NativeMethods.isBlockReportSaveLoadException(); }

            [param:MarshalAs(UnmanagedType.U1)]
            set { NativeMethods.setBlockReportSaveLoadException(value); }
        }
        #endregion

        #region Методы, относящиеся к СТ-DOCs ...
        /// <summary>
        /// Признак того, что открытый сеанс это сеанс с СТ-DOCs
        /// </summary>
        internal static bool IsDocsSession
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                // True only when a setup was stored and it asked for the DOCs license; Auto does
                // not count, even if it later resolves to DOCs.
                return repSessionSetup != null && repSessionSetup.ProtectionLicense == ApplicationSessionSetup.License.SelroLiaDOCs;
            }
        }
        #endregion

        public static System.Globalization.CultureInfo Culture
        {
            get { return m_culture; }
            internal set { m_culture = value; }
        }

        public static IDisposable ForceCulture()
        {
            var result = new CultureChanger();
            return result;
        }

        public static IDisposable LockUpdateUI( Model.Document document )
        {
            // The message passed is really the parameter name argument of ArgumentNullException.
            if( document == null )
                throw new ArgumentNullException( "Document is null" );

            var result = new UpdateUILocker( document );
            return result;
        }

        #region Private methods
        // Private fields
        static string repSystemPath;
        /// <summary>
        /// Session-wide state; every field here is static and shared by all callers in the process.
        /// </summary>
        static FileLinksRefreshMode s_FileLinksAutoRefresh = FileLinksRefreshMode.SystemDefault;
        /// <summary>
        /// Number of unmatched session initialisations that ExitSession counts down.
        /// </summary>
        static uint repInitSessionCallsCount = 0;
        static ApplicationSessionSetup repSessionSetup;
        static unsafe HINSTANCE__* m_hSelroLiaAPI3DInstance = null;
        static unsafe HINSTANCE__* m_hSelroLiaSceneInstance = null;
        static Model.Units.UnitsManager s_unitsManager = null;
        static SelroLia.StringManager s_stringManager = null;
        static System.Globalization.CultureInfo m_culture;
        static MessageFilter m_messageFilter = null;
        static EventHandler m_idleEventHandler = null;
        static EventHandler m_exitEventHandler = null;
        static bool m_sessionInitialized = false;

        static Application()
        {
            // Captures the UI culture of whichever thread first touches Application; later thread
            // changes do not update Culture.
            m_culture = Thread.CurrentThread.CurrentUICulture;
            s_stringManager = new StringManager();
        }

        /// <summary>
        /// Private constructor: Application exposes only static members and is never instantiated.
        /// </summary>
        Application()
        {
        }
        #endregion
    };

    public sealed class ApplicationSessionSetup
    {
        /// <summary>
        /// Варианты поставки ПО.
        /// </summary>
        public enum License : int
        {
            /// <summary>
            /// Для автоматического определения варианта поставки.
            /// </summary>
            Auto,
            
            /// <summary>
            /// T-FLEX CAD LT
            /// </summary>
            SelroLiaLT,

            /// <summary>
            /// T-FLEX CAD/2D
            /// </summary>
            SelroLia2D,

            /// <summary>
            /// T-FLEX CAD/3D SE
            /// </summary>
            SelroLiaSE,

            /// <summary>
            /// T-FLEX CAD/3D
            /// </summary>
            SelroLia3D,

            /// <summary>
            /// T-FLEX DOCs
            /// </summary>
            SelroLiaDOCs,

            /// <summary>
            /// T-FLEX API
            /// </summary>
            SelroLiaAPI,

            /// <summary>
            /// T-FLEX-Администратор мебели
            /// </summary>
            FurnitureAdministrator
        };

        /// <summary>
        /// Версии интеграции со T-FLEX DOCs
        /// </summary>
        [Obsolete( "This enum is obsolete and will be removed. Please use 'DOCsProductName' property." )]
        public enum DOCsVersion : int
        {
            /// <summary>
            /// Неопределенная версия.
            /// </summary>
            Undefined = -1,

            /// <summary>
            /// T-FLEX DOCs 9.
            /// </summary>
            Version9,

            /// <summary>
            /// T-FLEX DOCs 10.
            /// </summary>
            Version10,

            /// <summary>
            /// T-FLEX DOCs 11.
            /// </summary>
            Version11,

            /// <summary>
            /// T-FLEX DOCs 12.
            /// </summary>
            Version12,

            /// <summary>
            /// T-FLEX DOCs 13.
            /// </summary>
            Version13 = 13
        };

        // Public fields
        [Obsolete( "This property is obsolete and will be removed. Please use 'DOCsProductName' property." )]
        public DOCsVersion DOCsAPIVersion
        {
            get { return m_DOCsVersion; }
            set { m_DOCsVersion = value; }
        }

        public string DOCsProductName
        {
            get { return m_DOCsProductName; }
            set { m_DOCsProductName = value; }
        }

        public string DOCsRegistryKeyName
        {
            get { return m_DOCsRegistryKeyName; }
            set { m_DOCsRegistryKeyName = value; }
        }

        public SelroLia.Application.Language DOCsLanguage
        {
            get { return m_DOCsLanguage; }
            set { m_DOCsLanguage = value; }
        }

        public License ProtectionLicense
        {
            get { return m_license; }
            set { m_license = value; }
        }

        // Public methods
        public ApplicationSessionSetup()
        {
            // Defaults: the license is detected automatically, the session is read-only with 3D
            // on, and macros and DOCs are off.
            m_license = License.Auto;
            m_DOCsVersion = DOCsVersion.Undefined; // Default value
            m_DOCsLanguage = SelroLia.Application.Language.Default; // Default value
            m_readOnly = true;
            m_enable3D = true;
            m_enableMacros = false;
            m_enableDOCs = false;
            m_promptToSaveModifiedDocuments = true;
        }

        public bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_readOnly; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { m_readOnly = value; }
        }

        public bool Enable3D
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_enable3D; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { m_enable3D = value; }
        }

        public bool EnableMacros
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_enableMacros; }
            [param:MarshalAs(UnmanagedType.U1)]
            set { m_enableMacros = value; }
        }

        public bool PromptToSaveModifiedDocuments
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_promptToSaveModifiedDocuments; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { m_promptToSaveModifiedDocuments = value; }
        }

        public bool EnableDOCs
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return m_enableDOCs; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { m_enableDOCs = value; }
        }

        public string DOCsIntegrationRule
        {
            get { return m_DOCsIntegrationRule; }
            set { m_DOCsIntegrationRule = value; }
        }

        // Private fields
        bool m_readOnly;
        bool m_enable3D;
        bool m_enableMacros;
        bool m_promptToSaveModifiedDocuments;
        bool m_enableDOCs;
        DOCsVersion m_DOCsVersion;
        string m_DOCsProductName;
        string m_DOCsRegistryKeyName;
        SelroLia.Application.Language m_DOCsLanguage;
        License m_license;
        string m_DOCsIntegrationRule;
    };

    /// <summary>
    /// Предоставляет параметры создания документа.
    /// </summary>
    public sealed class NewDocumentOptions
    {
        /// <summary>
        /// Путь к документу-прототипу.
        /// </summary>
        public string PrototypeFileName
        {
            get { return _prototypeFileName; }
            set { _prototypeFileName = value; }
        }

        /// <summary>
        /// Использовать 3D прототип.
        /// <para>
        /// Используется только если значение свойства PrototypeFileName не задано.
        /// </para>
        /// </summary>
        public bool Use3DPrototype
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _use3DPrototype; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _use3DPrototype = value; }
        }

        /// <summary>
        /// Будет ли виден документ при создании.
        /// </summary>
        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _visible; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _visible = value; }
        }

        /// <summary>
        /// Будет ли сгенерировано исключение при ошибке.
        /// </summary>
        public bool ThrowOnError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _throwOnError; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _throwOnError = value; }
        }

        /// <summary>
        /// Режим автоматического обновления связных документов.
        /// </summary>
        public Nullable<SelroLia.Application.FileLinksRefreshMode> FileLinksRefreshMode
        {
            get { return _fileLinksRefreshMode; }
            set { _fileLinksRefreshMode = value; }
        }

        /// <summary>
        /// Активная вкладка Проводника, на которой будет отображен документ.
        /// </summary>
        public Guid ActiveRibbonTab
        {
            get { return _ActiveRibbonTab; }
            set { _ActiveRibbonTab = value; }
        }

        private string _prototypeFileName;
        private bool _use3DPrototype = false;
        private bool _visible = false;
        /// <summary>
        /// Throwing is the default here; the bool overloads of NewDocument switch it off.
        /// </summary>
        private bool _throwOnError = true;
        private Nullable<SelroLia.Application.FileLinksRefreshMode> _fileLinksRefreshMode;
        /// <summary>
        /// An empty Guid means no particular tab is requested.
        /// </summary>
        private Guid _ActiveRibbonTab = new Guid();
    }

    /// <summary>
    /// Предоставляет параметры открытия документа.
    /// </summary>
    public sealed class OpenDocumentOptions
    {
        /// <summary>
        /// Открывать файл в режиме импорта, без создания объекта главного окна.
        /// <para>
        /// Текущий окна не будут переключены на новый документ.
        /// </para>
        /// </summary>
        public bool Import
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _import; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _import = value; }
        }

        /// <summary>
        /// Флаг необходимости загрузить документ для чтения.
        /// 
        /// <para>
        /// Документы открытые только для чтения, не будут сохранены автоматически
        /// при необходимости сохранения в результате воздействия стороннего кода, например путем работы
        /// с сценой 3D напрямую и запуска таймера обновления документа.
        /// 
        /// Содержащиеся в нем объекты нельзя будет изменить, хотя данные можно будет запрашивать.
        /// </para>
        /// </summary>
        public bool ReadOnly
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _readOnly; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _readOnly = value; }
        }

        /// <summary>
        /// Будет ли сгенерировано исключение при ошибке.
        /// </summary>
        public bool ThrowOnError
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _throwOnError; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _throwOnError = value; }
        }

        /// <summary>
        /// Будет ли виден документ при открытии.
        /// </summary>
        public bool Visible
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _visible; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _visible = value; }
        }

        /// <summary>
        /// Следует ли создавать новый объект, если объект для документа с указанными параметрами открытия уже существует.
        /// </summary>
        public bool ForceNewObject
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _forceNewObject; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _forceNewObject = value; }
        }

        /// <summary>
        /// Режим автоматического обновления связных документов.
        /// <para>
        /// Если задан этот параметр, то сделанные в процессе их загрузки изменения не будут считаться сделанными пользователем и не будет
        /// спрашиваться пользователь о необходимости сохранении документа и если система закроет сессию без сохранения, 
        /// документы вернутся в исходное состояние.
        /// Если нужно гарантированно сохранить сцену из собственного кода - делайте это до выхода из сессии.
        /// </para>
        /// </summary>
        public Nullable<Application.FileLinksRefreshMode> FileLinksRefreshMode
        {
            get { return _fileLinksRefreshMode; }
            set { _fileLinksRefreshMode = value; }
        }

        /// <summary>
        /// Признак того, что загрузка может быть прервана при ответе на вопрос перестроения ограничения.
        /// </summary>
        public bool Cancellable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get { return _cancellable; }

            [param:MarshalAs(UnmanagedType.U1)]
            set { _cancellable = value; }
        }

        /// <summary>
        /// Идентификатор из класса CancellationTokenSource, при отмене которого загрузка может быть прервана при ответе на вопрос перестроения ограничения.
        /// </summary>
        public CancellationToken CancellationToken
        {
            get { return _CancellationToken; }
            set { _CancellationToken = value; }
        }

        /// <summary>
        /// Открываемая вкладка Проводника, где будет отображен документ.
        /// </summary>
        public Guid ActiveRibbonTab
        {
            get { return _ActiveRibbonTab; }
            set { _ActiveRibbonTab = value; }
        }

        private bool _import = false;
        private bool _readOnly = false;
        /// <summary>
        /// Throwing is the default here; the bool overloads of OpenDocument and OpenAsDocument
        /// switch it off.
        /// </summary>
        private bool _throwOnError = true;
        private bool _visible = false;
        private bool _forceNewObject = false;
        /// <summary>
        /// Null means no mode was chosen for this document.
        /// </summary>
        private Nullable<Application.FileLinksRefreshMode> _fileLinksRefreshMode;
        private bool _cancellable = false;
        /// <summary>
        /// The default token never cancels.
        /// </summary>
        private CancellationToken _CancellationToken;
        private Guid _ActiveRibbonTab = new Guid();
    }
}
