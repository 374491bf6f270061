/*
 * Lets the user connect to a camera through the shared SDK controller, load its grid line settings
 * into the form and write changed settings back. The window subscribes to the controller's common
 * event on load, and unsubscribes and disconnects on close. Every asynchronous result (connect,
 * file-name list, property update, error) arrives through OnUpdateEvent and runs on the UI thread
 * via the dispatcher. A successful connect moves through a firmware check and a file-name list
 * request to ReflectComponentEnable, which fills the toggles and radio buttons from device
 * properties. A progress dialog opened before each request is closed by whichever result handler
 * runs next.
 */
using VALRIREX;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Resources;
using System.Threading.Tasks;

namespace CustomGridLineEditor
{
    /// <summary>
    /// CameraSettingWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class CameraSettingWindow : Window
    {
#region 変数
        /// <summary>
        /// Keyed by the grid line type's numeric value. Each entry holds that type's radio button,
        /// label and file-name label. Only the Custom1 to Custom4 entries get file names from the
        /// camera.
        /// </summary>
        Dictionary<long, CustomRadioComponent> m_optCustom = new Dictionary<long, CustomRadioComponent>();
        /// <summary>
        /// Created just before a connect or save request and shown modally. The next result handler
        /// closes it and sets it to null, so at most one progress dialog is tracked at a time.
        /// </summary>
        ProgressWindow progressWin = null;
        /// <summary>
        /// Static, so a "don't show again" choice lasts for the rest of the process across window
        /// instances. Once set, closing while connected disconnects without asking.
        /// </summary>
        static bool isConfirmShowAgainChecked = false;
#endregion

#region 関数
        /// <summary>
        /// 初期化
        /// </summary>
        public CameraSettingWindow()
        {
            // The named controls used in the map below exist only after InitializeComponent has
            // run.
            InitializeComponent();

            // Dictionary.Add throws on a duplicate key, so each grid line type may appear only
            // once.
            m_optCustom.Add((long)CrGridLineType.CrGridLineType_RuleOf3rdsGrid, new CustomRadioComponent(0, optGridLine0, lblGridLine0, lblGridLineFileName0));
            m_optCustom.Add((long)CrGridLineType.CrGridLineType_SquareGrid, new CustomRadioComponent(1, optGridLine1, lblGridLine1, lblGridLineFileName1));
            m_optCustom.Add((long)CrGridLineType.CrGridLineType_DiagAndSquareGrid, new CustomRadioComponent(2, optGridLine2, lblGridLine2, lblGridLineFileName2));
            m_optCustom.Add((long)CrGridLineType.CrGridLineType_Custom1, new CustomRadioComponent(3, optGridLine3, lblGridLine3, lblGridLineFileName3));
            m_optCustom.Add((long)CrGridLineType.CrGridLineType_Custom2, new CustomRadioComponent(4, optGridLine4, lblGridLine4, lblGridLineFileName4));
            m_optCustom.Add((long)CrGridLineType.CrGridLineType_Custom3, new CustomRadioComponent(5, optGridLine5, lblGridLine5, lblGridLineFileName5));
            m_optCustom.Add((long)CrGridLineType.CrGridLineType_Custom4, new CustomRadioComponent(6, optGridLine6, lblGridLine6, lblGridLineFileName6));

            // Starts in the disconnected state: connect caption, save and both toggles disabled,
            // every radio disabled, background task stopped. Passing false skips the forced
            // disconnect and the error notice.
            ReflectComponentDisable(false); // windowがロードされた段階では機能できないようにしていく
        }

        /// <summary>
        ///  Updateイベント
        /// </summary>
        /// <param name="e"></param>
        public void OnUpdateEvent(CGGCommonEventArgs e)
        {
            // エラーが発生した時
            if (CGGCommonEventType.ERROR == e.Type)
            {
                // Dispatcher.Invoke runs the lambda synchronously on the window's UI thread, which
                // WPF controls require. An ERROR event resets the form with err set to true, which
                // also disconnects and shows a notice.
                Dispatcher.Invoke(() =>
                {
                    // ボタンを元に戻す
                    ReflectComponentDisable(true);
                });
            }
            // connectingを押した時
            else if (CGGCommonEventType.CONNECTING == e.Type)
            {
                Dispatcher.Invoke(() =>
                {
                    // The event's Value is wrapped and passed on; ConnectResultEvent casts its
                    // Result to SDKController.EnumConnectResult.
                    ConnectResultEvent(new WorkResultArgs(e.Value));
                });
            }
            // FileNameList
            else if (CGGCommonEventType.GET_DISPSTRLIST == e.Type)
            {
                Dispatcher.Invoke(() =>
                {
                    // For a file-name list event, Value is later unboxed as a bool success flag.
                    CGLFileNameListResultEvent(new WorkResultArgs(e.Value));
                });
            }
            // プロパティ設定完了
            else if (CGGCommonEventType.UPDATE_PROPERTY == e.Type)
            {
                Dispatcher.Invoke(() =>
                {
                    // For a property update, Value must be a boxed bool (overall success) and
                    // Value2 the list of codes that failed. Event types not tested here are
                    // ignored.
                    PropertyUpdateResultEvent(((bool)e.Value), ((List<CrDevicePropertyCode>)e.Value2));
                });
            }
        }

        /// <summary>
        /// 機能を有効化
        /// </summary>
        private void ReflectComponentEnable()
        {
            // Any exception while reading properties silently ends the method. Controls set before
            // the failure stay as they are, and the background task may already be running.
            try
            {
                // The same button toggles between connect and disconnect; its caption shows which
                // action the next click takes.
                ConnectDisconnect.Content = CommonFunction.GetLocalizeResource("CameraSetting_DisconnectButton");
                saveButton.IsEnabled = true;

                // Paired with StopBackgroundTask in ReflectComponentDisable.
                SDKController.Instance.StartBackgroundTask();

                var gridLineDisplay = SDKController.Instance.GetDeviceProperty(CrDevicePropertyCode.GridLineDisplay);
                // The toggle is enabled only when the property exists and the camera reports it as
                // changeable. Otherwise it stays disabled from ReflectComponentDisable and keeps
                // its previous check state.
                if (gridLineDisplay != null
                    && CrPropertyEnableFlag.CrEnableValue_True == gridLineDisplay.enableFlag)
                {
                    gridLineDisplayOnOff.IsEnabled = true;
                    // Any value other than On, including unknown values, leaves the box unchecked.
                    if (CrGridLineDisplay.CrGridLineDisplay_On == (CrGridLineDisplay)gridLineDisplay.currentValue)
                    {
                        gridLineDisplayOnOff.IsChecked = true;
                    }
                    else
                    {
                        gridLineDisplayOnOff.IsChecked = false;
                    }
                }

                // The playback toggle follows the same rule, based on its own property.
                var gridLineDisplayPlayback = SDKController.Instance.GetDeviceProperty(CrDevicePropertyCode.GridLineDisplayPlayback);
                if (gridLineDisplayPlayback != null
                    && CrPropertyEnableFlag.CrEnableValue_True == gridLineDisplayPlayback.enableFlag)
                {
                    gridLineDisplayPlayOnOff.IsEnabled = true;
                    if (CrGridLineDisplay.CrGridLineDisplay_On == (CrGridLineDisplay)gridLineDisplayPlayback.currentValue)
                    {
                        gridLineDisplayPlayOnOff.IsChecked = true;
                    }
                    else
                    {
                        gridLineDisplayPlayOnOff.IsChecked = false;
                    }
                }

                // Every radio is disabled first; the allowed-values loop below re-enables only the
                // types the camera accepts.
                foreach (KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
                {
                    kvp.Value.SetEnable(false);
                }

                // 格納されているジェネリック　ファイル名の取得
                Dictionary<UInt64, string> dicStr = SDKController.Instance.GetCGLDisplayNameList();
                // A null list leaves the file-name labels as they were.
                if (null != dicStr)
                {
                    foreach (KeyValuePair<UInt64, string> kvp in dicStr)
                    {
                        foreach (KeyValuePair<long, CustomRadioComponent> componment in m_optCustom)
                        {
                            // A list entry fills a label only when its key equals a component key
                            // in the Custom1 to Custom4 range; entries for other keys are skipped.
                            // For example, a key equal to Custom2 sets lblGridLineFileName4's
                            // text.
                            if (((long)CrGridLineType.CrGridLineType_Custom1 <= componment.Key
                                && componment.Key <= (long)CrGridLineType.CrGridLineType_Custom4)
                                && (componment.Key == (long)kvp.Key))
                            {
                                // A component without a file-name label stops the search for this
                                // entry without writing anything.
                                if ((null == componment.Value)
                                    || (null == componment.Value.filename))
                                {
                                    break;
                                }
                                componment.Value.filename.Text = kvp.Value.ToString();
                                // Keys are unique, so at most one component matches and the inner
                                // search can stop.
                                break;
                            }
                        }
                    };
                }
                // GridLineType supplies both the current selection and the list of values the
                // camera accepts.
                var si_DispLines_Settingls = SDKController.Instance.GetDeviceProperty(CrDevicePropertyCode.GridLineType);
                if (null != si_DispLines_Settingls
                    && CrPropertyEnableFlag.CrEnableValue_True == si_DispLines_Settingls.enableFlag)
                {
                    // 有効なIDのラジオボタンのみ選択できるようにする
                    foreach (object val in si_DispLines_Settingls.values)
                    {
                        // Convert.ToByte throws for values above 255 or for values of a type it
                        // cannot convert. Such a value ends the enabling loop, and the buttons for
                        // later values stay disabled.
                        try
                        {
                            foreach (KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
                            {
                                if (kvp.Key == (long)Convert.ToByte(val))
                                {
                                    // A type missing from the camera's list keeps its radio
                                    // disabled, so the user cannot pick it.
                                    kvp.Value.SetEnable(true);
                                }
                            }
                        }
                        catch (Exception)
                        {
                            break;
                        }
                    }

                    // 格納しているIDを選択する
                    switch ((CrGridLineType)si_DispLines_Settingls.currentValue)
                    {
                        // Only these seven types select a radio. Any other current value selects
                        // nothing.
                        case CrGridLineType.CrGridLineType_RuleOf3rdsGrid:
                        case CrGridLineType.CrGridLineType_SquareGrid:
                        case CrGridLineType.CrGridLineType_DiagAndSquareGrid:
                        case CrGridLineType.CrGridLineType_Custom1:
                        case CrGridLineType.CrGridLineType_Custom2:
                        case CrGridLineType.CrGridLineType_Custom3:
                        case CrGridLineType.CrGridLineType_Custom4:
                            foreach (KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
                            {
                                try
                                {
                                    // Comparison is by numeric value. The first match is checked
                                    // and the loop ends; a conversion failure also ends it,
                                    // leaving nothing checked.
                                    if (kvp.Key == (long)Convert.ToByte(si_DispLines_Settingls.currentValue))
                                    {
                                        kvp.Value.opt.IsChecked = true;
                                        break;
                                    }
                                }
                                catch (Exception)
                                {
                                    break;
                                }
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 機能を無効化
        /// </summary>
        private void ReflectComponentDisable(bool err = false)
        {
            // Resets the form to the disconnected look. Check states of the toggles and radios are
            // not cleared, only their enabled state.
            ConnectDisconnect.Content = CommonFunction.GetLocalizeResource("CameraSetting_ConnectButton");
            saveButton.IsEnabled = false;
            // Paired with StartBackgroundTask in ReflectComponentEnable.
            SDKController.Instance.StopBackgroundTask();

            gridLineDisplayOnOff.IsEnabled = false;
            gridLineDisplayPlayOnOff.IsEnabled = false;

            foreach (KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
            {
                kvp.Value.SetEnable(false);
            }

            // err時は強制的にDisconnectする
            if (true == err)
            {
                // With err set, the camera is disconnected before the modal notice, so the notice
                // describes a state that already holds.
                SDKController.Instance.DisconnectFromCamera();

                string error_title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string error_description = CommonFunction.GetLocalizeResource("Common_Error_Disconnect");
                SimpleNotifyWindow win = new SimpleNotifyWindow(this, error_title, error_description); ;
                win.ShowDialog();
            }
        }

        /// <summary>
        /// 接続結果の処理
        /// </summary>
        /// <param name="e"></param>
        private void ConnectResultEvent(WorkResultArgs e)
        {
            // On OK, the camera must report Firmware_Version. A camera without it is disconnected
            // and treated as NotSupportModel, which falls through to the error path below.
            SDKController.EnumConnectResult connectResult = (SDKController.EnumConnectResult)e.Result;
            if (SDKController.EnumConnectResult.OK == connectResult)
            {
                // チェック処理
                var Firmware = SDKController.Instance.GetDeviceProperty(CrDevicePropertyCode.Firmware_Version);
                if (Firmware == null)
                {
                    // 非対応機種のため切断する
                    SDKController.Instance.DisconnectFromCamera();
                    connectResult = SDKController.EnumConnectResult.NotSupportModel;
                }
                else
                {
                    // ファイル名リストを取得し、取得後に切断されていればボタンを元に戻す
                    Task.Run(async () =>
                    {
                        // The request runs on a thread-pool task so the UI thread stays free while
                        // the progress dialog is shown.
                        await SDKController.Instance.DoCGLFileNameListCheck(0);
                    }).ContinueWith(t =>
                    {
                        // ContinueWith runs when the task finishes, whether or not it faulted. If
                        // the camera dropped by then, the form is reset on the UI thread.
                        if (SDKController.Instance.IsConnected() == false)
                        {
                            Dispatcher.Invoke(() =>
                            {
                                // ボタンを元に戻す
                                ReflectComponentDisable();
                            });
                        }
                    });
                    // Returns with the progress dialog still open; CGLFileNameListResultEvent
                    // closes it when the list result arrives.
                    return;
                }
            }

            // Errors from Close are ignored. In that case the field is not cleared, because the
            // assignment is skipped.
            try
            {
                if (progressWin != null)
                {
                    progressWin.Close();
                    progressWin = null;
                }
            }
            catch (Exception)
            {
            }

            // connect失敗時処理
            if (SDKController.EnumConnectResult.OK < connectResult && connectResult <= SDKController.EnumConnectResult.AlreadyConnected)
            {
                // Only results strictly above OK and up to AlreadyConnected show a message; other
                // values close the progress dialog silently. The text is looked up in
                // StaticConnectResultMsgList by numeric value, and the generic connect-failure
                // text is used when no key matches. For example, a result whose value is 2 shows
                // Common_Error_CameraNotDetected.
                string error_title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string error_description = CommonFunction.GetLocalizeResource("Common_Error_FailedConnect_Title");
                foreach (KeyValuePair<long, string> kvp in CommonDefine.StaticConnectResultMsgList)
                {
                    if (kvp.Key == (long)connectResult)
                    {
                        error_description = CommonFunction.GetLocalizeResource(kvp.Value);
                        break;
                    }
                }

                SimpleNotifyWindow win = new SimpleNotifyWindow(this, error_title, error_description);
                win.ShowDialog();
            }
        }

        /// <summary>
        /// 格納されているジェネリック　ファイル名の取得完了後の処理
        /// </summary>
        /// <param name="e"></param>
        private void CGLFileNameListResultEvent(WorkResultArgs e)
        {
            // Ends the connect sequence by closing the progress dialog first, so the follow-up
            // notice or the filled form is not hidden behind it.
            try
            {
                if (progressWin != null)
                {
                    progressWin.Close();
                    progressWin = null;
                }
            }
            catch (Exception)
            {
            }

            // The unboxing cast throws if the result is null or not a bool.
            if ((bool)e.Result)
            {
                // Success moves the form into the connected state, filled from the camera's
                // current properties.
                ReflectComponentEnable();
            }
            else
            {
                string error_title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string error_description = CommonFunction.GetLocalizeResource("Common_Error_FailedConnect_FirmwareVersion");
                SimpleNotifyWindow win = new SimpleNotifyWindow(this, error_title, error_description);
                win.ShowDialog();

                // The disconnect happens after the modal notice is dismissed, so the camera stays
                // connected while the user reads it.
                SDKController.Instance.DisconnectFromCamera();

                // ボタンを元に戻す
                ReflectComponentDisable();
            }
        }

        /// <summary>
        /// プロパティ決め完了後の処理
        /// </summary>
        /// <param name="e"></param>
        private void PropertyUpdateResultEvent(bool success, List<CrDevicePropertyCode> unsuccessDP)
        {
            // Closes the progress dialog before reporting, as in the other result handlers.
            try
            {
                if (progressWin != null)
                {
                    progressWin.Close();
                    progressWin = null;
                }
            }
            catch (Exception)
            {
            }

            // On success the window closes after the notice. Window_Closed then disconnects, which
            // matches the disconnect-after-setting line appended to the message.
            if (true == success)
            {
                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                string description = CommonFunction.GetLocalizeResource("CameraSetting_SettingUpComplete");
                // The two resource strings are joined with a newline into one notice.
                description = description + "\n" + CommonFunction.GetLocalizeResource("Common_Disconnect_After_Setting");
                SimpleNotifyWindow win = new SimpleNotifyWindow(this, title, description);
                win.ShowDialog();
                Close();
                return;
            }
            else
            {
                // On failure, one line is appended to the heading for each failed grid line
                // property. Other codes add nothing, so an empty list shows only the heading. The
                // window stays open so the user can try again.
                string description = CommonFunction.GetLocalizeResource("CameraSetting_Error_ConfigurationFailureTitle");
                foreach (CrDevicePropertyCode dp in unsuccessDP)
                {
                    if (CrDevicePropertyCode.GridLineDisplay == dp)
                    {
                        description = description + "\n" + CommonFunction.GetLocalizeResource("CameraSetting_Error_FailedGridLineDisplaySetting");
                    }
                    else if (CrDevicePropertyCode.GridLineDisplayPlayback == dp)
                    {
                        description = description + "\n" + CommonFunction.GetLocalizeResource("CameraSetting_Error_GridLineDisplay_FailedSettingPlayback");
                    }
                    else if (CrDevicePropertyCode.GridLineType == dp)
                    {
                        description = description + "\n" + CommonFunction.GetLocalizeResource("CameraSetting_Error_FailedDisplayGridSetting");
                    }
                }

                string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                SimpleNotifyWindow win = new SimpleNotifyWindow(this, title, description);
                win.ShowDialog();
            }
        }

        /// <summary>
        /// CameraSettingウィンドウを表示時の確認イベント
        /// </summary>
        /// <param name="e"></param>
        private void ConfirmDialogResultCheckEvent(ConfirmCheckEventArgs e)
        {
            // Only YES closes the window, and Window_Closed then disconnects. The checkbox is
            // remembered only together with YES, so a checked NO is not kept.
            if (ConfirmResultValue.YES == e.Result)
            {
                // 次回表示しないかチェック
                if (ConfirmCheckValue.CHECK == e.IsCheck)
                {
                    isConfirmShowAgainChecked = true;
                }
                Close();
            }
        }
#endregion

#region イベント処理

        /// <summary>
        /// ウィンドウロード完了時イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // ドラッグ処理
            MouseLeftButtonDown += (s, d) =>
            {
              // Lets the user move the window by pressing the left button anywhere on it.
              DragMove();
            };

            // Subscribing on load means SDK events reach this window only once its controls exist.
            // The subscription is removed in Window_Closed.
            SDKController.Instance.m_eventCommon += OnUpdateEvent;
        }

        /// <summary>
        /// ウィンドウを閉じた時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Every way of closing the window goes through here, so the camera is disconnected and
            // the window stops receiving SDK events once closed.
            SDKController.Instance.DisconnectFromCamera();
            SDKController.Instance.m_eventCommon -= OnUpdateEvent;
        }

        /// <summary>
        /// ウィンドウを閉じる前のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
        }

        /// <summary>
        /// 接続・切断ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectDisconnect_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Without an initialized SDK, no connection is attempted and a connect-failure
                // notice is shown instead.
                if (SDKController.Instance.IsInitialized() == false)
                {
                    string error_title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                    string error_description = CommonFunction.GetLocalizeResource("Common_Error_FailedConnect_Title");
                    SimpleNotifyWindow win = new SimpleNotifyWindow(this, error_title, error_description);
                    win.ShowDialog();
                    return;
                }
                
                // When connected, the button disconnects; otherwise it starts an asynchronous
                // connect whose result returns as a CONNECTING event.
                if (SDKController.Instance.IsConnected())
                {
                    SDKController.Instance.DisconnectFromCamera();
                    ReflectComponentDisable();
                }
                else
                {
                    string message = "";
                    // The dialog is created before the request and shown after it, and ShowDialog
                    // blocks this handler until a result handler closes the dialog. If a result
                    // handler has already set progressWin to null, no dialog is shown.
                    progressWin = new ProgressWindow(message, CommonFunction.GetLocalizeResource("Common_General_Connect"));
                    SDKController.Instance.DoConnectToCamera(5);

                    if (progressWin != null)
                    {
                        progressWin.ShowDialog();
                    }
                }
            }
            catch (Exception)
            {
                //発生しない想定
            }
        }

        /// <summary>
        /// 確認ウィンドウを表示する
        /// </summary>
        /// <param name="descript"></param>
        private void preWindowClose(string descript)
        {
            try
            {
                // Defaults to not closing; only the paths below that need no confirmation set it.
                bool isWindowClose = false;

                if (SDKController.Instance.IsInitialized()
                    && SDKController.Instance.IsConnected())
                {
                    // Asks with a NoYes dialog unless the user earlier checked "don't show again".
                    // In the asking path, ConfirmDialogResultCheckEvent handles closing.
                    if (isConfirmShowAgainChecked == false)
                    {
                        string title = "";
                        ConfirmCheckWindow win = new ConfirmCheckWindow(this, title, descript,
                            ConfirmButtonType.NoYes, null, true, false);
                        win.m_event += ConfirmDialogResultCheckEvent;
                        win.ShowDialog();
                    }
                    else
                    {
                        // The skip path disconnects before closing, although Window_Closed
                        // disconnects as well.
                        SDKController.Instance.DisconnectFromCamera();
                        isWindowClose = true;
                    }
                }
                else
                {
                    // When the SDK is not initialized or not connected, there is nothing to
                    // confirm, so the window closes at once.
                    isWindowClose = true;
                }

                if (isWindowClose)
                {
                    Close();
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Cancelボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Cancel shares the confirmation path so that leaving while connected is confirmed
            // first.
            string descript = CommonFunction.GetLocalizeResource("Common_General_ChangeDisconnectConfirmation");
            preWindowClose(descript);
        }

        /// <summary>
        /// Saveボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveButton_Click(object sender, RoutedEventArgs e)
        {
            // Writes both display toggles, and the grid line type if a radio is checked, then
            // starts the update check. PropertyUpdateResultEvent reports the outcome and closes
            // the progress dialog.
            string title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
            if (false == SDKController.Instance.IsConnected())
            {
                string descript = CommonFunction.GetLocalizeResource("CameraSetting_Error_NotConnectedCamera");
                SimpleNotifyWindow win = new SimpleNotifyWindow(this, title, descript);
                win.ShowDialog();
                return;
            }

            var gridLineDisplay = SDKController.Instance.GetDeviceProperty(CrDevicePropertyCode.GridLineDisplay);
            // A missing GridLineDisplay property does not block saving; only a property that is
            // present but not changeable does.
            if (gridLineDisplay != null
                && CrPropertyEnableFlag.CrEnableValue_True != gridLineDisplay.enableFlag)
            {
                string descript = CommonFunction.GetLocalizeResource("Common_Error_FailedCameraSetup");
                SimpleNotifyWindow win = new SimpleNotifyWindow(this, title, descript);
                win.ShowDialog();
                return;
            }

            // Unchecked toggles send Off. For example, display checked and playback unchecked
            // sends On for display and Off for playback.
            CrGridLineDisplay gridLineDisplay_Property = CrGridLineDisplay.CrGridLineDisplay_Off;
            CrGridLineDisplay si_LineDisp_Property = CrGridLineDisplay.CrGridLineDisplay_Off;

            if ((bool)gridLineDisplayOnOff.IsChecked)
            {
                gridLineDisplay_Property = CrGridLineDisplay.CrGridLineDisplay_On;
            }

            if ((bool)gridLineDisplayPlayOnOff.IsChecked)
            {
                si_LineDisp_Property = CrGridLineDisplay.CrGridLineDisplay_On;
            }

            // Each property is sent as UInt8 holding the enum's numeric value.
            CrDeviceProperty<byte> gridLineDisplay_DP = new CrDeviceProperty<byte>();
            gridLineDisplay_DP.code = CrDevicePropertyCode.GridLineDisplay;
            gridLineDisplay_DP.valueType = CrDataType.CrDataType_UInt8;
            gridLineDisplay_DP.currentValue = (byte)gridLineDisplay_Property;

            CrDeviceProperty<byte> si_LineDisp_DP = new CrDeviceProperty<byte>();
            si_LineDisp_DP.code = CrDevicePropertyCode.GridLineDisplayPlayback;
            si_LineDisp_DP.valueType = CrDataType.CrDataType_UInt8;
            si_LineDisp_DP.currentValue = (byte)si_LineDisp_Property;

            SDKController.Instance.SetDeviceProperty(gridLineDisplay_DP);
            SDKController.Instance.SetDeviceProperty(si_LineDisp_DP);

            CrDeviceProperty<byte> si_DispLines_SettingDP = new CrDeviceProperty<byte>();
            // The first checked radio found sets GridLineType, with its key cast to byte as the
            // value. Only one type value is sent.
            foreach (KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
            {
                if ((bool)kvp.Value.opt.IsChecked)
                {
                    si_DispLines_SettingDP.code = CrDevicePropertyCode.GridLineType;
                    si_DispLines_SettingDP.valueType = CrDataType.CrDataType_UInt8;
                    si_DispLines_SettingDP.currentValue = (byte)kvp.Key;

                    SDKController.Instance.SetDeviceProperty(si_DispLines_SettingDP);
                    break;
                }
            }

            // The three property objects just built are passed together to
            // DoUpdateCheck_DeviceProperty in this order.
            List<CrDeviceProperty<byte>> checkData = new List<CrDeviceProperty<byte>>();
            checkData.Add(gridLineDisplay_DP);
            checkData.Add(si_LineDisp_DP);
            checkData.Add(si_DispLines_SettingDP);

            string message = "";
            // As with connecting, the dialog is shown after the request starts, and is skipped if
            // the result handler has already set progressWin to null.
            progressWin = new ProgressWindow(message, CommonFunction.GetLocalizeResource("CameraSetting_SettingUp"));
            SDKController.Instance.DoUpdateCheck_DeviceProperty(checkData);

            if (progressWin != null)
            {
                progressWin.ShowDialog();
            }
        }
#endregion
    }
}
