/*
 * Holds a model object and a port number, both fixed by the constructor since no member assigns
 * them afterwards; GetObject and GetPort return them.
 */
namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// Ссылка на терминальную точку связи
	/// </summary>
    /// 
	public class LinkTerminalPoint
    {
        private ModelObject _object;
        private int _port;

        public LinkTerminalPoint(ModelObject @object, int port)
        {
            _object = @object;
            _port   = port;
        }
        public ModelObject GetObject()
        {
            return _object;
        }
        public int GetPort()
        {
            return _port;
        }

    }
}
