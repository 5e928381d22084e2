using System;
using System.ComponentModel;
using System.Security;

namespace Codec {
	internal sealed class ComponentHelpers {
		public OutputHandler Output;
		public InputHandler Input;
		public MetadataHandler Metadata;
		public StatusHandler Status;
		[SecuritySafeCritical]
		internal static void DisposeComponent<T>(T component, Char key, Int16 check) where T: Component {
			// Disposes only when check XOR key equals 25; any other pair leaves the component
			// undisposed.
			if(((check ^ key) - 25) == 0) {
				component.Dispose();
			}
		}
	}
}
