/*
 * Declares sequential-layout structs that mirror native Core Audio data for interop marshalling.
 */
namespace NAudio.CoreAudioApi.Interfaces {
	using System;
	using System.Runtime.InteropServices;
	using System.Security;
	using System.Security.Permissions;

	#region Structs


	/// <summary>
	/// Only one channel volume field is declared, so values for any further channels are not read
	/// through this struct.
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	internal struct AudioVolumeNotificationDataStruct {
		public Guid guidEventContext;
		public bool bMuted;
		[MarshalAs(UnmanagedType.R4)] public float fMasterVolume;
		public uint nChannels;
		[MarshalAs(UnmanagedType.R4)] public float ChannelVolume;
	}



	#endregion




	#region Enums




	#endregion



	#region Callback Interfaces



	#endregion
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
	[StructLayout(LayoutKind.Sequential)]
	internal struct Blob {
		public Int32 Length;
		public IntPtr Data;
	}
}
