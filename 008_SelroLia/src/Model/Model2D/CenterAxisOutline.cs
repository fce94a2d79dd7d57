/*
 * Wraps a centre-axis outline around its native record, reached as an IMAGE_AXIS_CIRCLE pointer
 * cast from the base handles. Each property reads through repGet and writes through repSet, then
 * calls GC.KeepAlive so the wrapper stays reachable until the raw pointer work is done. Most links
 * to other objects are stored as integer indices. A negative index reads back as null, and a
 * non-negative one is resolved through the owner returned by lsn() and wrapped by
 * ModelObject.FromHandle. The three center properties instead share one stored handle, chosen by a
 * source kind.
 */
using System;

namespace SelroLia.Model.Model2D
{
    #region CAsixCircle

    /// <summary>
    /// Осевая линия
    /// </summary>
    public class CenterAxisOutline : Outline
    {
        #region Константы, статические переменные и методы
        #endregion

        #region Конструкторы / Destructor
        /// <summary>
        /// Wraps an existing native object; only code inside this assembly can supply the handle.
        /// </summary>
        internal CenterAxisOutline(IntPtr Handle) : base(Handle) { }
        #endregion

        #region Члены класса

        #region Свойства

        #region: Тип объекта и основные свойства

        /// <summary>
        /// Both accessors only reinterpret a base handle. In this class every getter uses repGet
        /// and every setter uses repSet, and KeepAlive keeps the wrapper reachable at least until
        /// the pointer has been taken.
        /// </summary>
        internal unsafe IMAGE_AXIS_CIRCLE* repGet { get { IMAGE_AXIS_CIRCLE* res = (IMAGE_AXIS_CIRCLE*)(IntPtr)HandleForGet; GC.KeepAlive(this); return res; } }
        internal unsafe IMAGE_AXIS_CIRCLE* repSet { get { IMAGE_AXIS_CIRCLE* res = (IMAGE_AXIS_CIRCLE*)(IntPtr)HandleForSet; GC.KeepAlive(this); return res; } }

        #endregion

        /// <summary>
        /// Fixed for the class: every instance reports CenterAxisOutline, whatever the stored data.
        /// </summary>
        public override OutlineType SubType { get { return OutlineType.CenterAxisOutline; } }

        /// <summary>
        /// Тип оси
        /// </summary>
        public enum CenterAxisType
        {
            /// <summary>
            /// Горизонтальный
            /// </summary>
            HorzLine = 0,

            /// <summary>
            /// Вертикальный
            /// </summary>
            VertLine = 1,
            /// <summary>
            /// Перпендикулярный
            /// </summary>
            RadialLine = 2,
            /// <summary>
            /// Параллельный
            /// </summary>
            TangentLine = 3,
            /// <summary>
            /// Против часовой
            /// </summary>
            CounterclockwiseArc = 4,
            /// <summary>
            /// По часовой
            /// </summary>
            ClockwiseArc = 5,
            /// <summary>
            /// Окружность
            /// </summary>
            Circle = 6
        }

