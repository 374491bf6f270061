using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

// Must preserved namespace name for Wrapper DLL
namespace VALRIREX
{
	/* CameraDevice class
	 * 
	 * This is core class for SDK API.
	 * 
	 */
	public partial class CameraDevice
	{

		/* Header file structures of C interface definition are used by Marshall.PtrToStructure() method. */
		/* Struct and enum and flag definition are declared in enum.cs CameraProperties.cs and lib.cs. */


		// --------------------
		// Private fields
		// --------------------

		/** @brief camera information holder */
		private CrCameraObjectInfo _cameraObjectInfo;

		/** @brief Callback event reference object
		  
		 This object is used by callback function.*/
		private IDeviceCallback _callbackClass;

		/** @brief Camera property information list reference
		  
		This reference is used by user's API call for a get/set property value.
		  */
		private List<CrDeviceProperty<object>> _propList;

		/** @brief Live view property information list reference
		  
		This reference is used by user's API call for get property value of a live view image.
		  */
		private List<CrLiveViewProperty<object>> _lvPropList;

		/** @brief Capture date folder list reference
		  
		This reference is used by user's API call for get date folder list.
		  */
		private List<CrMtpFolderInfo> _folderInfosList;

		/** @brief Contents handle list reference
		  
		This reference is used by user's API call for get handle list of contents.
		  */
		private List<UInt32> _contentsHandleList;

		/** @brief This SDK object connected a camera? Connect() method will be set a true. */
		private bool _connected;

		/** @brief The limit of CrOperationResultSupportedInfo.reserved sizeField. */
		private const int OPERATIONRESULT_INFO_MAX = 128;

		// --------------------
		// Private event method
		// --------------------

		/** @brief Connect callback proc event method
		  
		 Definition of detail event procedure is written at Connect method.
		  
		  */
		private Lib.OnConnected _onConnectedEvent;

		/** @brief Disconnect callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
		private Lib.OnDisconnected _onDisconnectedEvent;

		/** @brief Property value callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
		private Lib.OnPropertyChanged _onPropertyChangedEvent;

		/** @brief Property value callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
		private Lib.OnPropertyChangedCodes _onPropertyChangedCodesEvent;

		/** @brief Property value callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
		private Lib.OnLvPropertyChanged _onLvPropertyChangedEvent;

		/** @brief Property value callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
        private Lib.OnLvPropertyChangedCodes _onLvPropertyChangedCodesEvent;

        /** @brief Completion download still image callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
        private Lib.OnCompleteDownload _onCompleteDownloadEvent;

        /** @brief Notify Download still image file processing callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		 
		 */
        private Lib.OnNotifyContentsTransfer _onNotifyContentsTransferEvent;

        /** @brief Notify Download Warning error code callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
        private Lib.OnWarning _onWarningEvent;

        /** @brief Notify Download Alarm error code callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
        private Lib.OnError _onErrorEvent;

        /** @brief Download Alarm Warning error code callback proc event method
		 
		 Definition of detail event procedure is written at Connect method.
		  
		 */
        private Lib.OnWarningExt _onWarningExtEvent;


        /** @brief Notify File processing is completed when FTP transferring. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnNotifyFTPTransferResult _onNotifyFTPTransferResultEvent;

        /** @brief Called when result of receiving data is notified. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnNotifyRemoteTransferResult_file _onNotifyRemoteTransferResultFEvent;

        /** @brief Called when result of receiving data is notified. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnNotifyRemoteTransferResult_data _onNotifyRemoteTransferResultDEvent;

        /** @brief Called when result of receiving data is notified. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnNotifyRemoteTransferContentsListChanged _onNotifyRemoteTransferContentsListChangedEvent;

        /** @brief Called when Firmware updater connection is notified. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnNotifyRemoteFirmwareUpdateResult _onNotifyRemoteFirmwareUpdateResultEvent;

        /** @brief Called when reception arrives at the time code of playback movie at the time of movie playback. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnReceivePlaybackTimeCode _onReceivePlaybackTimeCodeEvent;

        /** @brief Called when reception arrives at the time code of playback movie at the time of movie playback. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnReceivePlaybackData _onReceivePlaybackDataEvent;

        /** @brief Called when operations of delivery image changes. callback proc event method

		Definition of detail event procedure is written at Connect method.

		*/
        private Lib.OnNotifyMonitorUpdated _onNotifyMonitorUpdated;

        // --------------------
        // Internal interfaces
        // --------------------

        /** Check the SDK and the camera is connected.
		  
		 */
        public bool IsConnected()
        {
            return _connected;
        }

		/** @brief Returns the model name of the connected/target camera.
		  	 
		 */
		public string GetModel()
		{
			return this._cameraObjectInfo.szModel;
		}

        /** @brief Returns the ID of connected/target camera.

		 */
        public string GetId()
        {
            return this._cameraObjectInfo.ParseId();
        }

        /** @brief getter for private member ccamera object info
            
        Returns the reference of Camera Object Class in SDK.
        */
        public CrCameraObjectInfo getCameraObjectInfo()
        {
            return _cameraObjectInfo;
        }

		/** @brief Camerea device handle. */
		private IntPtr _deviceHandle = IntPtr.Zero;
		
		// ---------------
		// Methods implementation
		// ---------------

		/** @brief Method that use result list of EnumCameraObjects method
		  
		  @param callbackClass generate Callback class and register from Sony Camera SDK.
		  @param cameraInfo using the select item in the EnumCamera list.
		\n\n This method usually be used after EnumCameraObjects method with \a CameraObjects.
		  */
        public CameraDevice(IDeviceCallback callbackClass, CrCameraObjectInfo cameraInfo)
		{
			_callbackClass = callbackClass;
			// A null cameraInfo leaves _cameraObjectInfo unset, and Connect then returns
			// CrError_Connect.
			if (cameraInfo != null)
            {
                _cameraObjectInfo = cameraInfo;
            }
		}

		/** @brief method to Connect a camera after retrunes read from that shows available camera devices from master computer.
		  
		 Stack to use \a CameraObjects information list generated by EnumCameraObjects method. The operations mode of camera tries "Camera Rec Mode". 
		 @param openMode SDK operational mode 'CrSdkControlMode.CrSdkControlMode_Remote'
		 @param reconnectingSet Automatically reconnect enabled 'CrReconnectingSet.CrReconnecting_ON'
		 @param userId USB connection ID or SSH connection user name. Use the "default" User name for Windows/Mac PC supported camera models.
		 @param userPassword USB connection ID or SSH connection password characters. Use the "PMCA" password for Windows/Mac PC supported camera models.
		 @param fingerprint SSH connection fingerprint of camera.
		 @param fingerprintSize SSH connection fingerprint size.		 
		 */
		public CrErrorCode Connect(CrSdkControlMode openMode = CrSdkControlMode.CrSdkControlMode_Remote, CrReconnectingSet reconnectingSet = CrReconnectingSet.CrReconnecting_ON, string userId = "", string userPassword = "", string fingerprint = "", UInt32 fingerprintSize = 0)
        {
            // Use previous camera Object info
            if (_cameraObjectInfo == null)
            {
                // Nothing is allocated and no callbacks are registered when there is no camera
                // info.
                return CrErrorCode.CrError_Connect;
            }

            // Each delegate is kept in a field rather than a local. Native code keeps the function
            // pointers made from these delegates and calls them after Connect returns. If nothing
            // on the managed side referenced a delegate, the garbage collector could reclaim it,
            // and the next native callback would jump into freed memory. These fields must stay
            // assigned for as long as the device handle is in use.
            _onConnectedEvent = new Lib.OnConnected(OnConnected);
            _onDisconnectedEvent = new Lib.OnDisconnected(OnDisconnected);
            _onPropertyChangedEvent = new Lib.OnPropertyChanged(OnPropertyChanged);
            _onPropertyChangedCodesEvent = new Lib.OnPropertyChangedCodes(OnPropertyChangedCodes);
            _onLvPropertyChangedEvent = new Lib.OnLvPropertyChanged(OnLvPropertyChanged);
            _onLvPropertyChangedCodesEvent = new Lib.OnLvPropertyChangedCodes(OnLvPropertyChangedCodes);
            _onCompleteDownloadEvent = new Lib.OnCompleteDownload(OnCompleteDownload);
            _onNotifyContentsTransferEvent = new Lib.OnNotifyContentsTransfer(OnNotifyContentsTransfer);
            _onWarningEvent = new Lib.OnWarning(OnWarning);
            _onErrorEvent = new Lib.OnError(OnError);
            _onWarningExtEvent = new Lib.OnWarningExt(OnWarningExt);
            _onNotifyFTPTransferResultEvent = new Lib.OnNotifyFTPTransferResult(OnNotifyFTPTransferResult);
            _onNotifyRemoteTransferResultFEvent = new Lib.OnNotifyRemoteTransferResult_file(OnNotifyRemoteTransferResult_file);
            _onNotifyRemoteTransferResultDEvent = new Lib.OnNotifyRemoteTransferResult_data(OnNotifyRemoteTransferResult_data);
            _onNotifyRemoteTransferContentsListChangedEvent = new Lib.OnNotifyRemoteTransferContentsListChanged(OnNotifyRemoteTransferContentsListChanged);
            _onNotifyRemoteFirmwareUpdateResultEvent = new Lib.OnNotifyRemoteFirmwareUpdateResult(OnNotifyRemoteFirmwareUpdateResult);
            _onReceivePlaybackTimeCodeEvent = new Lib.OnReceivePlaybackTimeCode(OnReceivePlaybackTimeCode);
            _onReceivePlaybackDataEvent = new Lib.OnReceivePlaybackData(OnReceivePlaybackData);
            _onNotifyMonitorUpdated = new Lib.OnNotifyMonitorUpdated(OnNotifyMonitorUpdated);

            // Byte data marshalling
            IntPtr p_namebytePtr = Marshal.StringToHGlobalUni(_cameraObjectInfo.szName);
            IntPtr p_modelbytePtr = Marshal.StringToHGlobalUni(_cameraObjectInfo.szModel);
            IntPtr p_connectiontypenamebytePtr;
            p_connectiontypenamebytePtr = Marshal.StringToHGlobalUni(_cameraObjectInfo.szConnectionTypeName);
            IntPtr p_adaptornamebytePtr;
            p_adaptornamebytePtr = Marshal.StringToHGlobalUni(_cameraObjectInfo.szAdaptorName);
            IntPtr p_guidbytePtr;
            p_guidbytePtr = Marshal.StringToHGlobalUni(_cameraObjectInfo.szGuid);
            IntPtr p_pairingnecessitybytePtr;
            p_pairingnecessitybytePtr = Marshal.StringToHGlobalUni(_cameraObjectInfo.szPairingNecessity);

            // The credentials are marshalled as ANSI, one byte per character, while the camera
            // description strings above are UTF-16. Each parameter's encoding has to match what
            // the native side reads, so swapping StringToHGlobalAnsi and StringToHGlobalUni would
            // garble the value.
            IntPtr p_userIdbytePtr = Marshal.StringToHGlobalAnsi(userId);
            IntPtr p_userPasswordbytePtr = Marshal.StringToHGlobalAnsi(userPassword);
            IntPtr p_fingerprintbytePtr = Marshal.StringToHGlobalAnsi(fingerprint);

            // The identifier block is always copied as exactly 640 bytes. byArrId must hold at
            // least 640 bytes, or Marshal.Copy throws before Connect is reached and the string
            // buffers allocated above are never freed.
            IntPtr p_byteArrIdbytePtr = Marshal.AllocHGlobal(640);
            Marshal.Copy(_cameraObjectInfo.byArrId, 0, p_byteArrIdbytePtr, 640);

            int RetCode = NativeMethods.Connect(
                    _cameraObjectInfo.nNameSize,
                    _cameraObjectInfo.nModelSize,
                    _cameraObjectInfo.nIdSize,
                    _cameraObjectInfo.nIdType,
                    _cameraObjectInfo.nConnectionStatus,
                    _cameraObjectInfo.nSSHsupport,
                    _cameraObjectInfo.usbPid,
                    p_namebytePtr,
                    p_modelbytePtr,
                    p_connectiontypenamebytePtr,
                    p_adaptornamebytePtr,
                    p_guidbytePtr,
                    p_pairingnecessitybytePtr,
                    p_byteArrIdbytePtr,
                    openMode,
                    reconnectingSet,
                    p_userIdbytePtr,
                    p_userPasswordbytePtr,
                    p_fingerprintbytePtr,
                    fingerprintSize,
                    _onConnectedEvent,
                    _onDisconnectedEvent,
                    _onPropertyChangedEvent,
                    _onPropertyChangedCodesEvent,
                    _onLvPropertyChangedEvent,
                    _onLvPropertyChangedCodesEvent,
                    _onCompleteDownloadEvent,
                    _onNotifyContentsTransferEvent,
                    _onWarningEvent,
                    _onErrorEvent,
                    _onWarningExtEvent,
                    _onNotifyFTPTransferResultEvent,
                    _onNotifyRemoteTransferResultFEvent,
                    _onNotifyRemoteTransferResultDEvent,
                    _onNotifyRemoteTransferContentsListChangedEvent,
                    _onNotifyRemoteFirmwareUpdateResultEvent,
                    _onReceivePlaybackTimeCodeEvent,
                    _onReceivePlaybackDataEvent,
                    _onNotifyMonitorUpdated,
                    out _deviceHandle
                );
            // The ten unmanaged buffers are freed right after the native Connect returns. They are
            // valid only for the duration of that call, so the native side must copy anything it
            // keeps. Freeing any of them before the call would pass dangling pointers.
            Marshal.FreeHGlobal(p_namebytePtr);
            Marshal.FreeHGlobal(p_modelbytePtr);
            Marshal.FreeHGlobal(p_connectiontypenamebytePtr);
            Marshal.FreeHGlobal(p_adaptornamebytePtr);
            Marshal.FreeHGlobal(p_guidbytePtr);
            Marshal.FreeHGlobal(p_pairingnecessitybytePtr);
            Marshal.FreeHGlobal(p_userIdbytePtr);
            Marshal.FreeHGlobal(p_userPasswordbytePtr);
            Marshal.FreeHGlobal(p_fingerprintbytePtr);
            Marshal.FreeHGlobal(p_byteArrIdbytePtr);
            // On failure the handle is forced back to IntPtr.Zero. Every later call on this
            // instance then passes a zero handle instead of whatever the native side wrote to the
            // out parameter.
            if (Error.IsFailed((CrErrorCode)RetCode))
            {
                _deviceHandle = IntPtr.Zero;
            }
            // The handle is logged after the failure reset, so a failed connect logs 0.
            CrLogger.Logoutput(CrLogger.CrLogLevel.Debug, "deviceHandle : " + _deviceHandle.ToString());
            return (CrErrorCode)RetCode;
		}
		
		/** @brief Disconnect the camera that be closed the device instance.
		  */
		public CrErrorCode Disconnect()
		{
			// Clear contents handle
			if (_contentsHandleList != null)
            {
                _contentsHandleList.Clear();
            }
			// Clear folder infos
			if (_folderInfosList != null)
            {
                _folderInfosList.Clear();
            }
            // Only the cached folder and contents lists are cleared. _deviceHandle is left
            // unchanged, so ReleaseDevice can still pass it afterwards.
            int result = NativeMethods.Disconnect(_deviceHandle);
            return (CrErrorCode)result;
		}

        /** @brief Method to release device handle.

         */
        public CrErrorCode ReleaseDevice()
        {
            // The handle field is not reset after release, so later calls on this instance pass
            // the same value.
            return (CrErrorCode)NativeMethods.ReleaseDevice(_deviceHandle);
        }
        
		/** @brief Property list of camera properties that getted after the camera be connected.
		  
		  Easy to use for programming with C#.
		  */
		public List<CrDeviceProperty<object>> GetDeviceProperties()
        {
            // Each call builds a new list and stores it in the field, so lists returned earlier
            // are not changed by later calls.
            _propList = new List<CrDeviceProperty<object>>();

            try
            {
                UInt32 NumOfProperties;
                
                // A failed count or a count of 0 skips both the loop and ReleaseDeviceProperty.
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetDevicePropertyCount(_deviceHandle, out NumOfProperties))
                    && 0 < NumOfProperties)
                {
                    int Size = Marshal.SizeOf(typeof(Lib.CWDeviceProperty));

                    for (UInt32 i = 0; i < NumOfProperties; ++i)
                    {
                        IntPtr pProperty = Marshal.AllocHGlobal(Size);
                        try
                        {
                            // An index that fails is skipped rather than ending the loop, so the
                            // list can be shorter than NumOfProperties.
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetDeviceProperty(_deviceHandle, i, pProperty)))
                            {
                                // Convert magamanaged pointer to structure
                                CrDeviceProperty<object> prop = CWDevPropToCrDevProp(pProperty);

                                _propList.Add(prop);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            // The buffer is freed after every index, so CWDevPropToCrDevProp must
                            // copy everything it needs out of it first.
                            Marshal.FreeHGlobal(pProperty);
                        }
                    }

