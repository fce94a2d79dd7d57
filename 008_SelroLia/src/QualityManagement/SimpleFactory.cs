using System;

namespace SelroLia.QualityManagement
{
    /// <summary>
    /// Simple factory that создаёт Logic вызовом оператора new
    /// </summary>
    internal class SimpleFactory<TLogic> : ILogicFactory
        where TLogic : LogicBase , new()
    {
        public virtual LogicBase Create()
        {
            TLogic _local;
            _local = default( TLogic );
            // For reference types default is always null, so this always creates a new instance.
            TLogic result = ( ( _local != null ) ? ( _local ) : ( new TLogic() ) );

            GC.KeepAlive( this );

            return result;
        }
    }
}
