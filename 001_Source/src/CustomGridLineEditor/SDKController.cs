/*
 * Wraps a camera library as a lazily created singleton that finds exactly one camera, connects to
 * it, caches a fixed set of device properties and custom grid line display names, uploads grid
 * line files and sets properties. The library's callbacks (the On... overrides) run on other
 * threads and only record what they receive: the connection state, warning and error lists,
 * extended warnings and a property change counter. Polling loops and watcher tasks read these
 * records and remove what they handle. The async Do... methods report their outcome through
 * m_eventCommon instead of return values. Initialize must succeed before connecting, and
 * StartBackgroundTask only starts its timer while a camera is connected.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VALRIREX;

namespace CustomGridLineEditor
{
    /// <summary>
    /// コントローラークラス
    /// </summary>
    public class SDKController : IDeviceCallback
    {
        /// <summary>CRSDKのロジックの受け取り完了状態</summary>
        private enum EnumConnDisconnReceivedCondition
        {
            /// <summary>初期値</summary>
            INITIAL = -1,
            /// <summary>接続リクエスト送付</summary>
            REQUEST_CONNECT = 0,
            /// <summary>切断リクエスト受け取り</summary>
            DISCONNECT = 1,
            /// <summary>接続リクエスト受け取り</summary>
            CONNECT = 2
        }

        /// <summary>接続処理の結果</summary>
        public enum EnumConnectResult
        {
            /// <summary>処理成功</summary>
            OK = 0,
            /// <summary>初期化失敗</summary>
            Init_Fail,
            /// <summary>カメラが1台も接続されていない</summary>
            NoCamera,
            /// <summary>複数台カメラが接続されている</summary>
            ManyCamera,
            /// <summary>接続コール失敗</summary>
            ConnectCall_Fail,
            /// <summary>接続結果が失敗</summary>
            ConnectResult_Error,
            /// <summary>タイムアウト</summary>
            Timeout,
            ///非対応機種
            NotSupportModel,
            ///すでに接続済
            AlreadyConnected,
            /// <summary>カメラオブジェクトの確定</summary>
            CameraDecide = 100
        }

        /// <summary>アップロードの現在の状態</summary>
        public enum EnumUploadStatus
        {
            /// <summary>無効</summary>
            Invalid = 0,
            /// <summary>応答待ち</summary>
            WaitingResult,
            /// <summary>応答受け取り</summary>
            ReceiveResult,
            /// <summary>タイムアウト</summary>
            Timeout
        }

        /// <summary>インスタンス参照</summary>
        private static readonly System.Lazy<SDKController> _instance = new(() => new SDKController());
        /// <summary>
        /// Guards m_connectSts between the callbacks and the connect watcher tasks, although the
        /// watcher loop conditions read the field without taking it.
        /// </summary>
        private static object m_lockConnectSts = new object();
        /// <summary>
        /// Guards m_propList and m_countPropChange together, so deciding to reload and resetting
        /// the change count happen as one step.
        /// </summary>
        private static object m_lockPropList = new object();


        /// <summary>初期化したらtrue</summary>
        private bool m_sdkInitResult;
        /// <summary>Receive完了状態</summary>
        private EnumConnDisconnReceivedCondition m_connectSts;
        /// <summary>カメラオブジェクト</summary>
        private CameraDevice? camera;
        /// <summary>プロパティ変更通知の受け取り回数</summary>
        private uint m_countPropChange;
        /// <summary>プロパティ一覧</summary>
        private List<CrDeviceProperty<object>> m_propList;
        /// <summary>デバイスから取れた情報とDisplayStrの情報の紐図け辞書</summary>
        private Dictionary<ulong, string> m_customDisplayList;
        /// <summary>受け取ったWarningのリスト</summary>
        private List<CrErrorCode> m_wngList;
        /// <summary>受け取ったErrorのリスト</summary>
        private List<CrErrorCode> m_errList;
        /// <summary>受け取ったCrWarning_Extのリスト</summary>
        private List<CRSDKErrorInfo> m_wngExtList;

        /// <summary>取得するプロパティコードのリスト</summary>
        public static uint[] m_arrayDPCode =
        {
            (uint)CrDevicePropertyCode.FreeSlot1_Status,
            (uint)CrDevicePropertyCode.FreeSlot3_Status,
            (uint)CrDevicePropertyCode.Firmware_Version,
            (uint)CrDevicePropertyCode.GridLineDisplay,
            (uint)CrDevicePropertyCode.GridLineDisplayPlayback,
            (uint)CrDevicePropertyCode.GridLineType
        };

        /// <summary>処理結果の通知</summary>
        public event CGGCommonEventHandler? m_eventCommon;

        /// <summary>タイマーオブジェクト</summary>
        private System.Timers.Timer? m_timerCheckDisconnect = null;

        /// <summary>コンストラクタ</summary>
        private SDKController()
        {
            // Stays false until Initialize succeeds; Terminate, GetCameraObjects and
            // ConnectToCamera test it before touching the library.
            m_sdkInitResult = false;
            // INITIAL means no connect request is outstanding; the three connect watcher tasks
            // keep looping only while the state is REQUEST_CONNECT.
            m_connectSts = EnumConnDisconnReceivedCondition.INITIAL;
            camera = null;
            // Filled only by DoGetSelectDeviceProperties; an empty list makes GetDeviceProperty
            // reload it from the device.
            m_propList = new List<CrDeviceProperty<object>>();
            // Maps each value reported by the device for the custom grid line file name display
            // type to its decoded display string.
            m_customDisplayList = new Dictionary<ulong, string>();
            // The warning and error lists are appended by OnWarning and OnError and drained by the
            // pollers, each of which removes the entries it has handled.
            m_wngList = new List<CrErrorCode>();
            m_errList = new List<CrErrorCode>();
            // Holds extended warnings with their three parameters; TaskUploadCGLFile_OnWarningExt
            // empties it on every poll.
            m_wngExtList = new List<CRSDKErrorInfo>();
        }


        /// <summary>インスタンスを返す</summary>
        public static SDKController Instance { get => _instance.Value; }

        /// <summary>
        /// SDKを初期化する
        /// </summary>
        /// <param name="logType">ログ出力の設定</param>
        public bool Initialize(uint logType)
        {
            // The result is kept so that later calls can refuse to work after a failed
            // initialization.
            m_sdkInitResult = Lib.Init(0);

            return m_sdkInitResult;
        }

        /// <summary>
        /// カメラを切断し、SDKを解放する
        /// </summary>
        public void Terminate()
        {
            // The library is released only when initialization succeeded, and a connected camera
            // is disconnected first.
            if (m_sdkInitResult)
            {
                if (camera != null && camera.IsConnected())
                {
                    camera.Disconnect();
                    Thread.Sleep(10);
                }
                Lib.Release();
            }
        }

        /// <summary>
        /// 初期化の成功失敗のチェック用
        /// </summary>
        public bool IsInitialized()
        {
            return m_sdkInitResult;
        }

        /// <summary>
        /// カメラ検索
        /// 変数cameraに、見つけたカメラのオブジェクトを保持
        /// </summary>
        /// <returns>検索結果</returns>
        private EnumConnectResult GetCameraObjects(int timeoutSecond = 3)
        {
            // Checks run in a fixed order: already connected, then initialized, then enumeration,
            // then exactly one camera. Only CameraDecide (100) lets DoConnectToCamera go on.
            CommonFunction.DebugString(
                DateTime.Now,
                "IN  "
                + nameof(SDKController.GetCameraObjects)
            );

            // すでに接続されている
            if (camera != null && camera.IsConnected())
            {
                CommonFunction.DebugString(
                    DateTime.Now,
                    "OUT "
                    + nameof(SDKController.GetCameraObjects)
                    + "("
                    + nameof(EnumConnectResult.AlreadyConnected)
                    + ")"
                );
                // Returned before the initialization check, so a connected camera always yields
                // AlreadyConnected, and DoConnectToCamera only reports that value.
                return EnumConnectResult.AlreadyConnected;
            }

            if (!m_sdkInitResult)
            {
                CommonFunction.DebugString(
                    DateTime.Now,
                    "OUT "
                    + nameof(SDKController.GetCameraObjects)
                    + "("
                    + nameof(EnumConnectResult.Init_Fail)
                    + ")"
                );
                return EnumConnectResult.Init_Fail;
            }

            CommonFunction.DebugString(
                DateTime.Now,
                "IN  SDK::EnumCameraObjects()"
            );
            // Enumerates the attached cameras; the number returned decides between NoCamera,
            // ManyCamera and picking the single entry.
            CrCameraObjectInfo[] camera_list = Lib.EnumCameraObjects();
            CommonFunction.DebugString(
                DateTime.Now,
                "OUT SDK::EnumCameraObjects()"
            );

            // A null or empty enumeration gives NoCamera.
            if (camera_list == null || camera_list.Length == 0)
            {
                CommonFunction.DebugString(
                    DateTime.Now,
                    "OUT "
                    + nameof(SDKController.GetCameraObjects)
                    + "("
                    + nameof(EnumConnectResult.NoCamera)
                    + ")"
                );
                return EnumConnectResult.NoCamera;
            }

            // With two or more cameras none is picked, so camera stays as it was.
            if (camera_list.Length > 1)
            {
                CommonFunction.DebugString(
                    DateTime.Now,
                    "OUT "
                    + nameof(SDKController.GetCameraObjects)
                    + "("
                    + nameof(EnumConnectResult.ManyCamera)
                    + ")"
                );
                return EnumConnectResult.ManyCamera;
            }

            // An existing but unconnected object is reused. A new one gets this controller as its
            // callback target, which is how the On... overrides below receive its notifications.
            if (camera is null)
            {
                camera = new CameraDevice(this, camera_list[0]);
            }

            CommonFunction.DebugString(
                DateTime.Now,
                "OUT "
                + nameof(SDKController.GetCameraObjects)
                + "("
                + nameof(EnumConnectResult.CameraDecide)
                + ")"
            );
            return EnumConnectResult.CameraDecide;
        }

        /// <summary>
        /// カメラに接続する
        /// </summary>
        private CrErrorCode ConnectToCamera()
        {
            // The three lists are cleared before any check, so warnings and errors left from an
            // earlier session cannot be taken as the answer to this request. The watcher tasks are
            // already running and lock the same lists.
            m_connectSts = EnumConnDisconnReceivedCondition.REQUEST_CONNECT;
            lock (m_wngList)
            {
                m_wngList.Clear();
            }
            lock (m_errList)
            {
                m_errList.Clear();
            }
            lock (m_wngExtList)
            {
                m_wngExtList.Clear();
            }

            // カメラオブジェクトなし
            if (camera is null)
            {
                // Each early return gives a code other than CrError_None, which DoConnectToCamera
                // maps to ConnectCall_Fail.
                return CrErrorCode.CrError_Connect_Unknown;
            }

            // まだ初期化してない
            if (!m_sdkInitResult)
            {
                return CrErrorCode.CrError_Init;
            }

            // すでに接続されている
            if (camera.IsConnected())
            {
                return CrErrorCode.CrError_Api_InvalidCalled;
            }

            CommonFunction.DebugString(
                DateTime.Now,
                "IN  SDK::Connect"
            );

            // 変数cameraに保持したカメラと接続を行う
            CrErrorCode ret_ec = camera.Connect(
                CrSdkControlMode.CrSdkControlMode_Remote,
                CrReconnectingSet.CrReconnecting_OFF,
                "",
                "",
                "",
                0);

            CommonFunction.DebugString(
                DateTime.Now,
                "OUT SDK::Connect"
            );

            // The caller treats CrError_None here as a request that was sent, not as a finished
            // connection, and then waits for OnConnected, OnError or OnWarning.
            return ret_ec;
        }

        /// <summary>
        /// カメラから切断する
        /// </summary>
        public void DisconnectFromCamera()
        {
            if (camera is null)
            {
                return;
            }

            if (!camera.IsConnected())
            {
                return;
            }

            // The surveillance timer is stopped first, so TaskSurveillance no longer runs while
            // the camera object is released and cleared.
            StopBackgroundTask();

            camera.Disconnect();
            camera.ReleaseDevice();
            // Clearing the reference makes the next GetCameraObjects enumerate again. A camera
            // object that exists but is not connected is left alone here; DoConnectToCamera's
            // failure path releases that case.
            camera = null;
        }

        /// <summary>
        /// 接続状態を返す。
        /// </summary>
        /// <returns>カメラオブジェクト有無、カメラ接続有無</returns>
        public bool IsConnected()
        {
            if (camera == null)
            {
                return false;
            }

            return camera.IsConnected();
        }

        /// <summary>
        /// 受け取ったプロパティ値を取得する。
        /// </summary>
        /// <param name="code">プロパティコード</param>
        /// <returns>見つからなかったらnull</returns>
        public CrDeviceProperty<object>? GetDeviceProperty(CrDevicePropertyCode code)
        {
            if (camera is null)
            {
                return null;
            }

            if (!camera.IsConnected())
            {
                return null;
            }

            // 未取得、またはプロパティ変更通知を受けていたら、デバイスから取得する

            bool dev_check = false;
            lock (m_lockPropList)
            {
                // Reloads when nothing is cached or any change was notified. Example: two
                // OnPropertyChanged calls raise the count to 2, this call reloads and resets it to
                // 0, and a notification that arrives during the reload raises it to 1 and triggers
                // the next reload.
                if (m_propList.Count == 0 || 0 < m_countPropChange)
                {
                    m_countPropChange = 0;
                    dev_check = true;
                }
            }

            if (dev_check)
            {
                // Called outside the lock; DoGetSelectDeviceProperties takes m_lockPropList itself
                // only while replacing the list contents.
                DoGetSelectDeviceProperties();
            }

            CrDeviceProperty<object>? targetProp = null;
            lock (m_lockPropList)
            {
                if (0 < m_propList.Count)
                {
                    // Linear search that returns the first match; the result is null for a code
                    // outside m_arrayDPCode or one the device did not return.
                    foreach (CrDeviceProperty<object> prop in m_propList)
                    {
                        if (code == prop.code)
                        {
                            targetProp = prop;
                            break;
                        }
                    }
                }
            }
            return targetProp;
        }

        /// <summary>
        /// CGLのカテゴリとファイル名の辞書データを取得する
        /// </summary>
        public Dictionary<ulong, string>? GetCGLDisplayNameList()
        {
            if (camera is null)
            {
                return null;
            }

            if (!camera.IsConnected())
            {
                return null;
            }

            // Null is returned both when nothing is connected and when no names have been loaded
            // yet.
            if (m_customDisplayList.Count == 0)
            {
                return null;
            }

            // Returns a copy, so callers can iterate it while DoGetDisplayStringList clears and
            // refills the shared dictionary.
            Dictionary<ulong, string> fileList = new Dictionary<ulong, string>();
            lock (m_customDisplayList)
            {
                foreach (var kvp in m_customDisplayList)
                {
                    fileList.Add(kvp.Key, kvp.Value);
                }
            }

            return fileList;
        }

        /// <summary>
        /// ローカルファイルをカメラ本体にアップロードする
        /// </summary>
        /// <param name="number">格納カテゴリ</param>
        /// <param name="filename">ローカルファイルのパス</param>
        public uint UploadCGLFile(int number, string filename)
        {
            // Without a connected camera, CrError_Api_InvalidCalled is returned as a uint.
            CrErrorCode ret_ec = CrErrorCode.CrError_Api_InvalidCalled;
            if (camera == null)
            {
                return (uint)ret_ec;
            }
            if (!camera.IsConnected())
            {
                return (uint)ret_ec;
            }

            CommonFunction.DebugString(
                DateTime.Now,
                "IN  SDK::UploadCustomGridLineFile"
            );

            // number is cast straight to CrGridLineType, so callers must pass that enum's
            // underlying value. A successful return only means the upload was started; its result
            // arrives later as CrWarningExt_UploadCustomGridLineFile, which
            // DoUploadCGLFileResultCheck polls for.
            ret_ec = camera.UploadCustomGridLineFile((CrGridLineType)number, filename, "");

            CommonFunction.DebugString(
                DateTime.Now,
                "OUT SDK::UploadCustomGridLineFile"
            );

            // A failure code is passed through unchanged; any other code becomes CrError_None.
            if (Error.IsFailed(ret_ec))
            {
                return (uint)ret_ec;
            }

            return (uint)CrErrorCode.CrError_None;
        }

        /// <summary>
        /// CrWarningExt_UploadCustomGridLineFile受け取りリストを探す
        /// </summary>
        /// <param name="code">探すCrWarningExt_UploadCustomGridLineFile値</param>
        private CRSDKErrorInfo TaskUploadCGLFile_OnWarningExt(uint code)
        {
            // ErrorCode CrError_None marks that no match was found, which
            // DoUploadCGLFileResultCheck tells apart from the warning code it searches for.
            CRSDKErrorInfo info = new CRSDKErrorInfo(
                (uint)CrErrorCode.CrError_None, 0, 0, 0);

            lock (m_wngExtList)
            {
                foreach (var item in m_wngExtList)
                {
                    if (item.ErrorCode == code)
                    {
                        info = item;
                        break;
                    }
                }
                // The whole list is emptied on every call, so extended warnings that do not match
                // are dropped as well.
                m_wngExtList.Clear();
            }

            return info;
        }

        /// <summary>
        /// プロパティ値を更新する
        /// </summary>
        /// <param name="prop">プロパティ</param>
        public bool SetDeviceProperty<T>(CrDeviceProperty<T> prop)
        {
            if (camera is null)
            {
                return false;
            }

            if (!camera.IsConnected())
            {
                return false;
            }

            CommonFunction.DebugString(
                DateTime.Now,
                "IN  SDK::SetDeviceProperty"
            );

            // Success only means the library accepted the new value. Whether the device applied it
            // is checked by DoUpdateCheck_DeviceProperty, which reloads the properties and
            // compares them.
            CrErrorCode ret_ec = camera.SetDeviceProperty(prop);

            CommonFunction.DebugString(
                DateTime.Now,
                "OUT SDK::SetDeviceProperty"
            );

            if (Error.IsFailed(ret_ec))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// カメラに接続する
        /// </summary>
        /// <param name="timeoutSecond">タイムアウト時間[second]</param>
        public async void DoConnectToCamera(int timeoutSecond = 5)
        {
            // カメラの検索
            EnumConnectResult ret_enum = GetCameraObjects(3);

            // カメラ設定の決定
            if (EnumConnectResult.CameraDecide == ret_enum)
            {
                //各対応する通知受け取りの非同期処理を子タスクとして登録する（子タスクは接続リクエスト中の間だけ待つ）
                m_connectSts = EnumConnDisconnReceivedCondition.REQUEST_CONNECT;
                // The tasks start only after the state is REQUEST_CONNECT, because each loop runs
                // only in that state. Started earlier, they would end at once with CrError_None,
                // and the OnConnected watcher would look like a success.
                List<Task<CrErrorCode>> arrayTask = new();
                // Each watcher polls every 50 ms and ends by itself when the state leaves
                // REQUEST_CONNECT.
                Task<CrErrorCode> taskCheckOnConnected = Task.Run(() => TaskConnect_OnConnected());
                arrayTask.Add(taskCheckOnConnected);
                Task<CrErrorCode> taskCheckOnError = Task.Run(() => TaskConnect_OnError());
                arrayTask.Add(taskCheckOnError);
                Task<CrErrorCode> taskCheckOnWarning = Task.Run(() => TaskConnect_OnWarning());
                arrayTask.Add(taskCheckOnWarning);

                CrErrorCode ret_ec = ConnectToCamera();
                // Any non-None code, for example CrError_Connect_Unknown when no camera object
                // exists, becomes ConnectCall_Fail, and nothing is awaited.
                if (ret_ec != CrErrorCode.CrError_None)
                {
                    ret_enum = EnumConnectResult.ConnectCall_Fail;
                }
                else
                {
                    // 接続OK、ここから応答待ち
                    ret_enum = EnumConnectResult.OK;

                    // いずれかの通知、またはタイムアウトを待つ
                    var completedTask = await Task.WhenAny(
                            taskCheckOnConnected,
                            taskCheckOnError,
                            taskCheckOnWarning,
                            Task.Delay(timeoutSecond * 1000)
                        );

                    // WhenAny returns whichever finishes first; the delay is timeoutSecond × 1000
                    // ms, so the default 5 gives 5000 ms. When the OnConnected watcher wins,
                    // ret_enum stays OK.
                    if (completedTask == taskCheckOnConnected)
                    {
                        // NOP
                    }
                    else if (completedTask == taskCheckOnError)
                    {
                        // The task has already finished, so the await does not block. When
                        // OnConnected moves the state to CONNECT, all three loops end and return
                        // CrError_None, so if this task is the one reported, OK still stands.
                        var result = await taskCheckOnError;
                        if (result != CrErrorCode.CrError_None)
                        {
                            ret_enum = EnumConnectResult.ConnectResult_Error;
                        }
                    }
                    else if (completedTask == taskCheckOnWarning)
                    {
                        // A non-None result here is one of the two store destination change
                        // warnings, which counts as a failed connection.
                        var result = await taskCheckOnWarning;
                        if (result != CrErrorCode.CrError_None)
                        {
                            ret_enum = EnumConnectResult.ConnectResult_Error;
                        }
                    }
                    else
                    {
                        // Timeout
                        ret_enum = EnumConnectResult.Timeout;
                    }
                }
                // 応答のないまま終えた接続リクエストを取り下げ、子タスクを終わらせる
                lock (m_lockConnectSts)
                {
                    // The state drops back to INITIAL only if no callback changed it. A CONNECT or
                    // DISCONNECT set by a callback is kept, and the leaving of REQUEST_CONNECT
                    // ends the remaining watcher loops within about 50 ms.
                    if (EnumConnDisconnReceivedCondition.REQUEST_CONNECT == m_connectSts)
                    {
                        m_connectSts = EnumConnDisconnReceivedCondition.INITIAL;
                    }
                }
                try
                {
                    // Only the local list is emptied; the tasks are neither awaited nor cancelled
                    // and finish through their own loop conditions.
                    arrayTask.Remove(taskCheckOnConnected);
                    arrayTask.Remove(taskCheckOnError);
                    arrayTask.Remove(taskCheckOnWarning);
                    arrayTask.Clear();
                }
                catch (System.Exception)
                {
                    //Ignore
                }

                // A full display string list is requested on success, then the properties are
                // loaded 100 ms later. The list's arrival is signalled by
                // CrWarning_RequestDisplayStringList_Success, which DoCGLFileNameListCheck waits
                // for.
                if (ret_enum == EnumConnectResult.OK && IsConnected())
                {
                    DoRequestDisplayStringList();
                    await Task.Delay(100);
                    DoGetSelectDeviceProperties();
                }
                else if (IsConnected())
                {
                    // A failed result while the camera still reports connected is undone, which
                    // also releases and clears the camera object.
                    DisconnectFromCamera();
                }
                else if (camera != null)
                {
                    // 接続できなかったカメラオブジェクトは解放し、次の接続で取り直す
                    camera.ReleaseDevice();
                    camera = null;
                }
            }

            // Raised on every path, including when GetCameraObjects did not return CameraDecide;
            // in that case it carries that result, for example NoCamera or ManyCamera.
            m_eventCommon?.Invoke(new CGGCommonEventArgs(CGGCommonEventType.CONNECTING, ret_enum));
        }

        /// <summary>
        /// CGLの表示構造の情報一覧の取得
        /// </summary>
        /// <param name="timeoutSecond">タイムアウト時間[second] 1以上の値を指定しない場合、既定値をセット</param>
        public async Task DoCGLFileNameListCheck(int timeoutSecond = 0)
        {
            // 通知 CrWarning_RequestDisplayStringList_Success の受け取り待ち
            bool retVal = false;

            DateTime startTime = DateTime.Now;
            // The default is 200 ms whenever timeoutSecond is 0 or less; 3 gives 3000 ms.
            double sumMillisec = 200;

            if (0 < timeoutSecond)
            {
                sumMillisec = (double)timeoutSecond * 1000;
            }
            while (!retVal)
            {
                // Elapsed time is checked before each 50 ms wait, so the 200 ms default allows
                // about four polls.
                if (sumMillisec < DateTime.Now.Subtract(startTime).TotalMilliseconds)
                {
                    break;
                }
                await Task.Delay(50);

                // The success warning is removed when it is seen. If the loaded list turns out
                // empty, later polls succeed only after another success warning arrives.
                if (TaskConnect_RequestDisplayStringListSuccess_OnWarning())
                {
                    retVal = DoGetDisplayStringList();
                }
            }

            // The event carries true only when a non-empty name list was loaded within the time
            // limit.
            m_eventCommon?.Invoke(new CGGCommonEventArgs(CGGCommonEventType.GET_DISPSTRLIST, retVal));
        }

        /// <summary>
        /// CGLのアップロード結果チェック
        /// </summary>
        /// <param name="timeoutSecond">タイムアウト時間[second]</param>
        public async void DoUploadCGLFileResultCheck(int timeoutSecond = 5)
        {
            // 通知 CrWarningExt_UploadCustomGridLineFile の受け取り待ち
            bool retVal = false;
            // ErrorCode holds an EnumUploadStatus value here, not a library code, while Param1
            // later carries the device's result.
            CRSDKErrorInfo wngInfo = new CRSDKErrorInfo((uint)EnumUploadStatus.WaitingResult, 0, 0, 0);

            DateTime startTime = DateTime.Now;
            while (!retVal)
            {
                // Example: the default of 5 ends the wait after 5000 ms and reports Timeout.
                if (timeoutSecond * 1000 < DateTime.Now.Subtract(startTime).TotalMilliseconds)
                {
                    wngInfo.ErrorCode = (uint)EnumUploadStatus.Timeout;
                    break;
                }
                // Each poll waits 100 ms and then empties the extended warning list through
                // TaskUploadCGLFile_OnWarningExt.
                await Task.Delay(100);

                // 受け取った結果のParam1を返却する
                uint warning = (uint)CrErrorCode.CrWarningExt_UploadCustomGridLineFile;
                CRSDKErrorInfo wngCommandInfo = TaskUploadCGLFile_OnWarningExt(warning);
                // Only the first matching warning counts; its Param1 is copied, and Param2 and
                // Param3 stay 0.
                if (wngCommandInfo is not null && wngCommandInfo.ErrorCode == warning)
                {
                    wngInfo.ErrorCode = (uint)EnumUploadStatus.ReceiveResult;
                    wngInfo.Param1 = wngCommandInfo.Param1;
                    retVal = true;
                    break;
                }
            }

            // Subscribers receive either ReceiveResult with Param1 or Timeout.
            m_eventCommon?.Invoke(new CGGCommonEventArgs(CGGCommonEventType.UPLOAD_CGLFILE, wngInfo));
        }

        /// <summary>
        /// 指定したデバイスプロパティの値をカメラから取得し、保持する
        /// </summary>
        private void DoGetSelectDeviceProperties()
        {
            if (camera is null)
            {
                return;
            }

            if (!camera.IsConnected())
            {
                return;
            }

            List<CrDeviceProperty<object>> propList = new List<CrDeviceProperty<object>>();
            CommonFunction.DebugString(
                DateTime.Now,
                "IN  SDK::GetSelectDeviceProperties"
            );
            // Requests only the codes in m_arrayDPCode, passing their count alongside.
            propList = camera.GetSelectDeviceProperties((uint)m_arrayDPCode.Length, m_arrayDPCode);

            CommonFunction.DebugString(
                DateTime.Now,
                "OUT SDK::GetSelectDeviceProperties. count=" + propList.Count.ToString()
            );

            lock (m_lockPropList)
            {
                // The cache is replaced as a whole. An empty reply leaves it empty, which makes
                // the next GetDeviceProperty call reload again.
                m_propList.Clear();

                if (0 < propList.Count)
                {
                    foreach (CrDeviceProperty<object> prop in propList)
                    {
                        m_propList.Add(prop);
                    }
                }
            }
        }

        /// <summary>
        /// プロパティ情報の一括入手が必要なので、そのリクエスト
        /// </summary>
        private void DoRequestDisplayStringList()
        {
            if (camera is null)
            {
                return;
            }

            if (!camera.IsConnected())
            {
                return;
            }

            CommonFunction.DebugString(
                DateTime.Now,
                "IN  SDK::RequestDisplayStringList"
            );

            // The return value is not checked; completion is only seen through the
            // CrWarning_RequestDisplayStringList_Success warning.
            camera.RequestDisplayStringList(CrDisplayStringType.CrDisplayStringType_AllList);

            CommonFunction.DebugString(
                DateTime.Now,
                "OUT SDK::RequestDisplayStringList"
            );
        }

        /// <summary>
        /// CGLファイル名の表示文字列リストを取得する
        /// </summary>
        private bool DoGetDisplayStringList()
        {
            if (camera is null)
            {
                return false;
            }

            if (!camera.IsConnected())
            {
                return false;
            }

            CommonFunction.DebugString(
                DateTime.Now,
                "IN  SDK::GetDisplayStringList"
            );

            List<CrDisplayStringListInfo> strList;
            // Reads only the custom grid line file name display type out of the requested lists.
            strList = camera.GetDisplayStringList(CrDisplayStringType.CrDisplayStringType_CustomGridLine_FileName_Display);

            CommonFunction.DebugString(
                DateTime.Now,
                "OUT SDK::GetDisplayStringList"
            );

            lock (m_customDisplayList)
            {
                m_customDisplayList.Clear();
                foreach (CrDisplayStringListInfo item in strList)
                {
                    // 終端文字を除いた表示文字列
                    string value = Encoding.UTF8.GetString(item.displayString, 0, (int)(item.displayStringSize - 1));

                    m_customDisplayList.Add(item.value, value);
                }

                // An empty result returns false, so DoCGLFileNameListCheck keeps polling;
                // returning from inside the lock releases it.
                if (m_customDisplayList.Count == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// コールバックの受け取りを定期的に探す（コネクトの時だけ）
        /// </summary>
        private CrErrorCode TaskConnect_OnConnected()
        {
            // The loop ends whenever the state leaves REQUEST_CONNECT, whether to CONNECT,
            // DISCONNECT or INITIAL, and CrError_None is returned in every case. Its result alone
            // therefore does not prove a connection; DoConnectToCamera relies on which task
            // finished first and on IsConnected.
            while (m_connectSts == EnumConnDisconnReceivedCondition.REQUEST_CONNECT)
            {
                Thread.Sleep(50);

                lock (m_lockConnectSts)
                {
                    if (EnumConnDisconnReceivedCondition.CONNECT == m_connectSts)
                    {
                        CommonFunction.DebugString(
                            DateTime.Now,
                            "Rcv SDK::OnConnected"
                        );
                        break;
                    }
                }
            }
            return CrErrorCode.CrError_None;
        }

        /// <summary>
        /// OnWarningメーセージの有無を探す（コネクトの時だけ）
        /// </summary>
        private CrErrorCode TaskConnect_OnWarning()
        {
            CrErrorCode errCode = CrErrorCode.CrError_None;

            while (m_connectSts == EnumConnDisconnReceivedCondition.REQUEST_CONNECT)
            {
                Thread.Sleep(50);

                lock (m_wngList)
                {
                    // continue leaves the lock at the end of the block, so callbacks can append
                    // during the 50 ms sleep.
                    if (m_wngList.Count == 0)
                    {
                        continue;
                    }

                    // Only the two store destination change warnings count, and the last one in
                    // the list wins; other warnings are left for their own consumers.
                    foreach (CrErrorCode item in m_wngList)
                    {
                        if (item == CrErrorCode.CrWarning_StillImageStoreDestinationChange
                            || item == CrErrorCode.CrWarning_MovieStoreDestinationChange)
                        {
                            errCode = item;
                        }
                    }
                    // 接続中の通知だけを取り除く（RequestDisplayStringList_Success などは残す）
                    m_wngList.RemoveAll(item => item == CrErrorCode.CrWarning_StillImageStoreDestinationChange
                        || item == CrErrorCode.CrWarning_MovieStoreDestinationChange);

                    if (errCode != CrErrorCode.CrError_None)
                    {
                        break;
                    }
                }
            }
            return errCode;
        }

        /// <summary>
        /// OnErrorメーセージの有無を探す（コネクトの時だけ）
        /// </summary>
        private CrErrorCode TaskConnect_OnError()
        {
            CrErrorCode errCode = CrErrorCode.CrError_None;

            while (m_connectSts == EnumConnDisconnReceivedCondition.REQUEST_CONNECT)
            {
                Thread.Sleep(50);

                lock (m_errList)
                {
                    if (m_errList.Count == 0)
                    {
                        continue;
                    }

                    foreach (CrErrorCode item in m_errList)
                    {
                        // Every queued error gives a non-None code: the five listed codes pass
                        // through and all others become CrError_Connect_Unknown. The last entry
                        // decides, so [CrError_Connect_Connect, any other code] yields
                        // CrError_Connect_Unknown.
                        switch (item)
                        {
                            case CrErrorCode.CrError_Connect_Connect:
                            case CrErrorCode.CrError_Reconnect_TimeOut:
                            case CrErrorCode.CrError_Adaptor_DeviceNotFound:
                            case CrErrorCode.CrWarning_StillImageStoreDestinationChange:
                            case CrErrorCode.CrWarning_MovieStoreDestinationChange:
                                errCode = item;
                                break;
                            default:
                                errCode = CrErrorCode.CrError_Connect_Unknown;
                                break;
                        }
                    }
                    // The whole error list is emptied after the scan.
                    m_errList.Clear();

                    if (errCode != CrErrorCode.CrError_None)
                    {
                        break;
                    }
                }
            }
            return errCode;
        }

        /// <summary>
        /// バックグラウンドタスクの開始
        /// </summary>
        public void StartBackgroundTask()
        {
            if (IsConnected())
            {
                // Polls every 500 ms; System.Timers.Timer raises Elapsed on thread pool threads,
                // so TaskSurveillance runs alongside the callbacks.
                m_timerCheckDisconnect = new System.Timers.Timer();
                m_timerCheckDisconnect.Interval = 500;
                m_timerCheckDisconnect.Elapsed += TaskSurveillance;
                m_timerCheckDisconnect.Start();
            }
        }

        /// <summary>
        /// バックグラウンドタスクの停止
        /// </summary>
        public void StopBackgroundTask()
        {
            if (m_timerCheckDisconnect != null)
            {
                m_timerCheckDisconnect.Stop();
                m_timerCheckDisconnect.Elapsed -= TaskSurveillance;
                m_timerCheckDisconnect = null;
            }
        }

        /// <summary>
        /// 切断に関する通知を受け取っていないか、定期的に確認する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TaskSurveillance(object? sender, System.Timers.ElapsedEventArgs e)
        {
            try
            {
                // Either code is looked for in both the error list and the warning list.
                CrErrorCode[] checkList = {
                    CrErrorCode.CrError_Connect_TimeOut,
                    CrErrorCode.CrWarning_Connect_Reconnecting
                };
                bool retVal = true;

                foreach (CrErrorCode item1 in checkList)
                {
                    lock (m_errList)
                    {
                        // One occurrence is removed, and the break leaves the scan; the check
                        // after the lock ends the outer loop too.
                        if (0 < m_errList.Count && m_errList.Contains(item1))
                        {
                            retVal = false;
                            m_errList.Remove(item1);
                            break;
                        }
                    }
                    if (!retVal)
                    {
                        break;
                    }

                    lock (m_wngList)
                    {
                        if (0 < m_wngList.Count && m_wngList.Contains(item1))
                        {
                            retVal = false;
                            m_wngList.Remove(item1);
                            break;
                        }
                    }
                }

                if (!retVal)
                {
                    // The state moves to DISCONNECT and the timer stops, so one occurrence is
                    // reported once; the event carries false.
                    m_connectSts = EnumConnDisconnReceivedCondition.DISCONNECT;
                    m_timerCheckDisconnect.Stop();

                    // タイマーを止めてから、通知する
                    m_eventCommon?.Invoke(new CGGCommonEventArgs(CGGCommonEventType.ERROR, retVal));
                }
            }
            catch (System.Exception)
            {
                //Ignore
            }
        }

        /// <summary>
        /// OnWarningメーセージの有無を探す（RequestDisplayStringList_Successの時だけ）
        /// </summary>
        private bool TaskConnect_RequestDisplayStringListSuccess_OnWarning()
        {
            bool retVal = false;

            try
            {
                lock (m_wngList)
                {
                    // Consumes one occurrence of the success warning per call, which lets
                    // DoCGLFileNameListCheck react to each one once.
                    if (0 < m_wngList.Count && m_wngList.Contains(CrErrorCode.CrWarning_RequestDisplayStringList_Success))
                    {
                        CommonFunction.DebugString(
                            DateTime.Now,
                            "See SDK::OnWarning(RequestDisplayStringList_Success)"
                        );
                        m_wngList.Remove(CrErrorCode.CrWarning_RequestDisplayStringList_Success);
                        return true;
                    }
                }
            }
            catch (System.Exception)
            {
                //Ignore
            }

            return retVal;
        }

        /// <summary>
        /// targetListに詰めたプロパティ値が、デバイス側で反映されるのを待つ
        /// 反映されなかったプロパティのコードを通知する
        /// </summary>
        public async void DoUpdateCheck_DeviceProperty(List<CrDeviceProperty<byte>> targetList, uint timeoutSecond = 5)
        {
            DateTime startTime = DateTime.Now;
            // backList is the caller's own list, not a copy, so entries that reach their target
            // value are removed from targetList as well.
            List<CrDeviceProperty<byte>> backList = targetList;
            bool retVal = true;
            List<CrDevicePropertyCode> retCodeList = new();

            try
            {
                // Ends once every entry has matched or the time is up; with the default 5 s and
                // 500 ms waits that is about ten reloads.
                while (0 < backList.Count)
                {
                    if ((timeoutSecond * 1000) < DateTime.Now.Subtract(startTime).TotalMilliseconds)
                    {
                        break;
                    }
                    await Task.Delay(500);

                    // デバイスプロパティを取り直して、targetListで指定された値になったか確認する
                    DoGetSelectDeviceProperties();

                    // Iterating a snapshot lets matched entries be removed from backList inside
                    // the loop.
                    foreach (CrDeviceProperty<byte> item1 in backList.ToArray())
                    {
                        lock (m_lockPropList)
                        {
                            foreach (CrDeviceProperty<object> item2 in m_propList)
                            {
                                // Unboxing currentValue to byte throws InvalidCastException when
                                // the boxed value is of another type; the catch below then reports
                                // failure.
                                if (item2.code == item1.code
                                    && (byte)item2.currentValue == item1.currentValue)
                                {
                                    backList.Remove(item1);
                                    break;
                                }
                            }
                        }
                    }
                }
                if (backList.Count == 0)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                    // 取れていないので、返却用リストを作る
                    foreach (CrDeviceProperty<byte> item in backList)
                    {
                        retCodeList.Add(item.code);
                    }
                }
            }
            catch (System.Exception)
            {
                // 確認できなかったので失敗とする
                retVal = false;
            }

            // The code list holds only entries still unmatched at timeout; it stays empty on
            // success and after an exception.
            m_eventCommon?.Invoke(new CGGCommonEventArgs(CGGCommonEventType.UPDATE_PROPERTY, retVal, retCodeList));
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnConnected(DeviceConnectionVersion version)
        {
            CommonFunction.DebugString(
                DateTime.Now,
                "Rcv SDK::OnConnected()"
            );

            lock (m_lockConnectSts)
            {
                // Set under the lock; the OnConnected watcher sees it and every watcher loop ends.
                m_connectSts = EnumConnDisconnReceivedCondition.CONNECT;
            }
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnDisconnected(uint error)
        {
            CommonFunction.DebugString(
                DateTime.Now,
                "Rcv SDK::OnDisconnected()"
            );

            lock (m_lockConnectSts)
            {
                // Any watcher loop still waiting on REQUEST_CONNECT ends when this is set.
                m_connectSts = EnumConnDisconnReceivedCondition.DISCONNECT;
            }
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnPropertyChanged()
        {
            CommonFunction.DebugString(
                DateTime.Now,
                "Rcv SDK::OnPropertyChanged()"
            );
            lock (m_lockPropList)
            {
                // Incremented under the same lock that GetDeviceProperty uses to read and reset
                // the count.
                m_countPropChange++;
            }
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnPropertyChangedCodes(uint num, IntPtr codes)
        {
            // NOP
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnLvPropertyChanged()
        {
            // NOP
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnLvPropertyChangedCodes(uint num, IntPtr codes)
        {
            // NOP
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnCompleteDownload(IntPtr filename, uint type)
        {
            // NOP
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnNotifyContentsTransfer(uint notify, uint handle, nint filename)
        {
            // NOP
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnWarning(uint warning)
        {
            // Only logs; the warning is still queued by the next check.
            if (warning == (uint)CrErrorCode.CrWarning_RequestDisplayStringList_Success)
            {
                CommonFunction.DebugString(
                    DateTime.Now,
                    "Rcv SDK::OnWarning(RequestDisplayStringList_Success)"
                );
            }

            // Every warning except Cr_IllegalStateError is queued. Entries stay until a poller
            // removes them, so warnings no poller handles accumulate.
            if ((uint)CrErrorCode.Cr_IllegalStateError != warning)
            {
                lock (m_wngList)
                {
                    m_wngList.Add((CrErrorCode)warning);
                }
            }
        }

        /// <summary>
        /// 通知受け取り
        /// </summary>
        public override void OnError(uint error)
        {
            lock (m_errList)
            {
                // Every error code is queued for the connect error watcher or TaskSurveillance.
                m_errList.Add((CrErrorCode)error);
            }
        }

        /// <summary>
        /// 拡張ワーニングの通知受け取り
        /// </summary>
        public override void OnWarningExt(uint warning, System.Int32 param1, System.Int32 param2, System.Int32 param3)
        {
            lock (m_wngExtList)
            {
                // Each extended warning is stored with its three parameters for the upload result
                // poll.
                m_wngExtList.Add(new CRSDKErrorInfo(warning, param1, param2, param3));
            }
        }

        /// <summary>
        /// The remaining callbacks are accepted and ignored.
        /// </summary>
        public override void OnNotifyFTPTransferResult(uint notify, uint success, uint fail) { }
        public override void OnNotifyRemoteTransferResult_file(uint notify, uint per, nint filename) { }
        public override void OnNotifyRemoteTransferResult_data(uint notify, uint per, nint data, ulong size) { }
        public override void OnNotifyRemoteTransferContentsListChanged(uint notify, uint slotNumber, uint addSize) { }
        public override void OnNotifyRemoteFirmwareUpdateResult(uint notify, nint param) { }
        public override void OnReceivePlaybackTimeCode(uint timeCode) { }
        public override void OnReceivePlaybackData(byte mediaType, int dataSize, nint data, long pts, long dts, int param1, int param2) { }

    }
}