                    // Release device prop resource
                    NativeMethods.ReleaseDeviceProperty(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return _propList;
        }

        /** @brief Method to get the camera device properties getted after Connect device with a camera.
         
         You can get values of the selected properties that you need to obtain, such as battery level, after connected a camera.
 
		 @param num Number of value of the selected the property code list
		 @param codes The property code List 
		  */
        public List<CrDeviceProperty<object>> GetSelectDeviceProperties(UInt32 num, UInt32[] codes)
        {
            _propList = new List<CrDeviceProperty<object>>();
            // The result array is sized by num. codes should hold at least num entries because num
            // is passed to the native side as the element count. With num equal to 0, an empty
            // list is returned.
            IntPtr[] pProperties = new IntPtr[num];
            try
            {
                int Size = Marshal.SizeOf(typeof(Lib.CWDeviceProperty));
                for (UInt32 i = 0; i < num; ++i)
                {
                    pProperties[i] = Marshal.AllocHGlobal(Size);
                }

                int NumOfProperties;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetSelectDeviceProperty(_deviceHandle, num, codes, pProperties, out NumOfProperties)))
                {
                    // Only the first NumOfProperties slots are converted; the native side reports
                    // how many of the num slots it filled.
                    for (UInt32 i = 0; i < NumOfProperties; ++i)
                    {
                        try
                        {
                            // Convert magamanaged pointer to structure
                            CrDeviceProperty<object> prop = CWDevPropToCrDevProp(pProperties[i]);

                            // Save results
                            _propList.Add(prop);
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                // The finally frees all num slots even if allocation stopped early. Slots never
                // allocated are IntPtr.Zero, and freeing those does nothing.
                for (UInt32 i = 0; i < num; ++i)
                {
                    Marshal.FreeHGlobal(pProperties[i]);
                }
            }

            return _propList;
        }

        /** @brief Method to set the camera device properties getted after after Connect device with a camera.
		  
         You can set a camera propertiy value after connected with a camera.

		 @param property property to set and get the value
		  */
        public CrErrorCode SetDeviceProperty<T>(CrDeviceProperty<T> property)
        {
            // CrError_Api is the result whenever conversion or marshalling throws before the
            // native call completes.
            CrErrorCode retCode = CrErrorCode.CrError_Api;

            try
            {
                // Convert to other structure
                Lib.CWDeviceProperty prop = new Lib.CWDeviceProperty();
                // Conenct structure members to managemaed structure
                prop.code = (uint)property.code;
                prop.valueType = (uint)property.valueType;

                if (property.valueType == CrDataType.CrDataType_STR)
                {
                    string currentValue = ((char)((property.currentValue.ToString().Length) + 1)).ToString() + property.currentValue.ToString();
                    prop.currentStr = currentValue;
                }
                else
                {
                    // A null currentValue is sent as 0.
                    UInt64 currentValue = 0x00;
                    if (property.currentValue != null)
                    {
                        // When the type carries the sign bit, the value goes through Int64 and is
                        // reinterpreted unchanged as UInt64. For example, -1 becomes
                        // 0xFFFFFFFFFFFFFFFF, and the native side reads it back using the type's
                        // width.
                        if ((prop.valueType & (uint)CrDataType.CrDataType_SignBit) == (uint)CrDataType.CrDataType_SignBit)
                        {
                            currentValue = unchecked((UInt64)Convert.ToInt64(property.currentValue));
                        }
                        else
                        {
                            // For unsigned types, Convert.ToUInt64 throws OverflowException on a
                            // negative value. The catch below then returns the initial
                            // CrError_Api.
                            currentValue = Convert.ToUInt64(property.currentValue);
                        }
                    }
                    prop.currentValue = currentValue;

                }
                
                IntPtr pProperty = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWDeviceProperty)));
                Marshal.StructureToPtr(prop, pProperty, false);

                retCode = (CrErrorCode)NativeMethods.SetDeviceProperty(_deviceHandle, pProperty);
                
                Marshal.FreeHGlobal(pProperty);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return retCode;
        }

        /** @brief Method to send remote commands to camera.
		  
        This is not for camera operaterion definitly but using a camera with a remote command.

        @param commandId Remote-command ID to be sent 'CrCommandId'
		@param commandParam Command-request of command ID 'CrCommandParam'
		 */
        public CrErrorCode SendCommand(CrCommandId commandId, CrCommandParam commandParam)
        {
            // commandParam is narrowed to 16 bits before the native call.
            return (CrErrorCode)NativeMethods.SendCommand(_deviceHandle, (UInt32)commandId, (UInt16)commandParam);
        }

        /** @brief Method to get live-view image size to be obtained.
		  
        This should be called in advance of the GetLiveViewImage to reserve data size.
		@param info information structure for getting liveview image 'CrImageInfo'
		 */
        public CrErrorCode GetLiveViewImageInfo(out CrImageInfo info)
        {
            // info stays null unless the call returns exactly CrError_None.
            info = null;
            IntPtr pInfo;
            CrErrorCode ret;
            
            // Memory allocation
            Lib.CWImageInfo wrkImgInfo = new Lib.CWImageInfo();
            // The buffer is initialized from a default struct before the native call, so fields
            // the native side does not write are zero.
            pInfo = Marshal.AllocHGlobal(Marshal.SizeOf<Lib.CWImageInfo>(wrkImgInfo));
            Marshal.StructureToPtr<Lib.CWImageInfo>(wrkImgInfo, pInfo, false);

            // Execute to get
            ret = (CrErrorCode)NativeMethods.GetLiveViewImageInfo(_deviceHandle, pInfo);
            if (ret == CrErrorCode.CrError_None)
            {
                // Convert managed data
                Lib.CWImageInfo cwImageInfo = (Lib.CWImageInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWImageInfo));
                
                // Copy data
                info = new CrImageInfo();
                info.width = cwImageInfo.width;
                info.height = cwImageInfo.height;
                info.bufferSize = cwImageInfo.bufferSize;
            }

            // Free member
            Marshal.FreeHGlobal(pInfo);

