using System;
using System.Security;

namespace Codec {
	internal sealed class ExceptionFactory {
		public Dimensions Errors;
		public VideoSettings Source;
		[SecuritySafeCritical]
		internal static Exception Unwrap<T>(T exception, Int16 key, Char check) where T: Exception {
			// Returns InnerException only when check XOR key equals 7, otherwise null;
			// InnerException itself may also be null.
			if(((check ^ key) - 7) == 0) {
				return exception.InnerException;
			}
			return null;
		}
	}
}
