/*
 * Reports a finished system command: its name, the document it ran on and a boolean result. All
 * three are fixed at construction, and the flag is marshalled as one byte.
 */
using System.Runtime.InteropServices;
using SelroLia.Model;

namespace SelroLia
{
	public class SystemCommandFinishedResult
	{
		string _commandName;
		Document _document;
		bool _result;

		internal SystemCommandFinishedResult(string commandName, [MarshalAs(UnmanagedType.U1)] bool result, Document document)
		{
			_commandName = commandName;
			_result = result;
			_document = document;

		}

		public string CommandName
		{
			get
			{
				return _commandName;
			}
		}

		public Document Document
		{
			get
			{
				return _document;
			}
		}

		public bool Result
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return _result;
			}
		}
	}
}