            return ret;
        }

        /** @brief Method to get the live-view image data.
		  
		 @param imageInfo image information
		 @param imageData returns liveview image 
		 */
        public CrErrorCode GetLiveViewImage(CrImageInfo imageInfo, ref CrImageDataBlock imageData)
        {
            CrErrorCode ret;
            try
            {
                UInt32 frameNo;
                UInt32 size;
                UInt32 timeCode;
                // imageInfo.bufferSize, usually taken from GetLiveViewImageInfo, is passed as the
                // capacity of imageData.pData. Frame number, size and time code are written back
                // only on success, so after a failure they keep their previous values.
                ret = (CrErrorCode)NativeMethods.GetLiveViewImage(
                    _deviceHandle,
                    imageInfo.bufferSize,
                    out frameNo,
                    out size,
                    out timeCode,
                    ref imageData.pData);
                if (Error.IsSucceed(ret))
                {
                    imageData.frameNo = frameNo;
                    imageData.size = size;
                    imageData.timeCode = timeCode;
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                ret = CrErrorCode.CrError_Api;
            }

            return ret;
        }

        /** @brief Properties of a image-transfer setting for smart-phone by liveview.
		  
		 */
        public List<CrLiveViewProperty<object>> GetLiveViewProperties()

        {
            _lvPropList = new List<CrLiveViewProperty<object>>();

            try
            {
                UInt32 NumOfProperties;

                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetLiveViewPropertyCount(_deviceHandle, out NumOfProperties))
                    && 0 < NumOfProperties)
                {
                    for (UInt32 i = 0; i < NumOfProperties; ++i)
                    {
                        IntPtr pProperty = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWLiveViewProperty)));
                        try
                        {
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetLiveViewProperty(_deviceHandle, i, pProperty)))
                            {
                                // Convert magamanaged pointer to structure
                                CrLiveViewProperty<object> prop = CWLvPropToCrLvProp(pProperty);

                                // Store value
                                _lvPropList.Add(prop);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            // Relase resource
                            Marshal.FreeHGlobal(pProperty);
                        }
                    }

                    // Release live view property resource
                    NativeMethods.ReleaseLiveViewProperty(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return _lvPropList;
        }

        /** @brief Get selected properties of a image-transfer setting for smart-phone by liveview.
		  
		 @param num Number of value of the selected the property code list
		 @param code The property code List 
		 */
        public List<CrLiveViewProperty<object>> GetSelectLiveViewProperties(UInt32 num, UInt32[] code)
        {
            _lvPropList = new List<CrLiveViewProperty<object>>();
            IntPtr[] pProperties = new IntPtr[num];
            try
            {
                int Size = Marshal.SizeOf(typeof(Lib.CWLiveViewProperty));

                for (UInt32 i = 0; i < num; ++i)
                {
                    pProperties[i] = Marshal.AllocHGlobal(Size);
                }

                int NumOfProperties;

                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetSelectLiveViewProperty(_deviceHandle, num, code, pProperties, out NumOfProperties)))
                {
                    for (UInt32 i = 0; i < NumOfProperties; ++i)
                    {
                        try
                        {
                            // Convert magamanaged pointer to structure
                            CrLiveViewProperty<object> prop = CWLvPropToCrLvProp(pProperties[i]);

                            // Store value
                            _lvPropList.Add(prop);
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                // Release required resources
                for (UInt32 i = 0; i < num; ++i)
                {
                    Marshal.FreeHGlobal(pProperties[i]);
                }
            }

            return _lvPropList;
        }
		
		/** @brief Method to get the date folder information within each date group of contents existing in the camera device as a property list of folder.
		 */
		public List<CrMtpFolderInfo> GetDateFolderList()
        {
            _folderInfosList = new List<CrMtpFolderInfo>();

            try
            {
                UInt32 NumOfFolders;

                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetDateFolderCount(_deviceHandle, out NumOfFolders)))
                {
                    for (UInt32 i = 0; i < NumOfFolders; ++i)
                    {
                        IntPtr pFolders = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWMtpFolderInfo)));
                        try
                        {
                            int retCode = NativeMethods.GetDateFolderInfo(_deviceHandle, i, pFolders);
                            if (Error.IsSucceed((CrErrorCode)retCode) && 0 < NumOfFolders)
                            {
                                // Convert data
                                Lib.CWMtpFolderInfo folder = (Lib.CWMtpFolderInfo)Marshal.PtrToStructure(pFolders, typeof(Lib.CWMtpFolderInfo));
                                // Set data
                                CrMtpFolderInfo elm = new CrMtpFolderInfo();
                                elm.handle = folder.handle;
                                elm.folderName = folder.folderName;

                                // Store element
                                _folderInfosList.Add(elm);
                            }
                            // Check error
                            if (Error.IsFailed((CrErrorCode)retCode))
                            {
                                // Clear data
                                _folderInfosList.Clear();
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            // Releasre team resource
                            Marshal.FreeHGlobal(pFolders);
                        }
                    } // end for

                    // Release resource with management code
                    NativeMethods.ReleaseDateFolderList(_deviceHandle);
                }
                else
                {
                    // Clear data
                    _folderInfosList.Clear();
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return _folderInfosList;
        }

        /** @brief Method to get the content list information of a contents in the folder.
		  
		 @param folderHandle A folder handle for listup contents. This must be getted by GetDateFolderList method.
		 */
        public List<UInt32> GetContentsHandleList(UInt32 folderHandle)
        {
            _contentsHandleList = new List<UInt32>();

            try
            {
                int numOfContents = 0;

                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetContentsHandleCount(_deviceHandle, folderHandle, out numOfContents)))
                {
                    // The managed array is sized from the reported count, and the native call
                    // fills it in place. A count of 0 gives an empty array.
                    UInt32[] contentshandleList = new UInt32[numOfContents];
                    if (Error.IsSucceed((CrErrorCode)NativeMethods.GetContentsHandleList(_deviceHandle, folderHandle, contentshandleList)))
                    {
                        foreach (UInt32 handle in contentshandleList)
                        {
                            // Store element
                            _contentsHandleList.Add(handle);
                        }

                        // Release resource
                        NativeMethods.ReleaseContentsHandleList(_deviceHandle);
                    }
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return _contentsHandleList;
        }

        /** @brief Method to get the detail information of a contents getted by GetContentsHandleList.
		  
		 @param contentsHandle A contents handle for listup contents. This must be getted by GetContentshandleList method.
		 */
        public CrMtpContentsInfo GetContentsDetailInfo(UInt32 contentsHandle)
        {
            // On failure the returned object keeps its default field values; no error code reaches
            // the caller.
            CrMtpContentsInfo result = new CrMtpContentsInfo();

            try
            {
                IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWMtpContentsInfo)));

                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetContentsDetailInfo(_deviceHandle, contentsHandle, pInfo)))
                {
                    // Convert data
                    Lib.CWMtpContentsInfo info = (Lib.CWMtpContentsInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWMtpContentsInfo));

                    // Set data
                    result.handle = info.handle;
                    result.parentFolderHandle = info.parentFolderHandle;
                    result.contentSize = info.contentSize;
                    result.dateStr = info.dateChar;
                    result.width = info.width;
                    result.height = info.height;
                    result.fileName = info.fileName;
                }

                // Release
                Marshal.FreeHGlobal(pInfo);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return result;
        }

        /** @brief Method to save file to shared directory.
		  
		 @param contentsHandle Contents handle to be downloaded.
		 @param imgSize Image-size to be downloaded.
		 @param path Shared directory path to save image file.
		 @param filename File-name of image to be saved.
		 */
        public CrErrorCode PullContentsFile(UInt32 contentsHandle, CrPropertyStillImageTransSize imgSize, string path, string filename)
        {
            CrErrorCode ret;

            try
            {
                IntPtr pPath = Marshal.StringToHGlobalUni(path);
                IntPtr pFileName = Marshal.StringToHGlobalUni(filename);

                ret = (CrErrorCode)NativeMethods.PullContentsFile(
                    _deviceHandle,
                    contentsHandle,
                    imgSize,
                    pPath,
                    pFileName);
                
                Marshal.FreeHGlobal(pPath);
                Marshal.FreeHGlobal(pFileName);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                // Any exception, including a failure to allocate the string buffers, is reported
                // as CrWarning_ContentsTransferCancel_Error, not CrError_Api.
                ret = CrErrorCode.CrWarning_ContentsTransferCancel_Error;
            }

            return ret;
        }

        /** @brief Method to get the thumbnail image of a contents getted by GetContentsHandleList.
		  
		 @param contentsHandle Contents handle to be downloaded.
		 @param bufferSize Size of buffer.
		 @param imageData Managed data for thumbnail-image.
		 */
        public CrErrorCode GetContentsThumbnailImage(UInt32 contentsHandle, UInt32 bufferSize, ref CrImageDataBlock imageData, out CrFileType fileType)
        {
            fileType = CrFileType.CrFileType_None;
            CrErrorCode ret;

            try
            {
                UInt32 imageSize;
                // fileType is assigned before the try so the out parameter is set even when the
                // native call throws. It is CrFileType_None unless the call returns one.
                ret = (CrErrorCode)NativeMethods.GetContentsThumbnailImage(_deviceHandle, contentsHandle, bufferSize, out imageSize, ref imageData.pData, out fileType);
                if (Error.IsSucceed(ret))
                {
                    imageData.size = imageSize;
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                ret = CrErrorCode.CrError_Api;
            }

            return ret;
        }

        /** @brief Method to get a file from a camera.
		  
		 @param type Type of file to transfer
		 @param filePath file save destination path
		 @param fileName file name
		 @param password pasword
		 */
        public CrErrorCode DownloadSettingFile(CrDownloadSettingFileType type, string filePath, string fileName, string password = "")
        {
            IntPtr pFilePath = Marshal.StringToHGlobalUni(filePath);
            IntPtr pFileName = Marshal.StringToHGlobalUni(fileName);
            // An empty password is still sent as a pointer to an empty UTF-16 string, not as a
            // null pointer.
            IntPtr pPassword = Marshal.StringToHGlobalUni(password);

            int retCode = NativeMethods.DownloadSettingFile(_deviceHandle, type, pFilePath, pFileName, pPassword);

            Marshal.FreeHGlobal(pFilePath);
            Marshal.FreeHGlobal(pFileName);
            Marshal.FreeHGlobal(pPassword);


            return (CrErrorCode)retCode;
        }

        /** @brief Method to file to camera.
		  
		 @param type Type of file to transfer
		 @param fileName file name include path
		 @param password pasword
		 */
        public CrErrorCode UploadSettingFile(CrUploadSettingFileType type, string fileName, string password = "")
        {
            IntPtr pFileName = Marshal.StringToHGlobalUni(fileName);
            IntPtr pPassword = Marshal.StringToHGlobalUni(password);

            int retCode = NativeMethods.UploadSettingFile(_deviceHandle, type, pFileName, pPassword);

            Marshal.FreeHGlobal(pFileName);
            Marshal.FreeHGlobal(pPassword);


            return (CrErrorCode)retCode;
        }

        /** @brief Method to request camera display string list.
		  
		 @param type Display string type
		 */
        public CrErrorCode RequestDisplayStringList(CrDisplayStringType type)
        {
            return (CrErrorCode)NativeMethods.RequestDisplayStringList(_deviceHandle, type);
        }

        /** @brief Method to get the types of camera display string list.  
         */
        public List<CrDisplayStringType> GetDisplayStringTypes()
        {
            // Types that fail to read are skipped; the list can be shorter than the reported
            // count.
            List<CrDisplayStringType> list = new List<CrDisplayStringType>();

            try
            {
                uint numOfList = 0;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetDisplayStringTypeCount(_deviceHandle, out numOfList)))
                {
                    for (uint i = 0; i < numOfList; ++i)
                    {
                        CrDisplayStringType type;

                        try
                        {
                            // Convert managed pointer to structure
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetDisplayStringTypesInfo(_deviceHandle, i, out type)))
                            {
                                list.Add(type);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                    }

                    // Release device prop resource
                    NativeMethods.ReleaseDisplayStringTypes(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to get camera display string list.
            
         */
        public List<CrDisplayStringListInfo> GetDisplayStringList(CrDisplayStringType type)
        {
            List<CrDisplayStringListInfo> list = new List<CrDisplayStringListInfo>();

            try
            {
                uint numOfList = 0;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetDisplayStringListCount(_deviceHandle, type, out numOfList)))
                {
                    for (uint i = 0; i < numOfList; ++i)
                    {

                        IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWDisplayStringListInfo)));
                        try
                        {
                            // Convert managed pointer to structure
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetDisplayStringListInfo(_deviceHandle, i, pInfo))
                                && 0 < numOfList)
                            {
                                // Convert data
                                Lib.CWDisplayStringListInfo info = (Lib.CWDisplayStringListInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWDisplayStringListInfo));

                                // Convert data to instance
                                CrDisplayStringListInfo listInfo = new CrDisplayStringListInfo();
                                listInfo.dataType = info.dataType;
                                listInfo.listType = info.listType;
                                listInfo.value = info.value;
                                listInfo.displayStringSize = info.displayStringSize;
                                listInfo.displayString = info.displayString;
                                
                                // Add list
                                list.Add(listInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release device prop resource
                    NativeMethods.ReleaseDisplayStringList(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to get the Media Profile information of a contents in the folder.

         @param slot Slot number from which the Media Profile is to be acquired.
		 */
        public List<CrMediaProfileInfo> GetMediaProfile(CrMediaProfile slot)
        {
            List<CrMediaProfileInfo> list = new List<CrMediaProfileInfo>();

            try
            {
                UInt32 numOfList;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetMediaProfileCount(_deviceHandle, slot, out numOfList)))
                {
                    for (UInt32 i = 0; i < numOfList; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWMediaProfileInfo)));
                        try
                        {
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetMediaProfileInfo(_deviceHandle, i, pInfo))
                                && 0 < numOfList)
                            {
                                // Convert data
                                Lib.CWMediaProfileInfo mediaInfo = (Lib.CWMediaProfileInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWMediaProfileInfo));

                                // Set data
                                CrMediaProfileInfo CrMediaProfileInfo = new CrMediaProfileInfo();
                                CrMediaProfileInfo.contentName = mediaInfo.contentName;
                                CrMediaProfileInfo.contentUrl = mediaInfo.contentUrl;
                                CrMediaProfileInfo.contentType = mediaInfo.contentType;
                                CrMediaProfileInfo.contentFrameRate = mediaInfo.contentFrameRate;
                                CrMediaProfileInfo.contentAspectRatio = mediaInfo.contentAspectRatio;
                                CrMediaProfileInfo.contentChannel = mediaInfo.contentChannel;
                                CrMediaProfileInfo.contentVideoType = mediaInfo.contentVideoType;
                                CrMediaProfileInfo.contentAudioType = mediaInfo.contentAudioType;
                                CrMediaProfileInfo.thumbnailUrl = mediaInfo.thumbnailUrl;
                                CrMediaProfileInfo.proxyUrl = mediaInfo.proxyUrl;
                                CrMediaProfileInfo.proxyType = mediaInfo.proxyType;
                                CrMediaProfileInfo.proxyFrameRate = mediaInfo.proxyFrameRate;
                                CrMediaProfileInfo.proxyAspectRatio = mediaInfo.proxyAspectRatio;
                                CrMediaProfileInfo.proxyChannel = mediaInfo.proxyChannel;
                                CrMediaProfileInfo.proxyVideoType = mediaInfo.proxyVideoType;
                                CrMediaProfileInfo.proxyAudioType = mediaInfo.proxyAudioType;
                                CrMediaProfileInfo.metaUrl = mediaInfo.metaUrl;
                                CrMediaProfileInfo.umid = mediaInfo.umid;
                                CrMediaProfileInfo.duration = mediaInfo.duration;
                                CrMediaProfileInfo.restrictionFrame = mediaInfo.restrictionFrame;
                                // Only the value 1 means trimming is available; any other value
                                // maps to false.
                                if (1 == mediaInfo.isTrimingAvailable)
                                {
                                    CrMediaProfileInfo.isTrimingAvailable = true;
                                }
                                else
                                {
                                    CrMediaProfileInfo.isTrimingAvailable = false;
                                }

                                // Store element
                                list.Add(CrMediaProfileInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release resource
                    NativeMethods.ReleaseMediaProfile(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to request camera LensInformation.
         */
        public CrErrorCode RequestLensInformation()
        {
            return (CrErrorCode)NativeMethods.RequestLensInformation(_deviceHandle);
        }

        /** @brief Method to get LensInformation from the list.

         */
        public List<CrLensInformation> GetLensInformation()
        {
            List<CrLensInformation> list = new List<CrLensInformation>();

            try
            {
                uint numOfList = 0;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetLensInfoCount(_deviceHandle, out numOfList)))
                {
                    for (uint i = 0; i < numOfList; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWLensInformation)));
                        try
                        {
                            // Convert managed pointer to structure
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetLensInformation(_deviceHandle, i, pInfo))
                                && 0 < numOfList)
                            {
                                // Convert data
                                Lib.CWLensInformation info = (Lib.CWLensInformation)Marshal.PtrToStructure(pInfo, typeof(Lib.CWLensInformation));

                                // Convert data to instance
                                CrLensInformation listInfo = new CrLensInformation();
                                listInfo.type = info.type;
                                listInfo.dataVersion = info.dataVersion;
                                listInfo.normalizedValue = info.normalizedValue;
                                listInfo.focusPosition = info.focusPosition;

                                // Store value
                                list.Add(listInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release device prop resource
                    NativeMethods.ReleaseLensInformation(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to get SDK setting

		 @param key setting id
		 @param value currnt setting value
		  */
        public CrErrorCode GetDeviceSetting(SettingKey key, out uint value)
        {
            int retCode = NativeMethods.GetDeviceSetting(_deviceHandle, (uint)key, out value);

            return (CrErrorCode)retCode;
        }

        /** @brief Method to set SDK setting

		 @param key setting id
		 @param value value to set
		  */
        public CrErrorCode SetDeviceSetting(SettingKey key, UInt32 value)
        {
            return (CrErrorCode)NativeMethods.SetDeviceSetting(_deviceHandle, (uint)key, value);
        }

        /** @brief Method to specify save destination and file names when saving the file obtained from the camera.

		 @param path path to set
		 @param prefix Prefix to set
		 @param no sequence number to set
		  */
        public CrErrorCode SetSaveInfo(string path, string prefix, int no)
        {
            return (CrErrorCode)NativeMethods.SetSaveInfo(_deviceHandle, path, prefix, no);
        }

        /** @brief Method to send LUT file to camera.

		 @param filePath LUT file path to send
		 @param number base-look number
		  */
        public CrErrorCode ImportLUTFile(string filePath, CrBaseLookNumber number)
        {
            IntPtr pFilePath = Marshal.StringToHGlobalUni(filePath);

            int retCode = NativeMethods.ImportLUTFile(_deviceHandle, pFilePath, number);

            Marshal.FreeHGlobal(pFilePath);

            return (CrErrorCode)retCode;
        }

        /** @brief Method to request the FTP Server setting list for each profile from a camera.
         */
        public CrErrorCode RequestFTPServerSettingList()
        {
            return (CrErrorCode)NativeMethods.RequestFTPServerSettingList(_deviceHandle);
        }

        /** @brief Method to get FTPServerSetting from the list.

         */
        public List<CrFTPServerSetting> GetFTPServerSettingList()
        {
            List<CrFTPServerSetting> list = new List<CrFTPServerSetting>();

            try
            {
                uint numOfList = 0;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetFTPServerSettingCount(_deviceHandle, out numOfList)))
                {
                    for (uint i = 0; i < numOfList; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWFTPServerSetting)));
                        try
                        {
                            // Convert managed pointer to structure
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetFTPServerSetting(_deviceHandle, i, pInfo))
                                && 0 < numOfList)
                            {
                                // Convert data
                                Lib.CWFTPServerSetting info = (Lib.CWFTPServerSetting)Marshal.PtrToStructure(pInfo, typeof(Lib.CWFTPServerSetting));
                                
                                // Convert data to instance
                                CrFTPServerSetting listInfo = new CrFTPServerSetting();
                                listInfo.serverId = info.serverId;
                                listInfo.serviceType = (CrFTPServerServiceType)info.serviceType;
                                listInfo.portNumber = info.portNumber;
                                listInfo.passwordExists = (CrFTPServerPasswordExists)info.passwordExists;
                                listInfo.passiveMode = (CrFTPServerPassiveMode)info.passiveMode;
                                listInfo.secureProtocol = (CrFTPServerUsingSecureProtocol)info.secureProtocol;
                                listInfo.directoryHierarchyType = (CrFTPServerDirectoryHierarchyType)info.directoryHierarchyType;
                                listInfo.overwriteType = (CrFTPServerSameNameFileOverwriteType)info.overwriteType;
                                listInfo.rootCertificateErrorSetting = (CrFTPServerRootCertificateErrorSetting)info.rootCertificateErrorSetting;
                                // A zero length yields an empty string regardless of what the
                                // fixed buffer contains. The same rule applies to the other
                                // strings below.
                                if (0 == info.displayNameLength)
                                {
                                    listInfo.displayName = "";
                                }
                                else
                                {
                                    listInfo.displayName = info.displayName;
                                }
                                if (0 == info.hostNameLength)
                                {
                                    listInfo.hostName = "";
                                }
                                else
                                {
                                    listInfo.hostName = info.hostName;
                                }
                                if (0 == info.userNameLength)
                                {
                                    listInfo.userName = "";
                                }
                                else
                                {
                                    listInfo.userName = info.userName;
                                }
                                if (0 == info.destinationDirLength)
                                {
                                    listInfo.destinationDir = "";
                                }
                                else
                                {
                                    listInfo.destinationDir = info.destinationDir;
                                }
                                list.Add(listInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release resource
                    NativeMethods.ReleaseFTPServerSettingList(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to set the FTP Server setting to camera.

		 @param setting Setting data
		  */
        public CrErrorCode SetFTPServerSetting(CrFTPServerSetting setting)
        {
            CrErrorCode retCode = CrErrorCode.CrError_Api;

            // Only the FTP service type is accepted. Each of the enum checks below also rejects
            // any value outside its two named members, so an out-of-range cast never reaches the
            // native side.
            if (CrFTPServerServiceType.CrFTPServerServiceType_FTP != setting.serviceType)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (CrFTPServerPasswordExists.CrFTPServerPassword_NotUse != setting.passwordExists && CrFTPServerPasswordExists.CrFTPServerPassword_Use != setting.passwordExists)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            // password, hostName, userName, displayName and destinationDir must be non-null. Their
            // Length is read here and below with no null check, and these reads are outside any
            // try block.
            if (CrFTPServerPasswordExists.CrFTPServerPassword_Use == setting.passwordExists && 0 == setting.password.Length)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (CrFTPServerPassiveMode.CrFTPServerPassiveMode_Off != setting.passiveMode && CrFTPServerPassiveMode.CrFTPServerPassiveMode_On != setting.passiveMode)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (CrFTPServerUsingSecureProtocol.CrFTPServerUsingSecureProtocol_Off != setting.secureProtocol && CrFTPServerUsingSecureProtocol.CrFTPServerUsingSecureProtocol_On != setting.secureProtocol)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (CrFTPServerDirectoryHierarchyType.CrFTPServerDirectoryHierarchyType_SameAsInCamera != setting.directoryHierarchyType && CrFTPServerDirectoryHierarchyType.CrFTPServerDirectoryHierarchyType_Standard != setting.directoryHierarchyType)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (CrFTPServerSameNameFileOverwriteType.CrFTPServerSameNameFileOverwriteType_NotOverwrite != setting.overwriteType && CrFTPServerSameNameFileOverwriteType.CrFTPServerSameNameFileOverwriteType_Overwrite != setting.overwriteType)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (CrFTPServerRootCertificateErrorSetting.CrFTPServerRootCertificateErrorSetting_Connect != setting.rootCertificateErrorSetting && CrFTPServerRootCertificateErrorSetting.CrFTPServerRootCertificateErrorSetting_NotConnect != setting.rootCertificateErrorSetting)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            // hostName and userName are mandatory; an empty value is rejected before any buffer is
            // allocated.
            if (0 == setting.hostName.Length)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (0 == setting.userName.Length)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            IntPtr pSendData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWFTPServerSetting)));
            try
            {
                // Convert to other structure
                Lib.CWFTPServerSetting prop = new Lib.CWFTPServerSetting();
                // Conenct structure members to managemaed structure
                prop.serverId = setting.serverId;
                // Every length starts at 0 and becomes non-zero only when the matching string is
                // non-empty. Each length counts the terminator, so "ftp.local" (9 characters) is
                // sent with length 10.
                prop.displayNameLength = 0;
                prop.serviceType = (byte)setting.serviceType;
                prop.hostNameLength = 0;
                prop.portNumber = setting.portNumber;
                prop.userNameLength = 0;
                prop.passwordExists = (byte)setting.passwordExists;
                prop.passwordLength = 0;
                prop.passiveMode = (byte)setting.passiveMode;
                prop.destinationDirLength = 0;
                prop.secureProtocol = (byte)setting.secureProtocol;
                prop.directoryHierarchyType = (byte)setting.directoryHierarchyType;
                prop.overwriteType = (byte)setting.overwriteType;
                prop.rootCertificateErrorSetting = (byte)setting.rootCertificateErrorSetting;
                if (0 < setting.displayName.Length)
                {
                    prop.displayNameLength = (ushort)(setting.displayName.Length + 1);
                    prop.displayName = setting.displayName;
                }
                if (0 < setting.hostName.Length)
                {
                    prop.hostNameLength = (ushort)(setting.hostName.Length + 1);
                    prop.hostName = setting.hostName;
                }
                if (0 < setting.userName.Length)
                {
                    prop.userNameLength = (ushort)(setting.userName.Length + 1);
                    prop.userName = setting.userName;
                }
                if (0 < setting.destinationDir.Length)
                {
                    prop.destinationDirLength = (ushort)(setting.destinationDir.Length + 1);
                    prop.destinationDir = setting.destinationDir;
                }
                if (0 < setting.password.Length)
                {
                    prop.passwordLength = (ushort)(setting.password.Length + 1);
                    prop.password = setting.password;
                }

                Marshal.StructureToPtr(prop, pSendData, false);

                retCode = (CrErrorCode)NativeMethods.SetFTPServerSetting(_deviceHandle, pSendData);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pSendData);
            }

            return retCode;
        }

        /** @brief Method to request the CRSDK operation exection possibility to camera.
         */
        public List<CrOperationResultSupportedInfo> GetCRSDKOperationResultsSupported()
        {
            List<CrOperationResultSupportedInfo> listInfo = new List<CrOperationResultSupportedInfo>();
            // The struct size is computed once and reused for every index.
            int size = Marshal.SizeOf(typeof(Lib.CWOperationResultSupportedInfo));

            try
            {
                UInt32 numOfInfo;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetCRSDKOperationResultCount(_deviceHandle, out numOfInfo)))
                {
                    for (UInt32 i = 0; i < numOfInfo; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(size);
                        try
                        {
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetCRSDKOperationResult(_deviceHandle, i, pInfo)))
                            {
                                // Convert data
                                Lib.CWOperationResultSupportedInfo temp = (Lib.CWOperationResultSupportedInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWOperationResultSupportedInfo));

                                // Convert data to instance
                                CrOperationResultSupportedInfo info = new CrOperationResultSupportedInfo();
                                info.api = (CrSdkApi)temp.api;
                                info.code = temp.code;

                                // Store value
                                listInfo.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release resource
                    NativeMethods.ReleaseCRSDKOperationResult(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return listInfo;
        }

        /** @brief Method to request to the camera the FTP Job list.
         */
        public CrErrorCode RequestFTPJobList()
        {
            return (CrErrorCode)NativeMethods.RequestFTPJobList(_deviceHandle);
        }

        /** @brief Method to get FTPJobInfo from the list.

         */
        public List<CrFTPJobInfo> GetFTPJobList()
        {
            List<CrFTPJobInfo> list = new List<CrFTPJobInfo>();

            try
            {
                uint numOfList = 0;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetFTPJobInfoCount(_deviceHandle, out numOfList)))
                {
                    for (uint i = 0; i < numOfList; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWFTPJobInfo)));
                        try
                        {
                            // Convert managed pointer to structure
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetFTPJobInfo(_deviceHandle, i, pInfo))
                                && 0 < numOfList)
                            {
                                // Convert data
                                Lib.CWFTPJobInfo info = (Lib.CWFTPJobInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWFTPJobInfo));
                                
                                // Convert data to instance
                                CrFTPJobInfo listInfo = new CrFTPJobInfo();
                                listInfo.serverId = info.serverId;
                                listInfo.jobId = info.jobId;
                                listInfo.slotId = (CrFTPJobSlotId)info.slotId;
                                listInfo.jobStatus = (CrFTPJobStatus)info.jobStatus;
                                listInfo.chunkNum = info.chunkNum;
                                listInfo.fileSize = info.fileSize;
                                listInfo.transferSize = info.transferSize;
                                if (0 == info.clipNameLength)
                                {
                                    listInfo.clipName = "";
                                }
                                else
                                {
                                    listInfo.clipName = info.clipName.ToString();
                                }
                                if (0 == info.mainNameLength)
                                {
                                    listInfo.mainName = "";
                                }
                                else
                                {
                                    listInfo.mainName = info.mainName.ToString();
                                }
                                if (0 == info.metaNameLength)
                                {
                                    listInfo.metaName = "";
                                }
                                else
                                {
                                    listInfo.metaName = info.metaName.ToString();
                                }

                                list.Add(listInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release resource
                    NativeMethods.ReleaseFTPJobList(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to set the FTP Job setting to camera.

		 @param setting Setting data
		  */
        public CrErrorCode SetFTPJob(CrFTPJobSetting setting)
        {
            CrErrorCode retCode = CrErrorCode.CrError_Api;

            // clipPath is the only mandatory field; every other string may be null or empty and is
            // then sent with length 0.
            if (null == setting.clipPath || 0 == setting.clipPath.Length)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            IntPtr pSendData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWFTPJobSetting)));
            try
            {
                // Convert data
                Lib.CWFTPJobSetting ftpJob = new Lib.CWFTPJobSetting();
                ftpJob.trimType = (UInt32)setting.trimType;
                ftpJob.serverId = setting.serverId;
                ftpJob.slotId = (int)setting.slotId;
                ftpJob.metaPathLength = 0;
                ftpJob.metaPath = "";
                ftpJob.transferDirLength = 0;
                ftpJob.transferDir = "";
                ftpJob.inFrame = setting.inFrame;
                ftpJob.outFrame = setting.outFrame;
                ftpJob.duration = setting.duration;
                ftpJob.destClipNameLength = 0;
                ftpJob.destClipName = "";
                // umid is always a 32-byte field. A non-null setting.umid shorter than 32 bytes
                // makes Array.Copy throw, which the catch turns into CrError_Api.
                ftpJob.umid = new byte[32];
                ftpJob.videoTypeLength = 0;
                ftpJob.videoType = "";
                ftpJob.compJobAction = (sbyte)setting.compJobAction;
                ftpJob.deleteJobAction = (sbyte)setting.deleteJobAction;
                // clipPath is always sent, and it was already checked to be non-empty. Its length
                // counts the terminator, so "A001.MXF" is sent with length 9.
                ftpJob.clipPathLength = (UInt16)(setting.clipPath.Length + 1);
                ftpJob.clipPath = setting.clipPath;
                if (null != setting.metaPath && 0 < setting.metaPath.Length)
                {
                    ftpJob.metaPathLength = (UInt16)(setting.metaPath.Length + 1);
                    ftpJob.metaPath = setting.metaPath;
                }
                if (null != setting.transferDir && 0 < setting.transferDir.Length)
                {
                    ftpJob.transferDirLength = (UInt16)(setting.transferDir.Length + 1);
                    ftpJob.transferDir = setting.transferDir;
                }
                if (null != setting.destClipName && 0 < setting.destClipName.Length)
                {
                    ftpJob.destClipNameLength = (UInt16)(setting.destClipName.Length + 1);
                    ftpJob.destClipName = setting.destClipName;
                }
                if (null != setting.umid)
                {
                    Array.Copy(setting.umid, ftpJob.umid, 32);
                }
                if (null != setting.videoType && 0 < setting.videoType.Length)
                {
                    ftpJob.videoTypeLength = (UInt16)(setting.videoType.Length + 1);
                    ftpJob.videoType = setting.videoType;
                }

                Marshal.StructureToPtr(ftpJob, pSendData, false);

                // The job is sent as a one-element list.
                retCode = (CrErrorCode)NativeMethods.AddFTPJobList(_deviceHandle, pSendData, 1);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pSendData);
            }

            return retCode;
        }

        /** @brief Method to request control of the FTP Job list.

		 @param control FTP Job controll content
		 @param jobList controll target job list
		 @param deleteType controll target type
		  */
        public CrErrorCode ControlFTPJobList(CrFTPJobControlType control, List<UInt32> jobList, CrFTPJobDeleteType deleteType = CrFTPJobDeleteType.CrFTPJobDeleteType_Individual)
        {
            CrErrorCode retCode = CrErrorCode.CrError_Api;

            int listSize = 0;
            // An empty jobList is accepted only for Delete combined with DeleteType_All. In that
            // case one placeholder slot holding 0 is sent so the native side still receives a
            // non-empty array. Any other control with an empty list is rejected before any
            // allocation.
            if (0 == jobList.Count)
            {
                if (CrFTPJobControlType.CrFTPJobControlType_Delete == control
                    && CrFTPJobDeleteType.CrFTPJobDeleteType_All == deleteType)
                {
                    listSize = 1;
                }
                else
                {
                    return CrErrorCode.CrError_Generic_InvalidParameter;
                }
            }
            else
            {
                listSize = jobList.Count;
            }

            // Each job id goes into its own 4-byte unmanaged block. The array of those pointers,
            // not an array of ids, is what the native call receives.
            IntPtr[] pList = new IntPtr[listSize];
            try
            {
                int jobIdSize = Marshal.SizeOf(typeof(UInt32));
                for (UInt32 i = 0; i < listSize; ++i)
                {
                    pList[i] = Marshal.AllocHGlobal(jobIdSize);
                }

                if (CrFTPJobControlType.CrFTPJobControlType_Delete == control
                    && CrFTPJobDeleteType.CrFTPJobDeleteType_All == deleteType)
                {
                    Marshal.WriteInt32(pList[0], 0);
                }
                else
                {
                    for(int i = 0; i < listSize; i++)
                    {
                        UInt32 val = jobList.ElementAt(i);
                        // Casting to int keeps the 32-bit pattern. For example, job id 0xFFFFFFFF
                        // is written as -1, and the native side reads the same bits back.
                        Marshal.WriteInt32(pList[i], (int)val);
                    }
                }
                
                retCode = (CrErrorCode)NativeMethods.ControlFTPJobList(_deviceHandle, (UInt32)control, pList, (UInt32)listSize, deleteType);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                // If allocation failed partway, the entries that were never allocated are still
                // IntPtr.Zero. FreeHGlobal treats a zero pointer as a no-op, so this loop is safe
                // to run over the whole array.
                for (UInt32 i = 0; i < listSize; ++i)
                {
                    Marshal.FreeHGlobal(pList[i]);
                }
            }

            return retCode;
        }

        /** @brief Method to send to the camera the Monitoring delivery settings.

		 @param setting Sending data
		  */
        public CrErrorCode SetMonitoringDeliverySetting(CrMonitoringDeliverySetting setting)
        {
            CrErrorCode retCode = CrErrorCode.CrError_Api;

            if (null == setting.ipAddress || 0 == setting.ipAddress.Length)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            IntPtr pSendData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWMonitoringDeliverySetting)));
            try
            {
                // Convert data
                Lib.CWMonitoringDeliverySetting monitoring = new Lib.CWMonitoringDeliverySetting();
                monitoring.type = (byte)setting.deliveryType;
                monitoring.downTime = setting.downTime;
                monitoring.videoPort = setting.videoPort;
                monitoring.ipAddressLength = (UInt16)(setting.ipAddress.Length + 1);
                monitoring.ipAddress = setting.ipAddress;
                monitoring.metaPort = setting.metaPort;
                monitoring.deliveryImageQualityLevel = (byte)setting.deliveryImageQualityLevel;
                monitoring.transportProtocol = (UInt16)setting.transportProtocol;

                Marshal.StructureToPtr(monitoring, pSendData, false);

                retCode = (CrErrorCode)NativeMethods.SetMonitoringDeliverySetting(_deviceHandle, pSendData);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pSendData);
            }

            return retCode;
        }

        /** @brief Method to get from the camera the Monitoring delivery settings.
		  */
        public CrMonitoringDeliverySetting GetMonitoringDeliverySetting()
        {
            CrMonitoringDeliverySetting ret = new CrMonitoringDeliverySetting();
            IntPtr pGetData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWMonitoringDeliverySetting)));
            try
            {
                // Only the entry at index 0 is read.
                UInt32 Index = 0;

                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetMonitoringDeliverySetting(_deviceHandle, Index, pGetData)))
                {
                    // Convert data
                    Lib.CWMonitoringDeliverySetting monitoring = (Lib.CWMonitoringDeliverySetting)Marshal.PtrToStructure(pGetData, typeof(Lib.CWMonitoringDeliverySetting));

                    // Convert data to instance
                    ret.deliveryType = (CrMonitoringDeliveryType)monitoring.type;
                    ret.downTime = monitoring.downTime;
                    ret.videoPort = monitoring.videoPort;
                    ret.metaPort = monitoring.metaPort;
                    ret.deliveryImageQualityLevel = (CrMonitoringFormat_DeliveryImageQualityLevel)monitoring.deliveryImageQualityLevel;
                    ret.transportProtocol = (CrMonitoringTransportProtocol)monitoring.transportProtocol;
                    if (0 == monitoring.ipAddressLength)
                    {
                        ret.ipAddress = "";
                    }
                    else
                    {
                        ret.ipAddress = monitoring.ipAddress;
                    }
                }
                else
                {
                    // A failed read returns null, and so does an exception, so callers must check
                    // for null before using the result.
                    ret = null;
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                ret = null;
            }
            finally
            {
                Marshal.FreeHGlobal(pGetData);
            }
            return ret;
        }

        /** @brief Method to send to the camera the Monitoring operation status settings.

		 @param operation Sending status
		  */
        public CrErrorCode ControlMonitoring(CrMonitoringOperation operation)
        {
            // operation is narrowed to a byte.
            return (CrErrorCode)NativeMethods.ControlMonitoring(_deviceHandle, (byte)operation);
        }

        /** @brief Method to request the camera the Zoom and Focus preset.
         */
        public CrErrorCode RequestZoomAndFocusPreset()
        {
            return (CrErrorCode)NativeMethods.RequestZoomAndFocusPreset(_deviceHandle);
        }

        /** @brief Method to get ZoomAndFocusPreset from the list.

         */
        public List<CrZoomAndFocusPresetInfo> GetZoomAndFocusPreset()
        {
            List<CrZoomAndFocusPresetInfo> list = new List<CrZoomAndFocusPresetInfo>();
            int size = Marshal.SizeOf(typeof(Lib.CWZoomAndFocusPresetInfo));

            try
            {
                uint numOfInfo;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetZoomAndFocusPresetCount(_deviceHandle, out numOfInfo)))
                {
                    for (uint i = 0; i < numOfInfo; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(size);
                        try
                        {
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetZoomAndFocusPreset(_deviceHandle, i, pInfo)))
                            {
                                // Convert data
                                Lib.CWZoomAndFocusPresetInfo temp = (Lib.CWZoomAndFocusPresetInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWZoomAndFocusPresetInfo));

                                // Convert data to instance
                                CrZoomAndFocusPresetInfo info = new CrZoomAndFocusPresetInfo();
                                // isExists is true only when the native value is 2; every other
                                // value, including 1, maps to false. This differs from the flags
                                // in GetStreamSettingList, which treat only 1 as true.
                                if (2 == temp.isExists)
                                {
                                    info.isExists = true;
                                }
                                else
                                {
                                    info.isExists = false;
                                }

                                info.focalDistance = temp.focalDistance;
                                info.zoomDistance = temp.zoomDistance;
                                info.zoomOnlyEnableStatus = (CrZoomAndFocusPresetZoomOnlyEnableStatus)temp.zoomOnlyEnableStatus;
                                info.zoomOnlyValue = (CrZoomAndFocusPresetZoomOnlyValue)temp.zoomOnlyValue;
                                if (0 == temp.lensModelNameLength)
                                {
                                    info.lensModelName = "";
                                }
                                else
                                {
                                    info.lensModelName = temp.lensModelName;
                                }

                                // Store value
                                list.Add(info);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release resource
                    NativeMethods.ReleaseZoomAndFocusPreset(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to request the camera the FTP transfer results.

         @param slotNumber Motion picture slot
		  */
        public CrErrorCode RequestFTPTransferResult(CrSlotNumber slotNumber)
        {
            return (CrErrorCode)NativeMethods.RequestFTPTransferResult(_deviceHandle, slotNumber);
        }

        /** @brief Method to get OSD image of a camera device
		 */
        public CrErrorCode GetOSDImage(ref CrOSDImageDataBlock imageData)
        {
            // Memory allocation
            IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(CrOSDImageMetaInfo)));
            CrErrorCode ret;
            try
            {
                UInt32 frameNo;
                UInt32 imageSize;
                // The native side is told the image buffer holds OSD_IMAGE_MAX_SIZE bytes, so
                // imageData.pData should be at least that large.
                ret = (CrErrorCode)NativeMethods.GetOSDImage(
                    _deviceHandle,
                    CrDefines.OSD_IMAGE_MAX_SIZE,
                    out frameNo,
                    out imageSize,
                    pInfo,
                    ref imageData.pData);
                if (Error.IsSucceed(ret))
                {
                    imageData.frameNo = frameNo;
                    imageData.imageSize = imageSize;
                    imageData.metaInfo = (CrOSDImageMetaInfo)Marshal.PtrToStructure(pInfo, typeof(CrOSDImageMetaInfo));
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                ret = CrErrorCode.CrError_Api;
            }
            finally
            {
                // Free member
                Marshal.FreeHGlobal(pInfo);
            }

            return ret;
        }

        /** @brief Method to send to the camera the partial files.
		 */
        public CrErrorCode UploadPartialFile(string filePath)
        {
            // Only null is rejected; an empty path is passed on to the native side.
            if (null == filePath)
            {
                return CrErrorCode.CrError_File_Invalid;
            }

            // Memory allocation
            IntPtr pInfo = Marshal.StringToHGlobalUni(filePath);

            // The data type is always FirmwareData.
            int retCode = NativeMethods.UploadPartialFile(_deviceHandle, CrUploadPartialDataType.CrUploadPartialDataType_FirmwareData, pInfo);
            
            Marshal.FreeHGlobal(pInfo);

            return (CrErrorCode)retCode;
        }

        /** @brief Method to check the camera device to implement the firmware update.
		 */
        public CrErrorCode PrecheckFirmwareUpdate(string filePath)
        {
            UInt64 fwFileSize = 0;
            // The FileInfo constructor throws for a null or empty path, and that exception is not
            // caught here. A missing file returns CrError_File_Invalid without calling the native
            // side.
            FileInfo fileInfo = new FileInfo(filePath);
            if (false == fileInfo.Exists)
            {
                return CrErrorCode.CrError_File_Invalid;
            }
            else
            {
                // The byte length of the file on disk is sent, not its contents.
                fwFileSize = (UInt64)fileInfo.Length;
            }
            return (CrErrorCode)NativeMethods.PrecheckFirmwareUpdate(_deviceHandle, fwFileSize);
        }

        /** @brief Method to abort the firmware to the camera device.
		 */
        public CrErrorCode CancelFirmwareUpload()
        {
            return (CrErrorCode)NativeMethods.CancelFirmwareUpload(_deviceHandle);
        }

        /** @brief Method to request the camera device to implement the firmware update.
		 */
        public CrErrorCode StartFirmwareUpdate()
        {
            return (CrErrorCode)NativeMethods.StartFirmwareUpdate(_deviceHandle);
        }

        /** @brief Method to request the camera information for the firmware update.
		 */
        public CrErrorCode RequestFirmwareUpdaterInfo()
        {
            return (CrErrorCode)NativeMethods.RequestFirmwareUpdaterInfo(_deviceHandle);
        }

        /** @brief Method to request the camera to get the capture date-time list of the content in the SD card. 
        
         @param slot Slot of SD cardt to get the capture date-time list.
		  */
        public List<CrCaptureDate> GetRemoteTransferCapturedDateList(CrSlotNumber slot)
        {
            List<CrCaptureDate> list = new List<CrCaptureDate>();
            int size = Marshal.SizeOf(typeof(Lib.CWCaptureDate));

            try
            {
                UInt32 nums;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetRemoteTransferCapturedDateListCount(_deviceHandle, slot, out nums)))
                {
                    for (UInt32 i = 0; i < nums; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(size);
                        try
                        {
                            int retCode = NativeMethods.GetRemoteTransferCapturedDateList(_deviceHandle, i, pInfo);
                            if (Error.IsSucceed((CrErrorCode)retCode))
                            {
                                // Convert data
                                Lib.CWCaptureDate info = (Lib.CWCaptureDate)Marshal.PtrToStructure(pInfo, typeof(Lib.CWCaptureDate));
                                
                                // Convert data to instance
                                CrCaptureDate temp = new CrCaptureDate();
                                temp.year = info.year;
                                temp.month = info.month;
                                temp.day = info.day;
                                temp.hour = info.hour;
                                temp.minute = info.minute;
                                temp.sec = info.sec;
                                temp.msec = info.msec;

                                // Store value
                                list.Add(temp);
                            }
                            // Check error
                            if (Error.IsFailed((CrErrorCode)retCode))
                            {
                                // Clear data
                                list.Clear();
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release resource
                    NativeMethods.ReleaseRemoteTransferCapturedDateList(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to request the camera to get contents information.

         @param slot Slot of SD cardt to get contents information.
         @param type The type of list to get.
         @param captureDate The year, month and day of the list to get.
         @param maxNums Number of acquired data
		  */
        public List<CrContentsInfo> GetRemoteTransferContentsInfoList(CrSlotNumber slot, CrGetContentsInfoListType type, CrCaptureDate captureDate, UInt32 maxNums)
        {
            List<CrContentsInfo> list = new List<CrContentsInfo>();

            // The capture-date buffer must stay allocated until after the count call that reads
            // it, so it is freed only in the outer finally.
            IntPtr pCaptureDate = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWCaptureDate)));
            try
            {
                // Convert data
                Lib.CWCaptureDate capture = new Lib.CWCaptureDate();
                capture.year = captureDate.year;
                capture.month = captureDate.month;
                capture.day = captureDate.day;
                capture.hour = captureDate.hour;
                capture.minute = captureDate.minute;
                capture.sec = captureDate.sec;
                capture.msec = captureDate.msec;
                Marshal.StructureToPtr(capture, pCaptureDate, false);

                CrErrorCode retCode;

                UInt32 nums;
                retCode = (CrErrorCode)NativeMethods.GetRemoteTransferContentsInfoListCount(_deviceHandle, slot, type, pCaptureDate, maxNums, out nums);
                if (Error.IsSucceed(retCode))
                {
                    for (UInt32 i = 0; i < nums; ++i)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWContentsInfo)));
                        try
                        {
                            retCode = (CrErrorCode)NativeMethods.GetRemoteTransferContentsInfoList(_deviceHandle, i, pInfo);
                            if (Error.IsSucceed(retCode))
                            {
                                // Convert data
                                Lib.CWContentsInfo info = (Lib.CWContentsInfo)Marshal.PtrToStructure(pInfo, typeof(Lib.CWContentsInfo));

                                // Convert data to instance
                                CrContentsInfo temp = new CrContentsInfo();
                                temp.contentType = (CrContentsInfo_ContentType)info.contentType;
                                temp.contentId = info.contentId;
                                temp.dirNumber = info.dirNumber;
                                temp.fileNumber = info.fileNumber;
                                temp.groupType = (CrContentsInfo_GroupType)info.groupType;
                                temp.groupId = info.groupId;
                                temp.representative = info.representative;

                                temp.creationDatetimeUTC = new CrCaptureDate();
                                temp.creationDatetimeUTC.year = info.creationDatetimeUTC.year;
                                temp.creationDatetimeUTC.month = info.creationDatetimeUTC.month;
                                temp.creationDatetimeUTC.day = info.creationDatetimeUTC.day;
                                temp.creationDatetimeUTC.hour = info.creationDatetimeUTC.hour;
                                temp.creationDatetimeUTC.minute = info.creationDatetimeUTC.minute;
                                temp.creationDatetimeUTC.sec = info.creationDatetimeUTC.sec;
                                temp.creationDatetimeUTC.msec = info.creationDatetimeUTC.msec;

                                temp.modificationDatetimeUTC = new CrCaptureDate();
                                temp.modificationDatetimeUTC.year = info.modificationDatetimeUTC.year;
                                temp.modificationDatetimeUTC.month = info.modificationDatetimeUTC.month;
                                temp.modificationDatetimeUTC.day = info.modificationDatetimeUTC.day;
                                temp.modificationDatetimeUTC.hour = info.modificationDatetimeUTC.hour;
                                temp.modificationDatetimeUTC.minute = info.modificationDatetimeUTC.minute;
                                temp.modificationDatetimeUTC.sec = info.modificationDatetimeUTC.sec;
                                temp.modificationDatetimeUTC.msec = info.modificationDatetimeUTC.msec;

                                temp.creationDatetimeLocaltime = new CrCaptureDate();
                                temp.creationDatetimeLocaltime.year = info.creationDatetimeLocaltime.year;
                                temp.creationDatetimeLocaltime.month = info.creationDatetimeLocaltime.month;
                                temp.creationDatetimeLocaltime.day = info.creationDatetimeLocaltime.day;
                                temp.creationDatetimeLocaltime.hour = info.creationDatetimeLocaltime.hour;
                                temp.creationDatetimeLocaltime.minute = info.creationDatetimeLocaltime.minute;
                                temp.creationDatetimeLocaltime.sec = info.creationDatetimeLocaltime.sec;
                                temp.creationDatetimeLocaltime.msec = info.creationDatetimeLocaltime.msec;

                                temp.modificationDatetimeLocaltime = new CrCaptureDate();
                                temp.modificationDatetimeLocaltime.year = info.modificationDatetimeLocaltime.year;
                                temp.modificationDatetimeLocaltime.month = info.modificationDatetimeLocaltime.month;
                                temp.modificationDatetimeLocaltime.day = info.modificationDatetimeLocaltime.day;
                                temp.modificationDatetimeLocaltime.hour = info.modificationDatetimeLocaltime.hour;
                                temp.modificationDatetimeLocaltime.minute = info.modificationDatetimeLocaltime.minute;
                                temp.modificationDatetimeLocaltime.sec = info.modificationDatetimeLocaltime.sec;
                                temp.modificationDatetimeLocaltime.msec = info.modificationDatetimeLocaltime.msec;

                                temp.rating = (CrContentsInfo_Rating)info.rating;
                                temp.protectionStatus = info.protectionStatus;
                                temp.dummyContent = info.dummyContent;
                                temp.shotMarkNum = info.shotMarkNum;
                                temp.filesNum = info.filesNum;
                                temp.shotMark = info.shotMark;

                                // Each file entry gets its own buffer, freed in the inner finally
                                // whether or not the fetch succeeded.
                                int size = Marshal.SizeOf(typeof(Lib.CWContentsFile));
                                temp.files = new List<CrContentsFile>();
                                // The outer index i and the file index count are both passed, so
                                // this must run before the native contents list is released.
                                for (UInt32 count = 0; count < temp.filesNum; ++count)
                                {
                                    IntPtr pFileInfo = Marshal.AllocHGlobal(size);
                                    try
                                    {
                                        // retCode is overwritten by every file fetch. The failure
                                        // check after this loop therefore sees the last file's
                                        // result, or the info-list result when filesNum is 0.
                                        retCode = (CrErrorCode)NativeMethods.GetRemoteTransferContentsInfoList_files(_deviceHandle, i, count, pFileInfo);
                                        if (Error.IsSucceed(retCode))
                                        {
                                            // Convert data
                                            Lib.CWContentsFile file = (Lib.CWContentsFile)Marshal.PtrToStructure(pFileInfo, typeof(Lib.CWContentsFile));

                                            // Convert data to instance
                                            CrContentsFile temp_file = new CrContentsFile();
                                            temp_file.fileId = file.fileId;
                                            temp_file.filePathLength = file.filePathLength;
                                            // The fixed-size byte buffer is decoded as UTF-8. Any
                                            // bytes after the name are decoded as well, which is
                                            // why the result is truncated on the next line.
                                            temp_file.filePath = Encoding.UTF8.GetString(file.filePath);
                                            int index = temp_file.filePath.IndexOf(".");
                                            // The path is cut to three characters past the first
                                            // '.', which also drops the trailing padding bytes
                                            // decoded from the fixed buffer. For example,
                                            // "C0001.MP4\0\0\0" becomes "C0001.MP4". If the
                                            // decoded text ends before that point, Substring
                                            // throws, the catch below logs it, and that file is
                                            // left out of temp.files.
                                            temp_file.filePath = temp_file.filePath.Substring(0, index + 4);
                                            temp_file.fileFormat = (CrContentsFile_FileFormat)file.fileFormat;
                                            temp_file.fileSize = file.fileSize;
                                            temp_file.umid = file.umid;
                                            temp_file.isImageParamExsist = file.isImageParamExsist;
                                            temp_file.imageParam = new CrContentsFile_ImageParam();
                                            temp_file.imageParam.imagePixWidth = file.imageParam.imagePixWidth;
                                            temp_file.imageParam.imagePixHeight = file.imageParam.imagePixHeight;
                                            temp_file.isVideoParamExsist = file.isVideoParamExsist;
                                            temp_file.videoParam = new CrContentsFile_VideoParam();
                                            temp_file.videoParam.startTimeCode = file.videoParam.startTimeCode;
                                            temp_file.videoParam.endTimeCode = file.videoParam.endTimeCode;
                                            temp_file.videoParam.videoCodec = (CrContentsFile_VideoCodec)file.videoParam.videoCodec;
                                            temp_file.videoParam.proxyStatus = file.videoParam.proxyStatus;
                                            temp_file.videoParam.gopStructure = (CrContentsFile_GopStructure)file.videoParam.gopStructure;
                                            temp_file.videoParam.width = file.videoParam.width;
                                            temp_file.videoParam.height = file.videoParam.height;
                                            temp_file.videoParam.aspectRatio = (CrContentsFile_AspectRatio)file.videoParam.aspectRatio;
                                            temp_file.videoParam.colorFormat = (CrContentsFile_ColorFormat)file.videoParam.colorFormat;
                                            temp_file.videoParam.imageBitDepth = file.videoParam.imageBitDepth;
                                            temp_file.videoParam.framesPerThousandSeconds = file.videoParam.framesPerThousandSeconds;
                                            temp_file.videoParam.scanType = (CrContentsFile_ScanType)file.videoParam.scanType;
                                            temp_file.videoParam.bitrateMbps = file.videoParam.bitrateMbps;
                                            temp_file.videoParam.imageFramesPerThousandSeconds = file.videoParam.imageFramesPerThousandSeconds;
                                            temp_file.videoParam.profileIndication = (CrContentsFile_ProfileIndication)file.videoParam.profileIndication;
                                            temp_file.videoParam.profileLevel = file.videoParam.profileLevel;
                                            temp_file.videoParam.rdd18metaCaptureGammaEquation = (CrContentsFile_Rdd18metaCaptureGammaEquation)file.videoParam.rdd18metaCaptureGammaEquation;
                                            temp_file.videoParam.rdd18metaColorPrimaries = (CrContentsFile_Rdd18metaColorPrimaries)file.videoParam.rdd18metaColorPrimaries;
                                            temp_file.videoParam.rdd18metaCodingEquations = (CrContentsFile_Rdd18metaCodingEquations)file.videoParam.rdd18metaCodingEquations;
                                            temp_file.isAudioParamExsist = file.isAudioParamExsist;
                                            temp_file.audioParam = new CrContentsFile_AudioParam();
                                            temp_file.audioParam.audioCodec = (CrContentsFile_AudioCodec)file.audioParam.audioCodec;
                                            temp_file.audioParam.audioBitDepth = file.audioParam.audioBitDepth;
                                            temp_file.audioParam.samplingRate = file.audioParam.samplingRate;
                                            temp_file.audioParam.numberOfChannels = (CrContentsFile_NumberOfChannels)file.audioParam.numberOfChannels;

                                            // Store value
                                            temp.files.Add(temp_file);
                                        }
                                    }
                                    catch (Exception e)
                                    {
                                        CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                                    }
                                    finally
                                    {
                                        Marshal.FreeHGlobal(pFileInfo);
                                    }
                                }

                                // Store value
                                list.Add(temp);
                            }
                            // Check error
                            if (Error.IsFailed(retCode))
                            {
                                // Clear data
                                list.Clear();
                                break;
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release resource
                    NativeMethods.ReleaseRemoteTransferContentsInfoList(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pCaptureDate);
            }

            return list;
        }

        /** @brief Method to request the camera to send contents.

         @param slot Slot of SD cardt to use.
         @param contentsId Contents ID of the folder to be acquired.
         @param fileId File ID of the file to be acquired.
         @param divisionSize If the file is bigger than this, the file is divided and acquired
		  */
        public CrErrorCode GetRemoteTransferContentsData(CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, UInt32 divisionSize)
        {
            try
            {
                return (CrErrorCode)NativeMethods.GetRemoteTransferContentsData(_deviceHandle, slot, contentsId, fileId, divisionSize);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                // An exception from the native call is mapped to
                // CrNotify_RemoteTransfer_Result_NG, the same code the other remote-transfer
                // wrappers below use.
                return CrErrorCode.CrNotify_RemoteTransfer_Result_NG;
            }
        }

        /** @brief Method to request the camera to send contents as a file.

         @param slot Slot of SD cardt to use.
         @param contentsId Contents ID of the folder to be acquired.
         @param fileId File ID of the file to be acquired.
         @param divisionSize If the file is bigger than this, the file is divided and acquired
         @param path Path of the directory to output the acquired file to
         @param fileName File name of the file to output
		  */
        public CrErrorCode GetRemoteTransferContentsDataFile(CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, UInt32 divisionSize, string path, string fileName)
        {
            CrErrorCode ret;

            try
            {
                IntPtr pPath = Marshal.StringToHGlobalUni(path);
                IntPtr pFileName = Marshal.StringToHGlobalUni(fileName);

                ret = (CrErrorCode)NativeMethods.GetRemoteTransferContentsDataFile(
                    _deviceHandle,
                    slot,
                    contentsId,
                    fileId,
                    divisionSize,
                    pPath,
                    pFileName);

                Marshal.FreeHGlobal(pPath);
                Marshal.FreeHGlobal(pFileName);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                ret = CrErrorCode.CrNotify_RemoteTransfer_Result_NG;
            }

            return ret;
        }

        /** @brief Method to make it possible to control in the getting a procedure of contents file information.

         @param type controll type
		  */
        public CrErrorCode ControlGetRemoteTransferContentsDataFile(CrGetContentsDataControlType type)
        {
            try
            {
                return (CrErrorCode)NativeMethods.ControlGetRemoteTransferContentsDataFile(_deviceHandle, type);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                return CrErrorCode.CrNotify_RemoteTransfer_Result_NG;
            }
        }

        /** @brief Method to request the camera to send compressed contents.

         @param slot Slot of SD cardt to use.
         @param contentsId Contents ID of the folder to be acquired.
         @param fileId File ID of the file to be acquired.
         @param type Reduced image type of the file to be acquired.
		  */
        public CrErrorCode GetRemoteTransferContentsCompressedData(CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, CrGetContentsCompressedDataType type)
        {
            try
            {
                return (CrErrorCode)NativeMethods.GetRemoteTransferContentsCompressedData(_deviceHandle, slot, contentsId, fileId, type);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                return CrErrorCode.CrNotify_RemoteTransfer_Result_NG;
            }
        }

        /** @brief Method to request the camera to send compressed contents as a JPEG file.

         @param slot Slot of SD cardt to use.
         @param contentsId Contents ID of the folder to be acquired.
         @param fileId File ID of the file to be acquired.
         @param type Reduced image type of the file to be acquired.
         @param path Path of the directory to output the acquired file to
         @param fileName File name of the file to output
		  */
        public CrErrorCode GetRemoteTransferContentsCompressedDataFile(CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, CrGetContentsCompressedDataType type, string path, string fileName)
        {
            CrErrorCode ret;

            try
            {
                IntPtr pPath = Marshal.StringToHGlobalUni(path);
                IntPtr pFileName = Marshal.StringToHGlobalUni(fileName);

                ret = (CrErrorCode)NativeMethods.GetRemoteTransferContentsCompressedDataFile(
                    _deviceHandle,
                    slot,
                    contentsId,
                    fileId,
                    type,
                    pPath,
                    pFileName);

                Marshal.FreeHGlobal(pPath);
                Marshal.FreeHGlobal(pFileName);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                ret = CrErrorCode.CrNotify_RemoteTransfer_Result_NG;
            }

            return ret;
        }

        /** @brief Method to request the camera to send control of the playback.

         @param operation Operation setting
		  */
        public CrErrorCode ControlMoviePlayback(CrMoviePlaybackControlType operation, UInt32 seekPosition)
        {
            // The operation is narrowed to a byte, so only values 0 to 255 survive the cast.
            return (CrErrorCode)NativeMethods.ControlMoviePlayback(_deviceHandle, (byte)operation, seekPosition);
        }

        /** @brief Method to request the camera to send status of playback.
		  */
        public CrErrorCode RequestMoviePlaybackStatus()
        {
            return (CrErrorCode)NativeMethods.RequestMoviePlaybackStatus(_deviceHandle);
        }

        /** @brief Method to request the camera to get status of playback.

         @param playbackStatus Playback status
		  */
        public CrErrorCode GetMoviePlaybackStatus(out UInt32 playbackStatus)
        {
            return (CrErrorCode)NativeMethods.GetMoviePlaybackStatus(_deviceHandle, out playbackStatus);
        }

        /** @brief Method to send to the camera the movie playback settings.

		 @param setting Sending data
		  */
        public CrErrorCode SetMoviePlaybackSetting(CrMoviePlaybackSetting setting)
        {
            CrErrorCode retCode = CrErrorCode.CrError_Api;

            // ipAddress is mandatory. Its length counts the terminator, just as in
            // SetMonitoringDeliverySetting.
            if (null == setting.ipAddress || 0 == setting.ipAddress.Length)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            IntPtr pSendData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWMoviePlaybackSetting)));
            try
            {
                // Convert data
                Lib.CWMoviePlaybackSetting playback = new Lib.CWMoviePlaybackSetting();
                playback.slotId = (uint)setting.slotId;
                playback.contentsId = setting.contentsId;
                playback.fileId = setting.fileId;
                playback.downTime = setting.downTime;
                playback.videoPort = setting.videoPort;
                playback.audioPort = setting.audioPort;
                playback.metaPort = setting.metaPort;
                playback.ipAddressLength = (UInt16)(setting.ipAddress.Length + 1);
                playback.ipAddress = setting.ipAddress;

                Marshal.StructureToPtr(playback, pSendData, false);

                retCode = (CrErrorCode)NativeMethods.SetMoviePlaybackSetting(_deviceHandle, pSendData);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pSendData);
            }

            return retCode;
        }

        /** @brief Method to get from the camera the movie playback settings.
		  */
        public CrMoviePlaybackSetting GetMoviePlaybackSetting()
        {
            CrMoviePlaybackSetting ret = new CrMoviePlaybackSetting();
            IntPtr pGetData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWMoviePlaybackSetting)));
            try
            {
                // Only the entry at index 0 is read. Any failure returns null.
                UInt32 Index = 0;

                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetMoviePlaybackSetting(_deviceHandle, Index, pGetData)))
                {
                    // Convert data
                    Lib.CWMoviePlaybackSetting playback = (Lib.CWMoviePlaybackSetting)Marshal.PtrToStructure(pGetData, typeof(Lib.CWMoviePlaybackSetting));

                    // Convert data
                    ret.slotId = (CrSlotNumber)playback.slotId;
                    ret.contentsId = playback.contentsId;
                    ret.fileId = playback.fileId;
                    ret.downTime = playback.downTime;
                    ret.videoPort = playback.videoPort;
                    ret.audioPort = playback.audioPort;
                    ret.metaPort = playback.metaPort;
                    if (0 == playback.ipAddressLength)
                    {
                        ret.ipAddress = "";
                    }
                    else
                    {
                        ret.ipAddress = playback.ipAddress;
                    }
                }
                else
                {
                    ret = null;
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                ret = null;
            }
            finally
            {
                Marshal.FreeHGlobal(pGetData);
            }
            return ret;
        }

        /** @brief Method to control PTZF of the camera.

		 @param controlType the control method of PTZF
		 @param ptzfSetting the control information of PTZF
		  */
        public CrErrorCode ControlPTZF(CrPTZFControlType controlType, CrPTZFSetting ptzfSetting)
        {
            // Only the pan and tilt members are copied. Any other members of the native struct
            // keep their default values.
            IntPtr pPTZF = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWPTZFSetting)));

            Lib.CWPTZFSetting wkPTZF = new Lib.CWPTZFSetting();
            wkPTZF.pan.exists = ptzfSetting.pan.exists;
            wkPTZF.pan.speed = ptzfSetting.pan.speed;
            wkPTZF.pan.position = ptzfSetting.pan.position;
            wkPTZF.tilt.exists = ptzfSetting.tilt.exists;
            wkPTZF.tilt.speed = ptzfSetting.tilt.speed;
            wkPTZF.tilt.position = ptzfSetting.tilt.position;
            Marshal.StructureToPtr(wkPTZF, pPTZF, false);

            int retCode = NativeMethods.ControlPTZF(_deviceHandle, controlType, pPTZF);
            
            Marshal.FreeHGlobal(pPTZF);

            return (CrErrorCode)retCode;
        }

        /** @brief Method to send clear preset.

		 @param presetNum presetNumber to clear
		  */
        public CrErrorCode PresetPTZFClear(ushort presetNum)
        {
            return (CrErrorCode)NativeMethods.PresetPTZFClear(_deviceHandle, presetNum);
        }

        /** @brief Method to send preset setting.

		 @param presetNum presetNumber to set
		 @param settingType The setting methods of the configuration information
		 @param thumbnailSetting settingType thumbnail setting content
         */
        public CrErrorCode PresetPTZFSet(ushort presetNum, CrPresetPTZFSettingType settingType, CrPresetPTZFThumbnail thumbnailSetting)
        {
            return (CrErrorCode)NativeMethods.PresetPTZFSet(_deviceHandle, presetNum, settingType, thumbnailSetting);
        }

        /** @brief Method to send the request of time zone.
         */
        public CrErrorCode RequestTimeZoneSetting()
        {
            return (CrErrorCode)NativeMethods.RequestTimeZoneSetting(_deviceHandle);
        }

        /** @brief Method to receive time zone.
         */
        public CrTimeZoneSetting GetTimeZoneSetting()
        {
            IntPtr pTimeZoneSetting = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWTimeZoneSetting)));
            try
            {
                int retCode = NativeMethods.GetTimeZoneSetting(_deviceHandle, pTimeZoneSetting);
                
                // A failed call returns null, and the finally still frees the buffer on that early
                // return.
                if (Error.IsFailed((CrErrorCode)retCode)) return null;

                Lib.CWTimeZoneSetting timeZoneSetting = (Lib.CWTimeZoneSetting)Marshal.PtrToStructure(pTimeZoneSetting, typeof(Lib.CWTimeZoneSetting));

                CrTimeZoneSetting result = new CrTimeZoneSetting();
                result.dateTimeExists = (CrTimeZoneSettingExists)timeZoneSetting.dateTimeSetting.exists;
                result.dateTime = timeZoneSetting.dateTimeSetting.dateTime;

                result.areaExists = (CrTimeZoneSettingExists)timeZoneSetting.areaSetting.exists;
                result.area = timeZoneSetting.areaSetting.area;

                result.daylightExists = (CrTimeZoneSettingExists)timeZoneSetting.daylightSetting.exists;
                result.daylight = (CrDaylightSavings)timeZoneSetting.daylightSetting.daylight;

                return result;
            }
            finally
            {
                Marshal.FreeHGlobal(pTimeZoneSetting);
            }
        }

        /** @brief Method to request time zone setting.
         */
        public CrErrorCode SetTimeZoneSetting(CrTimeZoneSetting setting)
        {
            Lib.CWTimeZoneSetting timeZoneSetting = new Lib.CWTimeZoneSetting();
            timeZoneSetting.dateTimeSetting.exists = (byte)setting.dateTimeExists;
            timeZoneSetting.dateTimeSetting.dateTime = setting.dateTime;

            timeZoneSetting.areaSetting.exists = (byte)setting.areaExists;
            timeZoneSetting.areaSetting.area = setting.area;

            timeZoneSetting.daylightSetting.exists = (byte)setting.daylightExists;
            timeZoneSetting.daylightSetting.daylight = (byte)setting.daylight;
            
            IntPtr pTimeZoneSetting = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWTimeZoneSetting)));
            try
            {
                Marshal.StructureToPtr(timeZoneSetting, pTimeZoneSetting, false);
                
                return (CrErrorCode)NativeMethods.SetTimeZoneSetting(_deviceHandle, pTimeZoneSetting);
            }
            finally
            {
                Marshal.FreeHGlobal(pTimeZoneSetting);
            }
        }

        /** @brief Method to delete contents file that is able to get by a camera.

         @param slotNumber Slot target for deletion
         @param contentsId deletion target content ID
		  */
        public CrErrorCode DeleteRemoteTransferContentsFile(CrSlotNumber slotNumber, UInt32 contentsId)
        {
            return (CrErrorCode)NativeMethods.DeleteRemoteTransferContentsFile(_deviceHandle, slotNumber, contentsId);
        }

        /** @brief Method to send a scene file to a camera.

         @param fileName File path name of the file to send.
         @param sceneFileIndex Scent index.
		  */
        public CrErrorCode UploadSceneFile(string fileName, CrSceneFileIndex sceneFileIndex)
        {
            // The scene index must lie between CrScene_1 and CrScene_16 in enum order; anything
            // outside is rejected before any string is marshalled.
            if (sceneFileIndex < CrSceneFileIndex.CrScene_1 || CrSceneFileIndex.CrScene_16 < sceneFileIndex)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (string.IsNullOrEmpty(fileName))
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            IntPtr pFileName = Marshal.StringToHGlobalUni(fileName);

            int retCode = NativeMethods.UploadSceneFile(_deviceHandle, pFileName, sceneFileIndex);

            Marshal.FreeHGlobal(pFileName);

            return (CrErrorCode)retCode;
        }

        /** @brief Method to get scene from a camera.

         @param filePath file save destination path
         @param fileName file name
         @param sceneFileIndex Scent index.
		  */
        public CrErrorCode DownloadSceneFile(string filePath, string fileName, CrSceneFileIndex sceneFileIndex)
        {
            if (sceneFileIndex < CrSceneFileIndex.CrScene_1 || CrSceneFileIndex.CrScene_16 < sceneFileIndex)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            if (string.IsNullOrEmpty(fileName))
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            // filePath is not checked here; only fileName must be non-empty.
            IntPtr pFilePath = Marshal.StringToHGlobalUni(filePath);
            IntPtr pFileName = Marshal.StringToHGlobalUni(fileName);

            int retCode = NativeMethods.DownloadSceneFile(_deviceHandle, pFilePath, pFileName, sceneFileIndex);

            Marshal.FreeHGlobal(pFilePath);
            Marshal.FreeHGlobal(pFileName);

            return (CrErrorCode)retCode;
        }

        /** @brief Method to execute elicitation.

         @param eframingInfo Elicitation information.
		  */
        public CrErrorCode ExecuteEframing(CrEframingInfo eframingInfo)
        {
            // At most four areas are sent, matching the four-element array marshalled into
            // CWEframingInfo. Any further dictionary entries are ignored, in dictionary
            // enumeration order. Unused slots keep zero values.
            Dictionary<uint, CrEframingRectangle> inputs = eframingInfo.GetInputInfos();
            CrErrorCode retCode = CrErrorCode.CrError_None;
            
            Lib.CWEframingInfo wkSend = new Lib.CWEframingInfo();
            wkSend.horizontal_denominator = eframingInfo.horizontal_denominator;
            wkSend.vertical_denominator = eframingInfo.vertical_denominator;
            wkSend.eframingType = (byte)eframingInfo.eframingType;
            wkSend.area = new Lib.CWEframingAreaInfo[4];
            
            int index = 0;
            foreach (KeyValuePair<uint, CrEframingRectangle> input in inputs)
            {
                if (index >= 4)
                {
                    break;
                }

                // The dictionary key becomes the area number and is narrowed to 16 bits. For
                // example, a key of 65537 is sent as 1.
                wkSend.area[index].areaNo = (UInt16)input.Key;
                wkSend.area[index].input.x = input.Value.x;
                wkSend.area[index].input.y = input.Value.y;
                wkSend.area[index].input.width = input.Value.width;
                wkSend.area[index].input.height = input.Value.height;
                index++;
            }
            IntPtr sendBuff = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWEframingInfo)));
            try
            {
                Marshal.StructureToPtr(wkSend, sendBuff, false);
                retCode = (CrErrorCode)NativeMethods.ExecuteEframing(_deviceHandle, sendBuff);
            }
            finally
            {
                wkSend.area = null;
                Marshal.FreeHGlobal(sendBuff);
            }

            return retCode;
        }

        /** @brief Method to update elicitation.

         @param area Update target elicitation area number.
         @param group Group number of a multi area.
         @param x X coordinate(horizontal upper left).
         @param y Y coordinate(vertical upper left).
         @param width Elicitation area width.
         @param height Elicitation area height.
		  */
        public CrErrorCode UpdateEframingArea(CrEframingAreaNumber area, CrEframingAreaGroup group, Int16 x, Int16 y, Int16 width, Int16 height)
        {
            return (CrErrorCode)NativeMethods.UpdateEframingArea(_deviceHandle, area, group, x, y, width, height);
        }

        /** @brief Method to request information of a stream setting to a camera.
		  */
        public CrErrorCode RequestStreamSettingList()
        {
            return (CrErrorCode)NativeMethods.RequestStreamSettingList(_deviceHandle);
        }

        /** @brief Method to get stream setting list.
		  */
        public List<CrVideoStreamSetting> GetStreamSettingList()
        {
            List<CrVideoStreamSetting> list = new List<CrVideoStreamSetting>();

            try
            {
                UInt32 numOfList = 0;
                if (Error.IsSucceed((CrErrorCode)NativeMethods.GetStreamSettingListCount(_deviceHandle, out numOfList)))
                {
                    int size = Marshal.SizeOf(typeof(Lib.CWVideoStreamSetting));
                    for (uint i = 0; i < numOfList; i++)
                    {
                        IntPtr pInfo = Marshal.AllocHGlobal(size);
                        try
                        {
                            if (Error.IsSucceed((CrErrorCode)NativeMethods.GetStreamSettingList(_deviceHandle, i, pInfo))
                                && 0 < numOfList)
                            {
                                // Convert data
                                Lib.CWVideoStreamSetting info = (Lib.CWVideoStreamSetting)Marshal.PtrToStructure(pInfo, typeof(Lib.CWVideoStreamSetting));

                                // Convert data to instance
                                CrVideoStreamSetting listInfo = new CrVideoStreamSetting();
                                listInfo.protocol = (CrVideoStreamSettingProtocol)info.protocol;
                                listInfo.protocolPermission = info.protocolPermission;
                                listInfo.urlLength = info.urlLength;
                                // Each of these flags is true only when the native byte is exactly
                                // 1.
                                listInfo.portExists = (1 == info.portExists);
                                listInfo.port = info.port;
                                listInfo.keyLength = info.keyLength;
                                listInfo.keyExists = (1 == info.keyExists);
                                listInfo.latencyExists = (1 == info.latencyExists);
                                listInfo.latency = info.latency;
                                listInfo.ttlExists = (1 == info.ttlExists);
                                listInfo.ttl = info.ttl;
                                listInfo.cipherExists = (1 == info.cipherExists);
                                listInfo.cipherType = (CrStreamCipherType)info.cipherType;
                                listInfo.cipherKeyLength = info.cipherKeyLength;
                                listInfo.modeExists = (1 == info.modeExists);
                                listInfo.mode = (CrStreamModeSetting)info.mode;
                                if (0 == listInfo.urlLength)
                                {
                                    listInfo.url = "";
                                }
                                else
                                {
                                    listInfo.url = info.url;
                                }
                                if (0 == listInfo.keyLength)
                                {
                                    listInfo.key = "";
                                }
                                else
                                {
                                    listInfo.key = info.key;
                                }
                                if (0 == listInfo.cipherKeyLength)
                                {
                                    listInfo.cipherKey = "";
                                }
                                else
                                {
                                    listInfo.cipherKey = info.cipherKey;
                                }
                                // Store value
                                list.Add(listInfo);
                            }
                        }
                        catch (Exception e)
                        {
                            CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
                        }
                        finally
                        {
                            Marshal.FreeHGlobal(pInfo);
                        }
                    }

                    // Release device prop resource
                    NativeMethods.ReleaseStreamSettingList(_deviceHandle);
                }
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }

            return list;
        }

        /** @brief Method to set the stream setting.

         @param streamNum Stream number.
         @param setting Stream setting.
		  */
        public CrErrorCode SetStreamSettingList(Byte streamNum, CrVideoStreamSetting setting)
        {
            CrErrorCode retCode = CrErrorCode.CrError_Api;
            IntPtr pSendData = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(Lib.CWVideoStreamSetting)));
            try
            {
                // Convert to other structure
                Lib.CWVideoStreamSetting send = new Lib.CWVideoStreamSetting();
                // Conenct structure members to managemaed structure
                send.protocol = (byte)setting.protocol;
                send.protocolPermission = setting.protocolPermission;
                // The url, key and cipherKey lengths are passed through from the caller as given,
                // so they must already match the strings. They are overridden to 0 only when the
                // matching string is null or empty.
                send.urlLength = setting.urlLength;
                // Convert.ToByte turns true into 1 and false into 0, the same values
                // GetStreamSettingList maps back to bool.
                send.portExists = System.Convert.ToByte(setting.portExists);
                send.port = setting.port;
                send.keyLength = setting.keyLength;
                send.keyExists = System.Convert.ToByte(setting.keyExists);
                send.latencyExists = System.Convert.ToByte(setting.latencyExists);
                send.latency = setting.latency;
                send.ttlExists = System.Convert.ToByte(setting.ttlExists);
                send.ttl = setting.ttl;
                send.cipherExists = System.Convert.ToByte(setting.cipherExists);
                send.cipherType = (byte)setting.cipherType;
                send.cipherKeyLength = setting.cipherKeyLength;
                send.modeExists = System.Convert.ToByte(setting.modeExists);
                send.mode = (byte)setting.mode;
                if (null != setting.url && 0 != setting.url.Length)
                {
                    send.url = setting.url;
                }
                else
                {
                    send.urlLength = 0;
                    send.url = "";
                }
                if (null != setting.key && 0 != setting.key.Length)
                {
                    send.key = setting.key;
                }
                else
                {
                    send.keyLength = 0;
                    send.key = "";
                }
                if (null != setting.cipherKey && 0 != setting.cipherKey.Length)
                {
                    send.cipherKey = setting.cipherKey;
                }
                else
                {
                    send.cipherKeyLength = 0;
                    send.cipherKey = "";
                }

                Marshal.StructureToPtr(send, pSendData, false);

                retCode = (CrErrorCode)NativeMethods.SetStreamSettingList(_deviceHandle, streamNum, pSendData);
            }
            catch (Exception e)
            {
                CrLogger.Logoutput(CrLogger.CrLogLevel.Error, e.Message);
            }
            finally
            {
                Marshal.FreeHGlobal(pSendData);
            }

            return retCode;
        }

        /** @brief Method to send a custome gridline file to a camera.

         @param gridLineType The grid line type.
         @param filePath Custom gridline file path (.png).
         @param displayName Custom gridline display name.
		  */
        public CrErrorCode UploadCustomGridLineFile(CrGridLineType gridLineType, string filePath, string displayName = "")
        {
            if (0 == filePath.Length)
            {
                return CrErrorCode.CrError_Generic_InvalidParameter;
            }

            IntPtr pFileName = Marshal.StringToHGlobalUni(filePath);
            IntPtr pDisplayName = IntPtr.Zero;
            // An empty displayName is sent as a null pointer, not as a pointer to an empty string.
            // filePath must be non-null because its Length is read without a check.
            if (0 < displayName.Length)
            {
                pDisplayName = Marshal.StringToHGlobalUni(displayName);
            }

            int retCode = NativeMethods.UploadCustomGridLineFile(_deviceHandle, gridLineType, pFileName, pDisplayName);

            Marshal.FreeHGlobal(pFileName);
            // pDisplayName is freed only when it was allocated above.
            if (pDisplayName != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(pDisplayName);
            }

            return (CrErrorCode)retCode;
        }

        // ---------------
        // Private callback class implementation
        // ---------------

        /** @brief Callback proc method that will be returned when the camera is connected.
		 */
        private void OnConnected(DeviceConnectionVersion version)
        {
            // _connected is set only by this callback and cleared only by OnDisconnected. A
            // successful return from Connect does not set it, so IsConnected reports the native
            // connection events, not the result of the call.
            _connected = true;

			if (null != _callbackClass)
			{
				_callbackClass.OnConnected(version);
			}
		}

		/** @brief Callback proc method that will be returned when the camera is disconnected.
		 */
		private void OnDisconnected(uint error)
		{
            // Cleared here so IsConnected turns false as soon as the native side reports the
            // disconnect.
            _connected = false;

			if (null != _callbackClass)
			{
				_callbackClass.OnDisconnected(error);
			}
		}

		/** @brief Callback proc method that will be returned when the property value is changing in the camera. */
		private void OnPropertyChanged()
        {
			if (null != _callbackClass)
			{
				// Upper API user will refresh list
				_callbackClass.OnPropertyChanged();
			}
		}

        /** @brief Callback proc method that will be returned when the property value is changing in the camera. */
        private void OnPropertyChangedCodes(UInt32 num, IntPtr codes)
        {
            if (null != _callbackClass)
            {
                // Upper API user will refresh list
                _callbackClass.OnPropertyChangedCodes(num, codes);
            }
        }

        /** @brief Callback proc method that will be returned when the property value is changing in the camera. */
        private void OnLvPropertyChanged()
        {
			if (null != _callbackClass)
			{
				// Upper API user will refresh list
				_callbackClass.OnLvPropertyChanged();
			}
		}

        /** @brief Callback proc method that will be returned when the property value is changing in the camera. */
        private void OnLvPropertyChangedCodes(UInt32 num, IntPtr codes)
        {
            if (null != _callbackClass)
            {
                // Upper API user will refresh list
                _callbackClass.OnLvPropertyChangedCodes(num, codes);
            }
        }

        /** @brief Callback proc method that will be returned when captured-still-image has made download process in the camera.
		 
		 @param filename downloaded file name with path.
         @param type fileformat type JPEG-RAW mixed requires Bit field process. 
		 */
        private void OnCompleteDownload(IntPtr filename, uint type)
        {
			if (null != _callbackClass)
			{
				_callbackClass.OnCompleteDownload(filename, type);
			}
		}

        /** @brief Callback proc method that will be returned when captured-still-image has made download process in the camera.
		 @param notify image file process status
		 @param handle the contents handle
		 @param filename downloaded file name with path.
		 */
        private void OnNotifyContentsTransfer(UInt32 notify, uint handle, IntPtr filename)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnNotifyContentsTransfer(notify, handle, filename);
            }
        }

        /** @brief Callback proc method that will be returned when capturing-still-image has some warning.
         
		 @param warning The warning ID that be detected during SDK operations.
         */
        private void OnWarning(uint warning)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnWarning(warning);
            }
        }

        /** @brief Callback proc method that will be returned when capturing-still-image has some warning.
         
         @param error The warning ID that be detected during SDK operations.
		 */
        private void OnError(uint error)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnError(error);
            }
        }

        /** @brief Callback proc method that will be returned when capturing-still-image has some warning.
         
         @param warning warning ID
		 @param param1 warning extended parameters
		 @param param2 warning extended parameters
		 @param param3 warning extended parameters
		 */
        private void OnWarningExt(uint warning, int param1, int param2, int param3)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnWarningExt(warning, param1, param2, param3);
            }
        }

        /** @brief FTP transfer result
        
        @param notify transfer result
        @param success success number
        @param fail fail number
        */
        private void OnNotifyFTPTransferResult(UInt32 notify, UInt32 success, UInt32 fail)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnNotifyFTPTransferResult(notify, success, fail);
            }
        }

        /** @brief Ereceipt of data result (normal file)

        @param notify Receipt result
        @param per Process progress(%)
        @param filename file path
        */
        public void OnNotifyRemoteTransferResult_file(UInt32 notify, UInt32 per, IntPtr filename)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnNotifyRemoteTransferResult_file(notify, per, filename);
            }
        }

        /** @brief Ereceipt of data result (specified size or smaller)
        
        @param notify Receipt result
        @param per Process progress(%)
        @param data file data（If file full size or specified size or smaller）
        @param size file size
        */
        public void OnNotifyRemoteTransferResult_data(UInt32 notify, UInt32 per, IntPtr data, UInt64 size)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnNotifyRemoteTransferResult_data(notify, per, data, size);
            }
        }

        /** @brief Notification of a change in the contents list
        
        @param notify List change notification
        @param slotNumber Slot Number where change occurred
        @param addSize Size at change addition
        */
        public void OnNotifyRemoteTransferContentsListChanged(UInt32 notify, UInt32 slotNumber, UInt32 addSize)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnNotifyRemoteTransferContentsListChanged(notify, slotNumber, addSize);
            }
        }

        /** @brief Called when Firmware updater connection is notified.

        @param notify Notification content
        @param param Execution result, additional Server informatin update Progress info
        */
        private void OnNotifyRemoteFirmwareUpdateResult(UInt32 notify, IntPtr param)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnNotifyRemoteFirmwareUpdateResult(notify, param);
            }
        }

        /** @brief Called when reception arrives at the time code of playback movie at the time of movie playback.

        @param timeCode time code
        */
        private void OnReceivePlaybackTimeCode(UInt32 timeCode)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnReceivePlaybackTimeCode(timeCode);
            }
        }

        /** @brief Called when playback movie data transmit from the camera.

        @param mediaType Media Type int camera
        @param dataSize Data size
        @param data audio or video
        @param pts presentation time
        @param dts decoding time
        @param param1 width or audio data size
        @param param2 hight or 0
        */
        private void OnReceivePlaybackData(byte mediaType, Int32 dataSize, IntPtr data, Int64 pts, Int64 dts, Int32 param1, Int32 param2)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnReceivePlaybackData(mediaType, dataSize, data, pts, dts, param1, param2);
            }
        }

        /** @brief Called when operations of delivery image changes.

        @param type type it is "Start du to camera operation", "Start du to Set command", "Stop du to camera operation", "Stop du to Control command", "Stop du to another function"
        @param frameNo frame number
        */
        private void OnNotifyMonitorUpdated(UInt32 type, UInt32 frameNo)
        {
            if (null != _callbackClass)
            {
                _callbackClass.OnNotifyMonitorUpdated(type, frameNo);
            }
        }

        // ---------------
        // Others
        // ---------------
        private class CrLogger
        {
            /** Log Level */
            public enum CrLogLevel : uint
            {
                Comment = 0,
                Debug = 1,
                Warning = 2,
                Error = 3,
                Max = 4,
            }

            /* Static method to log output.
			 * @level : Log output level
			 * @message : Log message you want to output. 
			 * */
            public static void Logoutput(CrLogLevel level, string message)
            {
            }
        }

        // ---------------
        // NativeMethods - C/C++ api
        // ---------------
        /** @brief Native methods with Camera_Remote_SDK.dll on Windows and CrAdapter.framework */
        private static class NativeMethods
        {
            /// <summary>
            /// Every entry point below is resolved from this one library the first time it is
            /// called. EntryPoint names the native export and can differ from the C# method name.
            /// </summary>
            private const string DLLPath = "Cr_Core.dll";

            /// <summary>
            /// The delegate arguments are marshalled as native function pointers. They stay
            /// callable only while the delegate fields in CameraDevice keep them alive.
            /// </summary>
            [DllImport(DLLPath, EntryPoint = "CWConnect")]
            internal static extern int Connect(
                UInt32 nameSize,
                UInt32 modelSize,
                UInt32 idSize,
                UInt32 idType,
                UInt32 connectionStatus,
                UInt32 sshSupport,
                Int16 usbPid,
                IntPtr name,
                IntPtr model,
                IntPtr connectionTypeName,
                IntPtr adaptorName,
                IntPtr guid,
                IntPtr pairingNecessity,
                IntPtr pId,
                CrSdkControlMode openMode,
                CrReconnectingSet reconnecting,
                IntPtr userId,
                IntPtr userPassword,
                IntPtr fingerprint,
                UInt32 fingerprintSize,
                Lib.OnConnected cb1,
                Lib.OnDisconnected cb2,
                Lib.OnPropertyChanged cb3,
                Lib.OnPropertyChangedCodes cb4,
                Lib.OnLvPropertyChanged cb5,
                Lib.OnLvPropertyChangedCodes cb6,
                Lib.OnCompleteDownload cb7,
                Lib.OnNotifyContentsTransfer cb8,
                Lib.OnWarning cb9,
                Lib.OnError cb10,
                Lib.OnWarningExt cb11,
                Lib.OnNotifyFTPTransferResult cb12,
                Lib.OnNotifyRemoteTransferResult_file cb13,
                Lib.OnNotifyRemoteTransferResult_data cb14,
                Lib.OnNotifyRemoteTransferContentsListChanged cb15,
                Lib.OnNotifyRemoteFirmwareUpdateResult cb16,
                Lib.OnReceivePlaybackTimeCode cb17,
                Lib.OnReceivePlaybackData cb18,
                Lib.OnNotifyMonitorUpdated cb19,
                out IntPtr deviceHandle);

			[DllImport(DLLPath, EntryPoint = "Disconnect")]
			internal static extern int Disconnect( IntPtr deviceHandle );

			[DllImport(DLLPath, EntryPoint = "ReleaseDevice")]
			internal static extern int ReleaseDevice(IntPtr deviceHandle);

			[DllImport(DLLPath, EntryPoint = "CWGetDevicePropertyCount")]
			internal static extern int GetDevicePropertyCount(IntPtr deviceHandle, out UInt32 numOfProperties);

			[DllImport(DLLPath, EntryPoint = "CWGetDeviceProperty")]
			internal static extern int GetDeviceProperty(IntPtr deviceHandle, UInt32 index, IntPtr property);

			[DllImport(DLLPath, EntryPoint = "CWReleaseDeviceProperty")]
			internal static extern int ReleaseDeviceProperty(IntPtr deviceHandle);

            /// <summary>
            /// codes and properties are marshalled as C arrays; numOfProperties reports how many
            /// property slots were filled.
            /// </summary>
            [DllImport(DLLPath, EntryPoint = "CWGetSelectDeviceProperty")]
            internal static extern int GetSelectDeviceProperty(IntPtr deviceHandle, UInt32 num, UInt32[] codes, IntPtr[] properties, out int numOfProperties);

			[DllImport(DLLPath, EntryPoint = "CWSetDeviceProperty")]
			internal static extern int SetDeviceProperty(IntPtr deviceHandle, IntPtr pProperty);

			[DllImport(DLLPath, EntryPoint = "SendCommand")]
			internal static extern int SendCommand( IntPtr deviceHandle, UInt32 commandId, UInt16 commandParam );

			[DllImport(DLLPath, EntryPoint = "CWGetLiveViewImage")]
			internal static extern int GetLiveViewImage( IntPtr deviceHandle, UInt32 bufferSize, out UInt32 frameNo, out UInt32 imageSize, out UInt32 timeCode, [MarshalAs(UnmanagedType.SafeArray)]ref Byte[] imageData);

			[DllImport(DLLPath, EntryPoint = "CWGetLiveViewImageInfo")]
			internal static extern int GetLiveViewImageInfo( IntPtr deviceHandle, IntPtr info );

            [DllImport(DLLPath, EntryPoint = "CWGetLiveViewPropertyCount")]
            internal static extern int GetLiveViewPropertyCount(IntPtr deviceHandle, out UInt32 numOfProperties);

            [DllImport(DLLPath, EntryPoint = "CWGetLiveViewProperty")]
            internal static extern int GetLiveViewProperty(IntPtr deviceHandle, UInt32 index, IntPtr property);

            [DllImport(DLLPath, EntryPoint = "CWReleaseLiveViewProperty")]
            internal static extern int ReleaseLiveViewProperty(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetSelectLiveViewProperty")]
            internal static extern int GetSelectLiveViewProperty(IntPtr deviceHandle, UInt32 num, UInt32[] code, IntPtr[] property, out int numOfProperties);

			[DllImport(DLLPath, EntryPoint = "CWGetDateFolderCount")]
			internal static extern int GetDateFolderCount(IntPtr deviceHandle, out UInt32 numOfFolders);

			[DllImport(DLLPath, EntryPoint = "CWGetDateFolderInfo")]
			internal static extern int GetDateFolderInfo(IntPtr deviceHandle, UInt32 index, IntPtr folders);

			[DllImport(DLLPath, EntryPoint = "CWGetContentsHandleCount")]
			internal static extern int GetContentsHandleCount(IntPtr deviceHandle, UInt32 folderHandle, out int numOfContents);

			[DllImport(DLLPath, EntryPoint = "CWGetContentsHandleList")]
			internal static extern int GetContentsHandleList(IntPtr deviceHandle, UInt32 folderHandle, UInt32[] contentsHandleList);

			[DllImport(DLLPath, EntryPoint = "CWGetContentsDetailInfo")]
			internal static extern int GetContentsDetailInfo(IntPtr deviceHandle, UInt32 contentsHandle, IntPtr contentsInfo);

			[DllImport(DLLPath, EntryPoint = "CWReleaseDateFolderList")]
			internal static extern int ReleaseDateFolderList(IntPtr deviceHandle);

			[DllImport(DLLPath, EntryPoint = "CWReleaseContentsHandleList")]
			internal static extern int ReleaseContentsHandleList(IntPtr deviceHandle);

			[DllImport(DLLPath, EntryPoint = "CWPullContentsFile")]
			internal static extern int PullContentsFile(IntPtr deviceHandle, UInt32 contentsHandle, CrPropertyStillImageTransSize imgSize, IntPtr path, IntPtr filename);

			[DllImport(DLLPath, EntryPoint = "CWGetContentsThumbnailImage")]
			internal static extern int GetContentsThumbnailImage(IntPtr deviceHandle, UInt32 contentsHandle, UInt32 bufferSize, out UInt32 imageSize, [MarshalAs(UnmanagedType.SafeArray)]ref Byte[] imageData, out CrFileType fileType);

			[DllImport(DLLPath, EntryPoint = "DownloadSettingFile")]
			internal static extern int DownloadSettingFile(IntPtr deviceHandle, CrDownloadSettingFileType type, IntPtr filePath, IntPtr fileName, IntPtr password);

            [DllImport(DLLPath, EntryPoint = "UploadSettingFile")]
            internal static extern int UploadSettingFile(IntPtr deviceHandle, CrUploadSettingFileType type, IntPtr fileName, IntPtr password);

            [DllImport(DLLPath, EntryPoint = "RequestDisplayStringList")]
            internal static extern int RequestDisplayStringList(IntPtr deviceHandle, CrDisplayStringType type);

            [DllImport(DLLPath, EntryPoint = "CWGetDisplayStringTypeCount")]
            internal static extern int GetDisplayStringTypeCount(IntPtr deviceHandle, out UInt32 numOfTypes);

            [DllImport(DLLPath, EntryPoint = "CWGetDisplayStringTypesInfo")]
            internal static extern int GetDisplayStringTypesInfo(IntPtr deviceHandle, UInt32 index, out CrDisplayStringType type);

            [DllImport(DLLPath, EntryPoint = "CWReleaseDisplayStringType")]
            internal static extern int ReleaseDisplayStringTypes(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetDisplayStringListCount")]
            internal static extern int GetDisplayStringListCount(IntPtr deviceHandle, CrDisplayStringType type, out UInt32 numOfList);

            [DllImport(DLLPath, EntryPoint = "CWGetDisplayStringListInfo")]
            internal static extern int GetDisplayStringListInfo(IntPtr deviceHandle, UInt32 index, IntPtr listInfo);

            [DllImport(DLLPath, EntryPoint = "CWReleaseDisplayStringList")]
            internal static extern int ReleaseDisplayStringList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetMediaProfileCount")]
            internal static extern int GetMediaProfileCount(IntPtr deviceHandle, CrMediaProfile slot, out UInt32 numOfContents);

            [DllImport(DLLPath, EntryPoint = "CWGetMediaProfileInfo")]
            internal static extern int GetMediaProfileInfo(IntPtr deviceHandle, UInt32 index, IntPtr profileInfo);

            [DllImport(DLLPath, EntryPoint = "CWReleaseMediaProfile")]
            internal static extern int ReleaseMediaProfile(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "RequestLensInformation")]
            internal static extern int RequestLensInformation(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetLensInfoCount")]
            internal static extern int GetLensInfoCount(IntPtr deviceHandle, out UInt32 numOfList);

            [DllImport(DLLPath, EntryPoint = "CWGetLensInformation")]
            internal static extern int GetLensInformation(IntPtr deviceHandle, UInt32 index, IntPtr listInfo);

            [DllImport(DLLPath, EntryPoint = "CWReleaseLensInformation")]
            internal static extern int ReleaseLensInformation(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "GetDeviceSetting")]
			internal static extern int GetDeviceSetting(IntPtr deviceHandle, UInt32 key, out UInt32 value);

			[DllImport(DLLPath, EntryPoint = "SetDeviceSetting")]
			internal static extern int SetDeviceSetting( IntPtr deviceHandle, UInt32 key, UInt32 value );

			/// <summary>
			/// CharSet.Unicode marshals path and prefix as UTF-16 directly, unlike the wrappers
			/// above that build the IntPtr buffers themselves.
			/// </summary>
			[DllImport(DLLPath, EntryPoint = "SetSaveInfo", CharSet = CharSet.Unicode)]
			internal static extern int SetSaveInfo( IntPtr deviceHandle, string path, string prefix, int no );

            [DllImport(DLLPath, EntryPoint = "ImportLUTFile")]
            internal static extern int ImportLUTFile(IntPtr deviceHandle, IntPtr filePath, CrBaseLookNumber number);

            [DllImport(DLLPath, EntryPoint = "RequestFTPServerSettingList")]
            internal static extern int RequestFTPServerSettingList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetFTPServerSettingCount")]
            internal static extern int GetFTPServerSettingCount(IntPtr deviceHandle, out UInt32 numOfList);

            [DllImport(DLLPath, EntryPoint = "CWGetFTPServerSetting")]
            internal static extern int GetFTPServerSetting(IntPtr deviceHandle, UInt32 index, IntPtr listInfo);

            [DllImport(DLLPath, EntryPoint = "CWReleaseFTPServerSettingList")]
            internal static extern int ReleaseFTPServerSettingList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWSetFTPServerSetting")]
            internal static extern int SetFTPServerSetting(IntPtr deviceHandle, IntPtr pSetting);

            [DllImport(DLLPath, EntryPoint = "CWGetCRSDKOperationResultsCount")]
            internal static extern int GetCRSDKOperationResultCount(IntPtr deviceHandle, out UInt32 numOfInfo);

            [DllImport(DLLPath, EntryPoint = "CWGetCRSDKOperationResults")]
            internal static extern int GetCRSDKOperationResult(IntPtr deviceHandle, UInt32 index, IntPtr info);

            [DllImport(DLLPath, EntryPoint = "CWReleaseCRSDKOperationResults")]
            internal static extern int ReleaseCRSDKOperationResult(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "RequestFTPJobList")]
            internal static extern int RequestFTPJobList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetFTPJobInfoCount")]
            internal static extern int GetFTPJobInfoCount(IntPtr deviceHandle, out UInt32 numOfList);

            [DllImport(DLLPath, EntryPoint = "CWGetFTPJobInfo")]
            internal static extern int GetFTPJobInfo(IntPtr deviceHandle, UInt32 index, IntPtr listInfo);

            [DllImport(DLLPath, EntryPoint = "CWReleaseFTPJobList")]
            internal static extern int ReleaseFTPJobList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWAddFTPJobList")]
            internal static extern int AddFTPJobList(IntPtr deviceHandle, IntPtr pList, UInt32 numOfList);

            /// <summary>
            /// pList is an array of pointers, each pointing to one 32-bit job id.
            /// </summary>
            [DllImport(DLLPath, EntryPoint = "ControlFTPJobList")]
            internal static extern int ControlFTPJobList(IntPtr deviceHandle, UInt32 control, IntPtr[] pList, UInt32 numOfList, CrFTPJobDeleteType deleteType);

            [DllImport(DLLPath, EntryPoint = "CWSetMonitoringDeliverySetting")]
            internal static extern int SetMonitoringDeliverySetting(IntPtr deviceHandle, IntPtr pSetting);

            [DllImport(DLLPath, EntryPoint = "CWGetMonitoringDeliverySetting")]
            internal static extern int GetMonitoringDeliverySetting(IntPtr deviceHandle, UInt32 index, IntPtr listInfo);

            [DllImport(DLLPath, EntryPoint = "ControlMonitoring")]
            internal static extern int ControlMonitoring(IntPtr deviceHandle, byte operation);

            [DllImport(DLLPath, EntryPoint = "RequestZoomAndFocusPreset")]
            internal static extern int RequestZoomAndFocusPreset(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetZoomAndFocusPresetCount")]
            internal static extern int GetZoomAndFocusPresetCount(IntPtr deviceHandle, out UInt32 numOfInfo);

            [DllImport(DLLPath, EntryPoint = "CWGetZoomAndFocusPreset")]
            internal static extern int GetZoomAndFocusPreset(IntPtr deviceHandle, UInt32 index, IntPtr info);

            [DllImport(DLLPath, EntryPoint = "CWReleaseZoomAndFocusPreset")]
            internal static extern int ReleaseZoomAndFocusPreset(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "RequestFTPTransferResult")]
            internal static extern int RequestFTPTransferResult(IntPtr deviceHandle, CrSlotNumber slotNumber);

            [DllImport(DLLPath, EntryPoint = "CWGetOSDImage")]
            internal static extern int GetOSDImage(IntPtr deviceHandle, UInt32 bufferSize, out UInt32 frameNo, out UInt32 imageSize, IntPtr metaInfo, [MarshalAs(UnmanagedType.SafeArray)]ref Byte[] imageData);

            [DllImport(DLLPath, EntryPoint = "CWGetRemoteTransferCapturedDateListCount")]
            internal static extern int GetRemoteTransferCapturedDateListCount(IntPtr deviceHandle, CrSlotNumber slot, out UInt32 nums);

            [DllImport(DLLPath, EntryPoint = "CWGetRemoteTransferCapturedDateList")]
            internal static extern int GetRemoteTransferCapturedDateList(IntPtr deviceHandle, UInt32 index, IntPtr info);

            [DllImport(DLLPath, EntryPoint = "CWReleaseRemoteTransferCapturedDateList")]
            internal static extern int ReleaseRemoteTransferCapturedDateList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetRemoteTransferContentsInfoListCount")]
            internal static extern int GetRemoteTransferContentsInfoListCount(IntPtr deviceHandle, CrSlotNumber slot, CrGetContentsInfoListType type, IntPtr pCaptureDate, UInt32 maxNums, out UInt32 nums);

            [DllImport(DLLPath, EntryPoint = "CWGetRemoteTransferContentsInfoList")]
            internal static extern int GetRemoteTransferContentsInfoList(IntPtr deviceHandle, UInt32 index, IntPtr info);

            [DllImport(DLLPath, EntryPoint = "CWGetRemoteTransferContentsInfoList_files")]
            internal static extern int GetRemoteTransferContentsInfoList_files(IntPtr deviceHandle, UInt32 index, UInt32 filesIndex, IntPtr info);

            [DllImport(DLLPath, EntryPoint = "CWReleaseRemoteTransferContentsInfoList")]
            internal static extern int ReleaseRemoteTransferContentsInfoList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "GetRemoteTransferContentsData")]
            internal static extern int GetRemoteTransferContentsData(IntPtr deviceHandle, CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, UInt32 divisionSize);

            [DllImport(DLLPath, EntryPoint = "GetRemoteTransferContentsDataFile")]
            internal static extern int GetRemoteTransferContentsDataFile(IntPtr deviceHandle, CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, UInt32 divisionSize, IntPtr path, IntPtr fileName);

            [DllImport(DLLPath, EntryPoint = "ControlGetRemoteTransferContentsDataFile")]
            internal static extern int ControlGetRemoteTransferContentsDataFile(IntPtr deviceHandle, CrGetContentsDataControlType type);

            [DllImport(DLLPath, EntryPoint = "GetRemoteTransferContentsCompressedData")]
            internal static extern int GetRemoteTransferContentsCompressedData(IntPtr deviceHandle, CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, CrGetContentsCompressedDataType type);

            [DllImport(DLLPath, EntryPoint = "GetRemoteTransferContentsCompressedDataFile")]
            internal static extern int GetRemoteTransferContentsCompressedDataFile(IntPtr deviceHandle, CrSlotNumber slot, UInt32 contentsId, UInt32 fileId, CrGetContentsCompressedDataType type, IntPtr path, IntPtr fileName);

            [DllImport(DLLPath, EntryPoint = "PrecheckFirmwareUpdate")]
            internal static extern int PrecheckFirmwareUpdate(IntPtr deviceHandle, UInt64 fwFileSize);

            [DllImport(DLLPath, EntryPoint = "UploadPartialFile")]
            internal static extern int UploadPartialFile(IntPtr deviceHandle, CrUploadPartialDataType type, IntPtr filePath);

            [DllImport(DLLPath, EntryPoint = "CancelFirmwareUpload")]
            internal static extern int CancelFirmwareUpload(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "RequestFirmwareUpdaterInfo")]
            internal static extern int RequestFirmwareUpdaterInfo(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "StartFirmwareUpdate")]
            internal static extern int StartFirmwareUpdate(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWSetMoviePlaybackSetting")]
            internal static extern int SetMoviePlaybackSetting(IntPtr deviceHandle, IntPtr pSetting);

            [DllImport(DLLPath, EntryPoint = "CWGetMoviePlaybackSetting")]
            internal static extern int GetMoviePlaybackSetting(IntPtr deviceHandle, UInt32 index, IntPtr listInfo);

            [DllImport(DLLPath, EntryPoint = "ControlMoviePlayback")]
            internal static extern int ControlMoviePlayback(IntPtr deviceHandle, byte operation, UInt32 seekPosition);

            [DllImport(DLLPath, EntryPoint = "RequestMoviePlaybackStatus")]
            internal static extern int RequestMoviePlaybackStatus(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "GetMoviePlaybackStatus")]
            internal static extern int GetMoviePlaybackStatus(IntPtr deviceHandle, out UInt32 playbackStatus);

            [DllImport(DLLPath, EntryPoint = "ControlPTZF")]
            internal static extern int ControlPTZF(IntPtr deviceHandle, CrPTZFControlType controlType, IntPtr ptzfSetting);

            [DllImport(DLLPath, EntryPoint = "PresetPTZFClear")]
            internal static extern int PresetPTZFClear(IntPtr deviceHandle, ushort presetNum);

            [DllImport(DLLPath, EntryPoint = "PresetPTZFSet")]
            internal static extern int PresetPTZFSet(IntPtr deviceHandle, ushort presetNum, CrPresetPTZFSettingType settingType, CrPresetPTZFThumbnail thumbnailSetting);

            [DllImport(DLLPath, EntryPoint = "RequestTimeZoneSetting")]
            internal static extern int RequestTimeZoneSetting(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "GetTimeZoneSetting")]
            internal static extern int GetTimeZoneSetting(IntPtr deviceHandle, IntPtr timeZoneSetting);

            [DllImport(DLLPath, EntryPoint = "SetTimeZoneSetting")]
            internal static extern int SetTimeZoneSetting(IntPtr deviceHandle, IntPtr timeZoneSetting);

            [DllImport(DLLPath, EntryPoint = "DeleteRemoteTransferContentsFile")]
            internal static extern int DeleteRemoteTransferContentsFile(IntPtr deviceHandle, CrSlotNumber slotNumber, UInt32 contentsId);

            [DllImport(DLLPath, EntryPoint = "UploadSceneFile")]
            internal static extern int UploadSceneFile(IntPtr deviceHandle, IntPtr fileName, CrSceneFileIndex sceneFileIndex);

            [DllImport(DLLPath, EntryPoint = "DownloadSceneFile")]
            internal static extern int DownloadSceneFile(IntPtr deviceHandle, IntPtr filePath, IntPtr fileName, CrSceneFileIndex sceneFileIndex);
            
            [DllImport(DLLPath, EntryPoint = "CWExecuteEframing")]
            internal static extern int ExecuteEframing(IntPtr deviceHandle, IntPtr eframingInfo);

            [DllImport(DLLPath, EntryPoint = "UpdateEframingArea")]
            internal static extern int UpdateEframingArea(IntPtr deviceHandle, CrEframingAreaNumber area, CrEframingAreaGroup group, Int16 x, Int16 y, Int16 width, Int16 height);

            [DllImport(DLLPath, EntryPoint = "RequestStreamSettingList")]
            internal static extern int RequestStreamSettingList(IntPtr deviceHandle);

            [DllImport(DLLPath, EntryPoint = "CWGetStreamSettingListCount")]
            internal static extern int GetStreamSettingListCount(IntPtr deviceHandle, out UInt32 numOfList);

            [DllImport(DLLPath, EntryPoint = "CWGetStreamSettingList")]
            internal static extern int GetStreamSettingList(IntPtr deviceHandle, UInt32 index, IntPtr listInfo);

            [DllImport(DLLPath, EntryPoint = "CWReleaseStreamSettingList")]
            internal static extern int ReleaseStreamSettingList(IntPtr deviceHandle);
            
            [DllImport(DLLPath, EntryPoint = "CWSetStreamSettingList")]
            internal static extern int SetStreamSettingList(IntPtr deviceHandle, Byte streamNum, IntPtr pSetting);

            [DllImport(DLLPath, EntryPoint = "UploadCustomGridLineFile")]
            internal static extern int UploadCustomGridLineFile(IntPtr deviceHandle, CrGridLineType gridLineType, IntPtr fileName, IntPtr displayName);
        }
    }
}
