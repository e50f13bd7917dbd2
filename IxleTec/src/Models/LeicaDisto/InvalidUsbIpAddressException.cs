/*
 * Exception type with the three usual constructors: no arguments, a message, or a message with an
 * inner exception.
 */
using System;

namespace IxleTec.Models.LeicaDisto
{
	internal class InvalidUsbIpAddressException : Exception
	{
		public InvalidUsbIpAddressException() 
		{
		}
		
		public InvalidUsbIpAddressException(string message) : base(message)
		{
		}
		
		public InvalidUsbIpAddressException(string message, Exception inner) : base(message, inner)
		{
		}
	}
}
