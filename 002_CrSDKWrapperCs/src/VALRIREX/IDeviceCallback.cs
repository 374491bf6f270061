/*
 * Defines an abstract base whose 19 virtual methods all have empty bodies, so a subclass overrides
 * only the notifications it handles and the others are ignored. Each method matches, by name and
 * parameter list, one of the 19 Cdecl callback delegates declared in Lib.
 */
using System;

// Must preserved namespace name for Wrapper DLL
namespace VALRIREX
{
	/* IDeviceCallback class
	 *
	 * Base class of the receiver of CameraDevice's callbacks.
	 * Every method does nothing; override the ones you need.
	 */
	public abstract class IDeviceCallback
	{
		public virtual void OnConnected(DeviceConnectionVersion version) { }
		public virtual void OnDisconnected(UInt32 error) { }
		public virtual void OnPropertyChanged() { }
		/// <summary>
		/// codes arrives as a raw native pointer with num beside it; nothing converts it before the
		/// override sees it.
		/// </summary>
		public virtual void OnPropertyChangedCodes(UInt32 num, IntPtr codes) { }
		public virtual void OnLvPropertyChanged() { }
		public virtual void OnLvPropertyChangedCodes(UInt32 num, IntPtr codes) { }
		public virtual void OnCompleteDownload(IntPtr filename, UInt32 type) { }
		public virtual void OnNotifyContentsTransfer(UInt32 notify, UInt32 handle, IntPtr filename) { }
		public virtual void OnWarning(UInt32 warning) { }
		public virtual void OnError(UInt32 error) { }
		public virtual void OnWarningExt(UInt32 warning, Int32 param1, Int32 param2, Int32 param3) { }
		public virtual void OnNotifyFTPTransferResult(UInt32 notify, UInt32 success, UInt32 fail) { }
		public virtual void OnNotifyRemoteTransferResult_file(UInt32 notify, UInt32 per, IntPtr filename) { }
		/// <summary>
		/// data and its UInt64 size describe native memory, so copying it into a managed array
		/// needs the size to fit an Int32 array length.
		/// </summary>
		public virtual void OnNotifyRemoteTransferResult_data(UInt32 notify, UInt32 per, IntPtr data, UInt64 size) { }
		public virtual void OnNotifyRemoteTransferContentsListChanged(UInt32 notify, UInt32 slotNumber, UInt32 addSize) { }
		public virtual void OnNotifyRemoteFirmwareUpdateResult(UInt32 notify, IntPtr param) { }
		public virtual void OnReceivePlaybackTimeCode(UInt32 timeCode) { }
		public virtual void OnReceivePlaybackData(byte mediaType, Int32 dataSize, IntPtr data, Int64 pts, Int64 dts, Int32 param1, Int32 param2) { }
		public virtual void OnNotifyMonitorUpdated(UInt32 type, UInt32 frameNo) { }
	}
}
