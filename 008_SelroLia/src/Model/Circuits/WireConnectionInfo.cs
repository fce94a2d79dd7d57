using System;
using SelroLia.Model.Structure;

namespace SelroLia.Model.Circuits
{
	/// <summary>
	/// Информация о присоединении провода к линии связи: провод и объекты, которые он соединяет.
	/// </summary>
	public class WireConnectionInfo
	{
		private readonly unsafe Circuit.WireConnectionData* _data;

		internal unsafe WireConnectionInfo(LinkBase link, Circuit.WireConnectionData* data)
		{
			_data = data;
		}

		/// <summary>
		/// Провод.
		/// </summary>
		public unsafe Element Wire
		{
			get { return (Element)ModelObject.FromHandle(new IntPtr(_data->Wire)); }
		}

		/// <summary>
		/// Объект, к которому присоединено начало провода.
		/// </summary>
		public unsafe ModelObject Start
		{
			get { return ModelObject.FromHandle(new IntPtr(_data->Start)); }
		}

		/// <summary>
		/// Объект, к которому присоединен конец провода.
		/// </summary>
		public unsafe ModelObject End
		{
			get { return ModelObject.FromHandle(new IntPtr(_data->End)); }
		}
	}
}