        /// <summary>
        /// Получить или установить тип оси
        /// </summary>
        public unsafe CenterAxisType AxisType
        {
            get
            {
                // The conversion goes by number only: the code from rbb() is cast straight to
                // CenterAxisType, so a stored 5 reads as ClockwiseArc. A code outside 0..6 would
                // come back as an unnamed enum value.
                CenterAxisType res = (CenterAxisType)repGet->rbb();
                GC.KeepAlive(this);
                return res;
            }
            set
            {
                // The setter casts to IMAGE_AXIS_CIRCLE.AxisType the same way, so the numbers in
                // CenterAxisType must match that enum one to one.
                repSet->rba((IMAGE_AXIS_CIRCLE.AxisType)value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить объект образмеривания
        /// </summary>
        public unsafe Outline SourceOutline
        {
            get
            {
                // rfb() holds the index of the source outline; any negative value means no source,
                // and null is returned without touching the owner.
                if (repGet->rfb() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    // The index is resolved through the owner from lsn() with onq, the same lookup
                    // the outline limits use. The result is null if the object found is not an
                    // Outline.
                    Outline res = ModelObject.FromHandle((IntPtr)repGet->lsn()->onq(repGet->rfb())) as Outline;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            set
            {
                // The target's own index from lsa() is written with rfa after CheckObject has run
                // on the value.
                CheckObject(value);
                repSet->rfa(value.repGet->lsa());
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить точку оси
        /// </summary>
        public unsafe Node CenterNode
        {
            get
            {
                // rbc() must name Node as the center source and rez() must be true; only then is
                // the shared handle from rey() wrapped. For example, with source Construction and
                // rez() true, CenterNode and CenterOutline both read null, while
                // CenterConstruction returns the object behind rey().
                if (repGet->rbc() == IMAGE_AXIS_CIRCLE.CenterSource.Node && repGet->rez())
                {
                    // Here rey() yields a handle that goes straight to FromHandle, with no index
                    // lookup through lsn().
                    Node res = ModelObject.FromHandle((IntPtr)repGet->rey()) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
                else
                {
                    GC.KeepAlive(this);
                    return null;
                }
            }
            set
            {
                CheckObject(value);
                // Each center setter has its own write method (rex here, rew and rev below), and
                // each takes the target's lsa() index.
                repSet->rex(value.repGet->lsa());
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить вспомогательный объект
        /// </summary>
        public unsafe Construction CenterConstruction
        {
            get
            {
                // This is the same test as in CenterNode but for CenterSource.Construction, so at
                // most one of the three center getters returns non-null at a time.
                if (repGet->rbc() == IMAGE_AXIS_CIRCLE.CenterSource.Construction && repGet->rez())
                {
                    Construction res = ModelObject.FromHandle((IntPtr)repGet->rey()) as Construction;
                    GC.KeepAlive(this);
                    return res;
                }
                else
                {
                    GC.KeepAlive(this);
                    return null;
                }
            }
            set
            {
                CheckObject(value);
                repSet->rew(value.repGet->lsa());
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить контурный элемент
        /// </summary>
        public unsafe Outline CenterOutline
        {
            get
            {
                // Same pattern with CenterSource.Outline; the result is null if the handle does
                // not wrap an Outline.
                if (repGet->rbc() == IMAGE_AXIS_CIRCLE.CenterSource.Outline && repGet->rez())
                {
                    Outline res = ModelObject.FromHandle((IntPtr)repGet->rey()) as Outline;
                    GC.KeepAlive(this);
                    return res;
                }
                else
                {
                    GC.KeepAlive(this);
                    return null;
                }
            }
            set
            {
                CheckObject(value);
                repSet->rev(value.repGet->lsa());
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить первую границу по осям
        /// </summary>
        public unsafe Outline Limit1Outline
        {
            get
            {
                // reu() is the index of the first axis limit. A negative value means none;
                // otherwise the outline is looked up with onq, as in SourceOutline.
                if (repGet->reu() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Outline res = ModelObject.FromHandle((IntPtr)repGet->lsn()->onq(repGet->reu())) as Outline;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            set
            {
                // Null is accepted here and clears the limit by storing -1, which the getter reads
                // back as null. Only a non-null value is checked and then stored by its lsa()
                // index.
                if (value != null)
                {
                    CheckObject(value);
                    repSet->ret(value.repGet->lsa());
                }
                else
                {
                    repSet->ret(-1);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить вторую границу по осям
        /// </summary>
        public unsafe Outline Limit2Outline
        {
            get
            {
                // The second limit mirrors the first, using rer() for reading and req() for
                // writing.
                if (repGet->rer() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Outline res = ModelObject.FromHandle((IntPtr)repGet->lsn()->onq(repGet->rer())) as Outline;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            set
            {
                if (value != null)
                {
                    CheckObject(value);
                    repSet->req(value.repGet->lsa());
                }
                else
                {
                    repSet->req(-1);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить первую границу по узлам
        /// </summary>
        public unsafe Node Limit1Node
        {
            get
            {
                // Node limits use ons instead of onq, so reo() is resolved by the same node lookup
                // as CircleOutline.CenterNode.
                if (repGet->reo() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->reo())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            set
            {
                // Same null convention as the outline limits: null writes -1 through ren.
                if (value != null)
                {
                    CheckObject(value);
                    repSet->ren(value.repGet->lsa());
                }
                else
                {
                    repSet->ren(-1);
                }
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// Получить или установить вторую границу по узлам
        /// </summary>
        public unsafe Node Limit2Node
        {
            get
            {
                // rem() and rel() handle the second node limit the same way.
                if (repGet->rem() < 0)
                {
                    GC.KeepAlive(this);
                    return null;
                }
                else
                {
                    Node res = ModelObject.FromHandle((IntPtr)repGet->lsn()->ons(repGet->rem())) as Node;
                    GC.KeepAlive(this);
                    return res;
                }
            }
            set
            {
                if (value != null)
                {
                    CheckObject(value);
                    repSet->rel(value.repGet->lsa());
                }
                else
                {
                    repSet->rel(-1);
                }
                GC.KeepAlive(this);
            }
        }

        #endregion

        #endregion
    }
    #endregion
}
