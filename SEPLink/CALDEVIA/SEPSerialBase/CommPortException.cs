using System;

namespace CALDEVIA.SEPSerialBase
{
	/// <summary>
	/// A failure of the serial line: the port cannot be opened, written or read. The cause, when
	/// there is one, is the inner exception.
	/// </summary>
	public class CommPortException : Exception
	{
		public CommPortException(string message) : base(message)
		{
		}

		public CommPortException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
