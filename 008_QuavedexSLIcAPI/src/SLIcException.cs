/*
 * Exception type whose constructors pass any message and inner exception straight to Exception.
 */
using System;

namespace Quavedex.SLIcAPI
{
	[Serializable]
	public class SLIcException : Exception
	{
		public SLIcException()
		{
		}

		public SLIcException(string message) : base(message)
		{
		}

		public SLIcException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
