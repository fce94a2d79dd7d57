/*
 * Mutable holder for a REST request's ID, format and data strings. All three start null and are
 * set through properties.
 */
namespace SelroLia.Rest
{	
	public sealed class Request
	{
		string _id;
		string _format;
		string _data;

		public Request()
		{ }

		public string Id
		{
			get
			{
				return _id;
			}
			set
			{
				_id = value;
			}
		}

		public string Format
		{
			get
			{
				return _format;
			}
			set
			{
				_format = value;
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
				_data = value;
			}
		}
	}
}
