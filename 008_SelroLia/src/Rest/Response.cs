/*
 * Mutable REST response with format, data and status that converts implicitly to bool.
 */
namespace SelroLia.Rest
{
	public sealed class Response
	{
		string _format;
		string _data;
		ResponseStatus _status;

		public Response()
		{ }

		public Response(ResponseStatus status)
		{
			_status = status;
		}

		public string Format
		{
			get
			{
				return _format;
			}
			set
			{
				this._format = value;
			}
		}

		public string Data
		{
			get
			{
				return _data;
			}
			set 
			{
				this._data = value;
			}
		}

		public ResponseStatus Status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		public static implicit operator bool(Response @this) 
		{
			// True only when the status is Success. A null response throws NullReferenceException
			// here.
			return @this._status == ResponseStatus.Success;
		}
	}
}
