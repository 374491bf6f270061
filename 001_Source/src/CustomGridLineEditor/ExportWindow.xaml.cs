/*
 * Previews a rendered grid-line image, lets the user choose a PNG destination, writes the image
 * and optional crop-line data to disk, and can then upload the saved file to a connected camera as
 * one of four custom grid-line slots. Camera connection, slot-name retrieval and upload run
 * asynchronously in SDKController, and their results return through OnUpdateEvent, which marshals
 * each result onto the UI thread and hands it to a matching handler. The progressWin field is
 * shared: a modal progress window is stored there before a connect or upload, and the handler that
 * receives the result closes it and clears the field. ReflectComponentEnable and
 * ReflectComponentDisable keep the camera controls in step with the connection state. An export
 * runs btnExport_Click, then PreCheckExport, DoExport, SubExportToFile and fileSave, and reaches
 * SubExportToCamera only when upload was requested and the file was saved within the size limit.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using System.Threading.Tasks;

namespace CustomGridLineEditor
{
    /// <summary>
    /// ExportWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class ExportWindow : CustomWindowBase
    {
        /**
         * 定数の定義
         */
        private enum EnumFileSaveResult
        {
            /// <summary>
            /// OK means the file was written within the size limit. NG_SAVE means the write failed.
            /// WNG_SIZEOVER means the file was written but is larger than 256 KiB; SubExportToFile
            /// reports that as a warning and it blocks the camera upload.
            /// </summary>
            OK = 0,
            NG_SAVE,
            WNG_SIZEOVER
        }
        /// <summary>
        /// btnInfo_Click opens this through the shell, so it appears in the default browser.
        /// </summary>
        private const string SUPPORT_URL = "https://support.example/digital-imaging/custom-grid-line";
        /// <summary>
        /// GetDirectoryName only strips the trailing separator here, so the value starts with a
        /// separator and setSavePath can append it directly to selectPath to form nested card
        /// folders.
        /// </summary>
        private static readonly string OPTION_SAVE_DIR_SD_CARD = Path.GetDirectoryName("/PRIVATE/SONY/PRO/GRIDLINE/") ?? "";
        private static readonly string OPTION_SAVE_DIR_CF_EXPRESS = Path.GetDirectoryName("/SONY/PRO/GRIDLINE/") ?? "";

        /**
         * メンバの定義
         */
        // プレビュー用
        private bool isRotate = false;
        /// <summary>
        /// The source encoder from the editor. Its Frames[0] is read both for the preview and for
        /// the saved file, so it must be non-null and hold at least one frame.
        /// </summary>
        private BitmapEncoder? canvasImage = null;
        private CommonDefine.EnumDrawAspectRatioType aspectType = CommonDefine.EnumDrawAspectRatioType.RATIO_4_3;
        /// <summary>
        /// Chooses the preview rotation in previewCanvasImage and whether createSaveImage rotates
        /// the image back before saving.
        /// </summary>
        private CommonDefine.EnumDrawOrientationType orientType = CommonDefine.EnumDrawOrientationType.HORIZONTAL;
        /// <summary>
        /// When non-null, fileSave passes this rectangle to CropLineWriter with each coordinate
        /// truncated to int.
        /// </summary>
        private Rect? cropRectangle = null;

        // 基本パス情報
        private string selectPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
        /// <summary>
        /// Together with selectPath this is the last choice made in the save dialog. setSavePath
        /// combines the two into txtSavePath, and the export reads that text, not these fields.
        /// </summary>
        private string saveFileName = "CustomGridLine.png";
        /// <summary>
        /// Static, so it outlives this window. Once the user ticks the box and answers YES, later
        /// windows in the same process close without the disconnect prompt.
        /// </summary>
        private static bool isConfirmShowAgainChecked = false;

        // Progressバー表示用スレッド
        private ProgressWindow? progressWin = null;

        /// <summary>
        /// The keys are the SDK custom grid-line type values. DoExport uses the key of the checked
        /// radio as the upload target, and ReflectComponentEnable matches these keys against the
        /// names reported by the camera.
        /// </summary>
        private Dictionary<long, CustomRadioComponent> m_optCustom = new Dictionary<long, CustomRadioComponent>();

        public ExportWindow(BitmapEncoder encoder, Rect? cropShape, CommonDefine.EnumDrawAspectRatioType ratioType, CommonDefine.EnumDrawOrientationType oriType, bool rotateParam, OnShownStatusChanged onShownStatusChanged)
            : base(onShownStatusChanged)
        {
            this.aspectType = ratioType;
            this.orientType = oriType;
            this.isRotate = rotateParam;
            this.canvasImage = encoder;
            this.cropRectangle = cropShape;
            InitializeComponent();
            // Must run after InitializeComponent and after orientType and isRotate are set,
            // because it writes to named elements and picks rotation angles from those fields.
            previewCanvasImage(this.canvasImage);
            // The four slots must be registered before ReflectComponentDisable runs, because it
            // iterates this dictionary to disable each one.
            m_optCustom.Add((long)VALRIREX.CrGridLineType.CrGridLineType_Custom1, new CustomRadioComponent(0, this.btnCustom1, this.lblGridLine1, this.custom1FileName));
            m_optCustom.Add((long)VALRIREX.CrGridLineType.CrGridLineType_Custom2, new CustomRadioComponent(1, this.btnCustom2, this.lblGridLine2, this.custom2FileName));
            m_optCustom.Add((long)VALRIREX.CrGridLineType.CrGridLineType_Custom3, new CustomRadioComponent(2, this.btnCustom3, this.lblGridLine3, this.custom3FileName));
            m_optCustom.Add((long)VALRIREX.CrGridLineType.CrGridLineType_Custom4, new CustomRadioComponent(3, this.btnCustom4, this.lblGridLine4, this.custom4FileName));
            // Puts the window in the disconnected state: the slot list is hidden, camera export is
            // unticked and the SDK background task is stopped.
            ReflectComponentDisable();

            // ウィンドウ初期化時にタイトルバーの色を設定
            this.SourceInitialized += (s, e) =>
            {
                // The title-bar color is set on SourceInitialized because the native window handle
                // exists from that point on.
                WindowTitleBarHelper.SetTitleBarColor(this);
            };
        }

        /// <summary>
        /// Windowロード時関数
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // タイトルバーのドラッグイベントを登録
            MouseLeftButtonDown += (a, d) => { DragMove(); };
            // EventHandler登録
            SDKController.Instance.m_eventCommon += OnUpdateEvent;

            // 起動直後にPCのデスクトップに空白のテキストボックスが表示されないように調整
            setSavePath();
        }

        /// <summary>
        /// Windowクローズイベント関数
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void Window_Closed(object sender, EventArgs e)
        {
            // Every close ends the camera session, whichever button or path triggered it.
            SDKController.Instance.DisconnectFromCamera();
            // EventHandler解除
            SDKController.Instance.m_eventCommon -= OnUpdateEvent;
        }

        /// <summary>
        /// 保存確認ダイアログ
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The prompt appears only while a camera is connected; otherwise the close goes ahead
            // without asking.
            if (SDKController.Instance.IsInitialized() && SDKController.Instance.IsConnected())
            {
                // Once the static flag is set, the prompt is skipped for the rest of the process.
                if (isConfirmShowAgainChecked == false)
                {
                    String desc = CommonFunction.GetLocalizeResource("Common_General_ChangeDisconnectConfirmation");
                    String detail = "";

                    bool shouldClose = false;
                    var confirmWindow = new ConfirmCheckWindow(this, detail, desc, ConfirmButtonType.NoYes, WindowGrayOut, showCheckBox: true);
                    // shouldClose becomes true only on YES, and the "don't show again" tick is
                    // remembered only together with YES.
                    confirmWindow.m_event += new ConfirmCheckEventHandler((eventArgs) =>
                    {
                        if (eventArgs.Result == ConfirmResultValue.YES)
                        {
                            if (ConfirmCheckValue.CHECK == eventArgs.IsCheck)
                            {
                                isConfirmShowAgainChecked = true;
                            }
                            shouldClose = true;
                        }
                    });
                    // ShowDialog blocks until the dialog closes, so shouldClose holds the final
                    // answer when it is read below.
                    confirmWindow.ShowDialog();
                    if (!shouldClose)
                    {
                        // Cancelling the close keeps both the window and the connection alive.
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// クローズボタン押下のイベント.
        /// 保存確認ダイアログでNOが払われた時のこのアプリだけを落とす処理
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Window_Closing, which may cancel the close, and then Window_Closed,
            // which disconnects the camera.
            this.Close();
        }

        /// <summary>
        /// 保存先指定のテキストボックスのマウスダウンイベント
        /// テキストボックスに入力するのではなく、パスと保存名称をOSの保存ダイアログから決めさせる方式をとる
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void txtSavePath_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            // ファイル選択ダイアログを設定
            SaveFileDialog saveFileDialog = new SaveFileDialog
            {
                Filter = "PNG File|*.png",
                FileName = this.saveFileName,
                InitialDirectory = this.selectPath,
                OverwritePrompt = false,
            };
            // OverwritePrompt is off because PreCheckExport asks about overwriting at export time.
            // A false result means the user cancelled, and the earlier path is kept.
            var result = saveFileDialog.ShowDialog();
            if (result == false)
            {
                return;
            }
            // The extension check ignores case. Any other extension is kept and ".png" is
            // appended, so "grid.jpg" becomes "grid.jpg.png".
            if (Path.GetExtension(saveFileDialog.FileName).ToLower() != ".png")
            {
                saveFileDialog.FileName = saveFileDialog.FileName + ".png";
            }
            string fileName = Path.GetFileName(saveFileDialog.FileName);
            // The full name, extension included, must be 1 to 63 characters from ASCII letters,
            // digits, space and the listed punctuation, and must not start with a dot. "grid.png"
            // passes, while ".png" or any name with non-ASCII characters fails, so the stem can be
            // at most 59 characters.
            string pattern = @"^(?!\.)([a-zA-Z0-9 #$%&'()+,.;=@\[\]^_`{}-]{1,63})$";
            // On rejection the previous selectPath and saveFileName stay in effect.
            if (!Regex.IsMatch(fileName, pattern))
            {
                String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                String desc = CommonFunction.GetLocalizeResource("Export_Error_InvalidOutputFileName");

                var errorWindow = new SimpleNotifyWindow(this, title, desc, WindowGrayOut);
                errorWindow.ShowDialog();
                return;
            }

            // ファイルを保存
            this.selectPath = Path.GetDirectoryName(saveFileDialog.FileName) ?? "";
            // Only after both fields are updated does setSavePath rebuild the text box, so the
            // card subfolder option is applied again.
            this.saveFileName = Path.GetFileName(saveFileDialog.FileName) ?? "";
            setSavePath();
        }

        /// <summary>
        /// infoボタン押下のイベント
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void btnInfo_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // UseShellExecute must be true for a URL to open in the default browser instead of
                // being run as an executable.
                Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = SUPPORT_URL });
            }
            catch (Exception)
            {
                // ブラウザに遷移できない場合はエラーを表示
                String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                String desc = CommonFunction.GetLocalizeResource("Common_Error_OpenBrowser");

                // GetWindow(this) returns this window, so the error dialog is owned by it just
                // like the other dialogs.
                var errorWindow = new SimpleNotifyWindow(Window.GetWindow(this), title, desc, WindowGrayOut);
                errorWindow.ShowDialog();
            }
        }

        /// <summary>
        /// 接続・切断ボタン押下時のイベント
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void btnConnectDisconnect_Click(object sender, RoutedEventArgs e)
        {
            try 
            {
                // Without an initialized SDK, neither connecting nor disconnecting can work, so
                // the button only reports a connection failure.
                if (!SDKController.Instance.IsInitialized())
                {
                    // 初期化失敗
                    String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                    String desc = CommonFunction.GetLocalizeResource("Common_Error_FailedConnect_Title");
                    var errorWindow = new SimpleNotifyWindow(this, title, desc, WindowGrayOut);
                    errorWindow.ShowDialog();
                    return;
                }
                if (SDKController.Instance.IsConnected()) 
                {
                    // 接続状態なので、切断を行う
                    SDKController.Instance.DisconnectFromCamera();
                    // After a manual disconnect the camera controls are hidden and camera export
                    // is unticked.
                    ReflectComponentDisable();
                } 
                else 
                {
                    // 未接続状態なので、接続を行う
                    String desc = "";
                    // Kept in a field so that ConnectResultEvent_ExpWin or
                    // CGLFileNameListResultEvent_ExpWin can close it when the asynchronous connect
                    // reports back.
                    this.progressWin = new ProgressWindow(desc, CommonFunction.GetLocalizeResource("Common_General_Connect"), WindowGrayOut);
                    this.progressWin.Owner = this;

                    // 非同期の接続処理中はProgressBarを表示する
                    SDKController.Instance.DoConnectToCamera();
                    if (this.progressWin != null)
                    {
                        // ShowDialog runs a nested message loop. That lets the UI-thread result
                        // handler close the window, which makes this call return.
                        this.progressWin.ShowDialog();
                    }
                }
            }
            catch (Exception) 
            {
            }
        }

        /// <summary>
        /// Cancelボタン押下時のイベント
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel behaves like the close button, including the disconnect confirmation.
            btnClose_Click(sender, e);
        }

        /// <summary>
        /// Returns two flags, the path and a message. The second flag is true only for OK, and
        /// DoExport reads just that flag, the path and the message. The first flag is true for OK,
        /// for both size-over cases and for InvalidOperationException.
        /// </summary>
        private (bool, bool, string, string) SubExportToFile(bool willUpload)
        {
            // PC側に出力を行う
            var saveFileFullPath = "";
            var message = "";

            // Taken from the displayed path, so the card subfolders added by setSavePath are part
            // of it. The result is empty for a bare root or a name with no directory part.
            String dir = Path.GetDirectoryName(this.txtSavePath.Text) ?? "";
            if (string.IsNullOrEmpty(dir))
            {
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportFile");
                return (false, false, saveFileFullPath, message);
            }
            // The folder may not exist yet, for example the nested card folders when the folder
            // style option is ticked.
            if (!System.IO.Directory.Exists(dir))
            {
                System.IO.Directory.CreateDirectory(dir);
            }
            saveFileFullPath = this.txtSavePath.Text;
            // NG_SAVE is the default so that an early failure is reported as a failed save.
            var resultCode = EnumFileSaveResult.NG_SAVE;
            try
            {
                // Only InvalidOperationException is caught here; other exceptions reach DoExport's
                // catch. BitmapEncoder.Save throws InvalidOperationException when the same encoder
                // is saved a second time.
                resultCode = fileSave(saveFileFullPath);
            }
            catch (InvalidOperationException)
            {
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportFile");
                return (true, false, saveFileFullPath, message);
            }
            if (EnumFileSaveResult.NG_SAVE == resultCode)
            {
                // 保存に失敗
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportFile");
                return (false, false, saveFileFullPath, message);
            }
            else if (EnumFileSaveResult.WNG_SIZEOVER == resultCode && !willUpload)
            {
                // 保存成功(サイズ超過警告的)
                message = CommonFunction.GetLocalizeResource("Export_SucceedSave") + "\n" +
                          CommonFunction.GetLocalizeResource("Export_Error_LimitImageSize");
                return (true, false, saveFileFullPath, message);
            }
            else if (EnumFileSaveResult.WNG_SIZEOVER == resultCode && willUpload)
            {
                // 保存成功(サイズ超過警告的 & カメラエクスポートを実行する 場合は行わない)
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedSettingCamera") + "\n" +
                          CommonFunction.GetLocalizeResource("Export_Error_LimitImageSize_Upload");
                return (true, false, saveFileFullPath, message);
            }
            else if (EnumFileSaveResult.OK == resultCode)
            {
                // 保存完了
                message = CommonFunction.GetLocalizeResource("Export_SucceedSave");
                return (true, true, saveFileFullPath, message);
            }
            // 保存に失敗
            message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportFile");
            return (false, false, saveFileFullPath, message);
        }

        /// <summary>
        /// Checks the media slots and starts the upload only when at least one reported slot is
        /// Available. The returned flag means the progress dialog ran, so UploadResultEvent has
        /// already shown the outcome and closed the window; it does not mean the upload succeeded.
        /// </summary>
        private (string, bool) SubExportToCamera(long selectCGLType, string saveFileFullPath)
        {
            // カメラ側に出力を行う
            var message = "";
            bool isCameraExportDone = false;
            if (!SDKController.Instance.IsConnected())
            {
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportCamera_Others");
                return (message, isCameraExportDone);
            }

            // Either property can be null when the camera does not report that slot, so nulls are
            // filtered out next.
            var slot1PropNode = SDKController.Instance.GetDeviceProperty(VALRIREX.CrDevicePropertyCode.FreeSlot1_Status);
            var sdPropNode = SDKController.Instance.GetDeviceProperty(VALRIREX.CrDevicePropertyCode.FreeSlot3_Status);
            IEnumerable<VALRIREX.CrDeviceProperty<object>?> propList = from slot in
                new List<VALRIREX.CrDeviceProperty<object>?> { slot1PropNode, sdPropNode }
                                                                     where slot != null
                                                                     select slot;
            // No slot status was reported at all.
            if (propList.Count() == 0)
            {
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportCamera_Others");
                return (message, isCameraExportDone);
            }

            // 挿入済みスロットのみに絞る
            IEnumerable<VALRIREX.CrDeviceProperty<object>?> validSlotList = from slot in propList
                                                                          where (VALRIREX.CrSlotStatus)slot.currentValue != VALRIREX.CrSlotStatus.NotInserted
                                                                          select slot;
            // Every reported slot is NotInserted.
            if (validSlotList.Count() == 0)
            {
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportCamera_NotInsertedMedia");
                return (message, isCameraExportDone);
            }

            // 上記の結果を元に、メディアが正常なものが無ければエラー
            var normalMedia = from slot in validSlotList
                              where (VALRIREX.CrSlotStatus)slot.currentValue == VALRIREX.CrSlotStatus.Available
                              select slot;
            // Media is inserted but none is Available. For example, slot 1 inserted in another
            // state and slot 3 NotInserted gives the unable-to-load message.
            if (normalMedia.Count() == 0)
            {
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportCamera_UnableLoadMedia");
                return (message, isCameraExportDone);
            }

            // The slot number is the m_optCustom key chosen in DoExport, cast to int, and the file
            // is the one just written by SubExportToFile.
            var ret = SDKController.Instance.UploadCGLFile((int)selectCGLType, saveFileFullPath);
            if (VALRIREX.Error.IsFailed((VALRIREX.CrErrorCode)ret))
            {
                // マニュアルではExecute時はプロパティが”Busy”もできる仕様のようだが、返却されるエラーコードが視認できないので
                // エラーが発生しないことを前提に組む
                message = CommonFunction.GetLocalizeResource("Export_Error_FailedExportCamera_Others");
                return (message, isCameraExportDone);
            }

            String desc = "";
            // Stored in the field so that UploadResultEvent can close it when the result arrives.
            this.progressWin = new ProgressWindow(desc, CommonFunction.GetLocalizeResource("Export_Exporting"), WindowGrayOut);
            this.progressWin.Owner = this;

            // 非同期処理中はProgressBarを表示する
            SDKController.Instance.DoUploadCGLFileResultCheck();
            if (this.progressWin != null)
            {
                // Returns only once UploadResultEvent has closed the progress window, and by then
                // that handler has shown the result and closed this window.
                this.progressWin.ShowDialog();
                isCameraExportDone = true;
            }

            return (message, isCameraExportDone);
        }

        /// <summary>
        /// Returns false only when something already exists at the target path and the user did not
        /// choose YES. Path.Exists is true for a directory as well as a file.
        /// </summary>
        private bool PreCheckExport()
        {
            // PC側に既にファイルが存在する場合、上書き確認を行う
            if (System.IO.Path.Exists(this.txtSavePath.Text))
            {
                String title = "";
                String desc = "";
                desc += CommonFunction.GetLocalizeResource("Export_Warning_ConfirmFileOverWrite");
                desc += "\n\n" + CommonFunction.GetLocalizeResource("Export_Info_ChangeToFilePath");

                // The "don't show again" box is hidden because an overwrite must be confirmed
                // every time.
                var confirmWindow = new ConfirmCheckWindow(this, title, desc, ConfirmButtonType.NoYes, WindowGrayOut,
                                                                                showCheckBox: false);
                confirmWindow.Owner = this;

                bool willOverWrite = false;
                confirmWindow.m_event += new ConfirmCheckEventHandler((e) =>
                {
                    if (e.Result == ConfirmResultValue.YES)
                    {
                        willOverWrite = true;
                    }
                });

                // ShowDialog blocks, so willOverWrite holds the answer when it is checked.
                confirmWindow.ShowDialog();
                if (!willOverWrite)
                {
                    return false;
                }
            }

            return true;
        }
        /// <summary>
        /// Returns the combined message, whether the upload progress flow ran, and isDone. isDone
        /// is true as soon as SubExportToFile has returned, even if the save failed, because the
        /// message then carries the failure.
        /// </summary>
        private (string, bool, bool) DoExport()
        {
            bool is_upload_result = false;
            bool isDone = false;
            string message_pc_save = "";
            string message_upload = "";
            string message_exception = "";
            try
            {
                // カメラ出力するかどうかの判定
                bool willUpload = this.chkCameraExport.IsChecked ?? false;
                // -1 marks "no slot selected", since none of the real keys is negative.
                long selectCGLType = -1;
                bool isSelected = true;
                if (willUpload)
                {
                    foreach(KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
                    {
                        // The first checked radio found is used.
                        if (kvp.Value.opt?.IsChecked ?? false)
                        {
                            selectCGLType = kvp.Key;
                            break;
                        }
                    }
                    // With upload requested and no slot chosen, nothing is written. isDone stays
                    // false, so btnExport_Click shows this error and keeps the window open.
                    if (selectCGLType == -1)
                    {
                        message_upload = CommonFunction.GetLocalizeResource("Export_Error_NotSelectCustomNumber");
                        isSelected = false;
                    }
                }

                if (isSelected)
                {
                    // PC側に出力を行う
                    var subResult = this.SubExportToFile(willUpload);
                    message_pc_save = subResult.Item4;
                    // Set before the upload step, so btnExport_Click also treats a failed save as
                    // done and closes the window after showing the message.
                    isDone = true;

                    // カメラ転送のフラグが立っている場合、Cameraへ出力を行う
                    if (willUpload && subResult.Item2)
                    {
                        // カメラ側に出力を行う
                        var cameraResult = this.SubExportToCamera(selectCGLType, subResult.Item3);
                        // Stays empty when the upload went ahead, so the combined message then
                        // holds only the save text.
                        message_upload = cameraResult.Item1;
                        is_upload_result = cameraResult.Item2;
                    }
                }
            }
            catch (Exception)
            {
                // A failure anywhere above leaves isDone as it was. If it fails before the save
                // returned, the window stays open with this message.
                message_exception = CommonFunction.GetLocalizeResource("Export_Error_FailedExportFile");
            }
            // For example, save text "S" and upload text "U" combine to "S\n<camera failure
            // header>\n\nU". With only a missing slot, the message starts with "\n" because the
            // save text is empty.
            return (
                message_pc_save + 
                (message_upload.Length == 0 ? ("") : ("\n" + CommonFunction.GetLocalizeResource("Export_Error_FailedPCSave_FailedExportCamera") + "\n\n")) +
                message_upload + 
                (message_exception.Length == 0 ? ("") : ("\n")) + 
                message_exception, 
                is_upload_result,
                isDone
            );
        }

        /// <summary>
        /// The overwrite check runs first, and declining it leaves the window open with nothing
        /// written.
        /// </summary>
        private void btnExport_Click(object sender, RoutedEventArgs e)
        {
            if (!PreCheckExport())
            {
                return;
            }

            // 出力結果メッセージの取り出し
            string message = "";
            bool is_upload_result = false;
            bool isDone = false;
            // DoExport catches its own errors, so this catch is a second guard. If it ever fires,
            // isDone stays false and an empty error message is shown.
            try
            {
                (message, is_upload_result, isDone) = DoExport();
            }
            catch (Exception)
            {
            }

            try
            {
                // 出力結果の応じてShowDialog
                if (!isDone)
                {
                    // エラーの通知
                    String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                    var errorWindow = new SimpleNotifyWindow(this, title, message, WindowGrayOut);
                    errorWindow.ShowDialog();
                    return;
                }
                // When the upload progress flow ran, UploadResultEvent has already shown the
                // result, so no second dialog appears here.
                if (!is_upload_result)
                {
                    // 成功
                    String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                    var errorWindow = new SimpleNotifyWindow(this, title, message, WindowGrayOut);
                    errorWindow.ShowDialog();
                }
                // Disconnecting before Close means Window_Closing finds no connection and closes
                // without the prompt.
                SDKController.Instance.DisconnectFromCamera();
                this.Close();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// ファイルの保存を行う関数
        /// </summary>
        /// <param name="filePath">ファイルパス</param>
        /// <returns>保存結果</returns>
        private EnumFileSaveResult fileSave(string filePath)
        {
            // Writes the PNG, then checks its size, then writes crop-line data. A size over the
            // limit still leaves the file in place and only changes the result.
            var result = EnumFileSaveResult.OK;
            // For vertical layouts this is a new rotated encoder; otherwise it is the original
            // encoder.
            var saveImage = createSaveImage(this.canvasImage);
            try
            {
                bool createFlag = false;
                // The time is captured before the write, and a newly created file gets it as its
                // creation time afterwards.
                var nowTime = DateTime.Now;
                // Existing files keep their original creation time, because createFlag stays false
                // for them.
                if (!System.IO.File.Exists(filePath))
                {
                    createFlag = true;
                }

                // File.Create truncates an existing file, so an overwrite replaces its contents
                // entirely.
                using (var fStream = System.IO.File.Create(filePath))
                {
                    // 画像を保存
                    saveImage!.Save(fStream);
                }

                if (createFlag)
                {
                    // 新規作成フラグが立っている場合は、再度時刻を入れなおす
                    System.IO.File.SetCreationTime(filePath, nowTime);
                }
            }
            catch (UnauthorizedAccessException)
            {
                // Only access-denied is turned into NG_SAVE; other IO errors propagate to the
                // caller.
                result = EnumFileSaveResult.NG_SAVE;
                return result;
            }

            // ファイルサイズのチェック <2^18
            System.IO.FileInfo fi = new System.IO.FileInfo(filePath);
            // The limit is strictly greater than 262144 bytes: a 262144-byte file is OK, while a
            // 300000-byte file is WNG_SIZEOVER.
            if (fi.Length > 262144) // 256 * 1024
            {
                // サイズ超過
                result = EnumFileSaveResult.WNG_SIZEOVER;
            }

            // cropLineの保存を同時に行う
            if (this.cropRectangle != null)
            {
                // The int casts truncate each coordinate, so an X of 10.7 is written as 10.
                CropLineWriter.Write(filePath,
                    (int)this.cropRectangle.Value.X,
                    (int)this.cropRectangle.Value.Y,
                    (int)this.cropRectangle.Value.Width,
                    (int)this.cropRectangle.Value.Height);
            }

            return result;
        }

        /// <summary>
        /// 保存するファイルのエンコードデータを用意
        /// </summary>
        /// <param name="encoder">エンコーダ―</param>
        private BitmapEncoder? createSaveImage(BitmapEncoder? encoder)
        {
            // Only the vertical layout is rotated, and the direction follows the preview angle set
            // in previewCanvasImage. An angle of 0 gives -90 degrees, -180 gives +90 degrees, and
            // any other angle returns the encoder unchanged.
            if (CommonDefine.EnumDrawOrientationType.VERTICAL == this.orientType)
            {
                if (this.previewImage.RenderTransform is RotateTransform preRotate)
                {
                    if (preRotate.Angle == 0)
                    {
                        var tansform = new RotateTransform(-90);
                        var converted = new TransformedBitmap((BitmapSource)encoder!.Frames[0], tansform);
                        // A fresh PNG encoder holds the rotated frame, so the original encoder and
                        // the preview are not changed.
                        encoder = new PngBitmapEncoder();
                        encoder.Frames.Add(BitmapFrame.Create(converted));
                    }
                    else if (preRotate.Angle == -180)
                    {
                        var tansform = new RotateTransform(90);
                        var converted = new TransformedBitmap((BitmapSource)encoder!.Frames[0], tansform);
                        encoder = new PngBitmapEncoder();
                        encoder.Frames.Add(BitmapFrame.Create(converted));
                    }
                }
            }
            return encoder;
        }

        /// <summary>
        /// プレビュー用のcanvasImageの作成
        /// </summary>
        /// <param name="encoder">エンコーダ―</param>
        private void previewCanvasImage(BitmapEncoder? encoder)
        {
            // Only the first frame is shown; any other frames are ignored.
            BitmapSource bitmap = BitmapFrame.Create(encoder!.Frames[0]);
            Image canvasImage = new Image()
            {
                Source = bitmap,
                RenderTransformOrigin = new Point(0.5, 0.5)
            };

            // A LayoutTransform rotation changes the size the image takes in layout, unlike the
            // render transforms on the containers.
            canvasImage.LayoutTransform = new RotateTransform();
            previewBorderChild.Child = canvasImage;

            // Angles are applied only if the named elements already carry RotateTransform render
            // transforms; otherwise the preview is left unrotated.
            if (this.previewImage.RenderTransform is RotateTransform preRotate &&
                this.previewBorder.RenderTransform is RotateTransform preBorderRotate &&
                canvasImage.LayoutTransform is RotateTransform imgRotate)
            {
                // Horizontal: the containers turn -90 and the image turns +90, so the image
                // appears upright while the frame is laid out rotated.
                if (CommonDefine.EnumDrawOrientationType.HORIZONTAL == this.orientType)
                {
                    preRotate.Angle = -90;
                    preBorderRotate.Angle = -90;
                    imgRotate.Angle = 90;
                }
                else if (this.isRotate)
                {
                    preRotate.Angle = -180;
                    preBorderRotate.Angle = -180;
                    imgRotate.Angle = 180;
                }
            }

            // Actual sizes are only known after layout, so the border is sized in the Loaded
            // handler.
            canvasImage.Loaded += (s, e) =>
            {
                double width = canvasImage.ActualWidth;
                double height = canvasImage.ActualHeight;

                previewBorderChild.Width = width;
                previewBorderChild.Height = height;

                // 回転記法ことにWidth、Heightを調整する
                if (CommonDefine.EnumDrawOrientationType.HORIZONTAL == this.orientType)
                {
                    // The horizontal preview container is rotated by -90, so width and height are
                    // swapped to fit the rotated image.
                    previewBorderChild.Width = height;
                    previewBorderChild.Height = width;
                    return;
                }
            };
        }

        private void ZoomSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            var zoom = e.NewValue;
            // The scale is a LayoutTransform, so the surrounding layout takes the enlarged size
            // into account.
            this.zoomContentWrapper.LayoutTransform = new ScaleTransform(zoom, zoom);
        }

        /// <summary>
        /// カメラからくる統合的なイベント
        /// </summary>
        /// <param name="e">イベント引数</param>
        public void OnUpdateEvent(CGGCommonEventArgs e)
        {
            // Dispatcher.Invoke runs each handler synchronously on the UI thread and blocks the
            // raising thread until it finishes. Event types not listed here are ignored.
            switch (e.Type)
            {
                case CGGCommonEventType.ERROR:
                    {
                        // 即時応答するためUIスレッドに移譲
                        Dispatcher.Invoke(new Action(() =>
                        {
                            // An SDK error resets the camera controls and shows the disconnect
                            // notice.
                            this.ReflectComponentDisable(true);
                        }));
                        break;
                    }
                case CGGCommonEventType.CONNECTING:
                    {
                        // 即時応答するためUIスレッドに移譲
                        Dispatcher.Invoke(new Action(() =>
                        {
                            this.ConnectResultEvent_ExpWin(new WorkResultArgs(e.Value));
                        }));
                        break;
                    }
                case CGGCommonEventType.GET_DISPSTRLIST:
                    {
                        // 即時応答するためUIスレッドに移譲
                        Dispatcher.Invoke(new Action(() =>
                        {
                            this.CGLFileNameListResultEvent_ExpWin(new WorkResultArgs(e.Value));
                        }));
                        break;
                    }
                case CGGCommonEventType.UPLOAD_CGLFILE:
                    {
                        // 即時応答するためUIスレッドに移譲
                        Dispatcher.Invoke(new Action(() =>
                        {
                            this.UploadResultEvent(new WorkResultArgs(e.Value));
                        }));
                        break;
                    }
            }
        }

        /// <summary>
        /// WindowGrayOut
        /// </summary>
        /// <param name="isGrayOut"></param>
        private void WindowGrayOut(bool isGrayOut)
        {
            // Passed as a callback to each dialog so the main area is dimmed while a dialog is
            // open.
            this.ExportMainArea.Opacity = isGrayOut ? 0.3 : 1.0;
        }

        /// <summary>
        /// Connect結果受信時Export画面での対応
        /// </summary>
        /// <param name="e">イベント情報を格納</param>
        private void ConnectResultEvent_ExpWin(WorkResultArgs e)
        {
            // On OK the firmware property serves as a model check. When it is present, the
            // slot-name fetch starts and the progress window is left open for
            // CGLFileNameListResultEvent_ExpWin to close.
            var result = (SDKController.EnumConnectResult)e.Result;
            if (result == SDKController.EnumConnectResult.OK)
            {
                // Model確認結果の確認
                var devProp = SDKController.Instance.GetDeviceProperty(VALRIREX.CrDevicePropertyCode.Firmware_Version);
                // A missing firmware property makes the result NotSupportModel, which falls
                // through to the error path below.
                if (null == devProp)
                {
                    // 非対応のModel
                    SDKController.Instance.DisconnectFromCamera();
                    result = SDKController.EnumConnectResult.NotSupportModel;
                }
                else
                {
                    Task.Run(async () =>
                    {
                        await SDKController.Instance.DoCGLFileNameListCheck();
                    }).ContinueWith((t) =>
                    {
                        // The continuation runs off the UI thread, so resetting the controls after
                        // a lost connection goes through Dispatcher.
                        if (!SDKController.Instance.IsConnected())
                        {
                            Dispatcher.Invoke(new Action(() =>
                            {
                                this.ReflectComponentDisable();
                            }));
                        }
                    });
                    // Returning here keeps the progress window open until the slot-name result
                    // arrives.
                    return;
                }
            }

            // ProgressBar表示を消す
            try
            {
                if (this.progressWin != null)
                {
                    this.progressWin.Close();
                    this.progressWin = null;
                }
            }
            catch (Exception)
            { 
            }

            // Only results above OK and up to NotSupportModel show a dialog, so this relies on the
            // order of the enum values.
            if (SDKController.EnumConnectResult.OK < result && result <= SDKController.EnumConnectResult.NotSupportModel)
            {
                String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                String desc = CommonFunction.GetLocalizeResource("Common_Error_FailedConnect_Title");

                // Looks up a specific message for the result. When none matches, the generic
                // connect failure text is kept.
                foreach (var resultMsg in CommonDefine.StaticConnectResultMsgList)
                {
                    if (resultMsg.Key == (long)result)
                    {
                        desc = CommonFunction.GetLocalizeResource(resultMsg.Value);
                        break;
                    }
                }

                var errorWindow = new SimpleNotifyWindow(this, title, desc, WindowGrayOut);
                errorWindow.ShowDialog();
            }
        }

        /// <summary>
        /// GlidLine File Name取得の受信時の対応
        /// </summary>
        /// <param name="e">イベント情報を格納</param>
        private void CGLFileNameListResultEvent_ExpWin(WorkResultArgs e)
        {
            // ProgressBar表示を消す
            try
            {
                // Closes the progress window left open by the connect, whatever the fetch result.
                if (this.progressWin != null)
                {
                    this.progressWin.Close();
                    this.progressWin = null;
                }
            }
            catch (Exception)
            {
            }

            // Disconnect 判定
            if (!SDKController.Instance.IsConnected())
            {
                // キャンセル
                String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                // The connection was lost during the fetch, so the user is told and the controls
                // are reset.
                String desc = CommonFunction.GetLocalizeResource("Common_Error_Disconnect");
                var errorWindow = new SimpleNotifyWindow(this, title, desc, WindowGrayOut);
                errorWindow.ShowDialog();
                this.ReflectComponentDisable();
                return;
            }
            else
            {
                // DispStringListが取得できているか判定
                if ((bool)(e.Result!))
                {
                    // 処理完了
                    this.ReflectComponentEnable();
                    return;
                }
                else
                {
                    // エラー
                    String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                    // The slot-name list could not be read. This is reported with the
                    // firmware-version message and the camera is disconnected.
                    String desc = CommonFunction.GetLocalizeResource("Common_Error_FailedConnect_FirmwareVersion");
                    var errorWindow = new SimpleNotifyWindow(this, title, desc, WindowGrayOut);
                    errorWindow.ShowDialog();
                    SDKController.Instance.DisconnectFromCamera();

                    // Reflect関数
                    this.ReflectComponentDisable();
                    return;
                }
           }
        }

        /// <summary>
        /// Shows the final upload result and closes this window; the upload flow in
        /// SubExportToCamera relies on this.
        /// </summary>
        private void UploadResultEvent(WorkResultArgs e)
        {
            // ProgressBar表示を消す
            try
            {
                if (this.progressWin != null)
                {
                    // Blocks the UI thread for half a second before the progress window closes.
                    Thread.Sleep(500);
                    this.progressWin.Close();
                    this.progressWin = null;
                }
            }
            catch (Exception)
            {
            }

            try
            {
                // Hidden so that only the result dialog stays visible before the window closes.
                this.Hide();
                String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                String firstMessage = CommonFunction.GetLocalizeResource("Export_SucceedSave");
                String secondMessage = "";
                // Only a ReceiveResult code carries an upload outcome in Param1; any other code
                // gets the generic failure text appended.
                var result = (CRSDKErrorInfo)e.Result!;
                if (result.ErrorCode == (uint)SDKController.EnumUploadStatus.ReceiveResult)
                {
                    if (result.Param1 != (long)CRSDK_APP_UPLOAD_RESULT_TYPE.Success)
                    {
                        // カメラへの転送失敗
                        secondMessage = "\n" + CommonFunction.GetLocalizeResource("Export_Error_FailedPCSave_FailedExportCamera");
                    }
                }
                else
                {
                    // SdkからMtpDataThrowError以外が帰ってくることはないが、万が一のキャッチ
                    secondMessage = "\n" + CommonFunction.GetLocalizeResource("Export_Error_FailedExportFile");
                }
                String message = firstMessage + secondMessage;

                var errorWindow = new SimpleNotifyWindow(this, title, message, WindowGrayOut);
                errorWindow.ShowDialog();
                // Disconnecting before Close avoids the disconnect confirmation in Window_Closing.
                SDKController.Instance.DisconnectFromCamera();
                this.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reset確認ダイアログイベント
        /// </summary>
        /// <param name="e">イベント情報を格納</param>
        private void ConfirmDialogResultCheckEvent_ExpWin(ConfirmCheckEventArgs e)
        {
            // Follows the same rule as the prompt in Window_Closing: a tick counts only together
            // with YES.
            if (ConfirmResultValue.YES == e.Result)
            {
                if (ConfirmCheckValue.CHECK == e.IsCheck)
                {
                    isConfirmShowAgainChecked = true;
                }
                this.Close();
            }
        }

        /// <summary>
        /// SavePathにディレクトリ追加処理
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void chkOutputFolderStyle_Clicked(object sender, RoutedEventArgs e)
        {
            setSavePath();
        }

        /// <summary>
        /// SavePathにディレクトリ追加処理
        /// </summary>
        /// <param name="sender">メソッドのイベント引数</param>
        /// <param name="e">イベント情報を格納</param>
        private void optSaveDirRadioButton_Clicked(object sender, RoutedEventArgs e)
        {
            setSavePath();
        }

        /// <summary>
        /// Savepath情報の設定
        /// </summary>
        private void setSavePath()
        {
            // Example: with selectPath "D:\out" and the option unticked, the path becomes
            // "D:\out\" joined with the file name, giving "D:\out\CustomGridLine.png". With the
            // option ticked, the card folder constant is inserted between them.
            string outputFraderDir = "";
            if (chkOutputFolderStyle.IsChecked ?? false)
            {
                // The SD radio picks the SD constant, and any other state picks the other card
                // constant.
                outputFraderDir = (optMediaSD.IsChecked ?? false) ? OPTION_SAVE_DIR_SD_CARD : OPTION_SAVE_DIR_CF_EXPRESS;
            }
            string dir = this.selectPath + outputFraderDir + "\\";
            this.txtSavePath.Text = System.IO.Path.Combine(dir, this.saveFileName); ;
        }

        /// <summary>
        /// コンポーネント有効設定
        /// </summary>
        private void ReflectComponentEnable()
        {
            // Called once the slot names have been read: it switches to connected mode, ticks
            // camera export by default and enables only the slots the camera reported.
            try
            {
                // 接続ボタンの設定
                this.btnConnectDisconnect.Content = CommonFunction.GetLocalizeResource("Export_CameraSetting_DisconnectButton");

                // 候補リストの設定
                this.customGridList.Visibility = Visibility.Visible;
                this.chkCameraExport.IsChecked = true;

                // The SDK background task runs only while connected; ReflectComponentDisable stops
                // it.
                SDKController.Instance.StartBackgroundTask();

                // optionの初期化
                foreach (KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
                {
                    // Every slot is disabled first, so a slot missing from the camera's list stays
                    // disabled.
                    kvp.Value.SetEnable(false);
                }

                // グリッドラインファイル名の取得
                Dictionary<UInt64, string>? gridLineFileNameList = SDKController.Instance.GetCGLDisplayNameList();
                // A null list leaves all four slots disabled.
                if (gridLineFileNameList != null)
                {
                    foreach (KeyValuePair<UInt64, string> kvp in gridLineFileNameList)
                    {
                        foreach (KeyValuePair<long, CustomRadioComponent> opt in m_optCustom)
                        {
                            // Only reported keys between Custom1 and Custom4 that match a
                            // registered slot are enabled.
                            if ((long)VALRIREX.CrGridLineType.CrGridLineType_Custom1 <= opt.Key && opt.Key <= (long)VALRIREX.CrGridLineType.CrGridLineType_Custom4 &&
                                opt.Key == (long)kvp.Key)
                            {
                                if (opt.Value == null || opt.Value.filename == null)
                                {
                                    // A slot without a name field is left disabled.
                                    break;
                                }
                                opt.Value.SetEnable(true);
                                // Shows the slot name reported by the camera.
                                opt.Value.filename.Text = kvp.Value.ToString();
                                break;
                            }
                        }
                    }
                }
                // Custom1 becomes the default upload target once the list has been applied.
                var opt1 = m_optCustom[(long)VALRIREX.CrGridLineType.CrGridLineType_Custom1].opt;
                if (opt1 != null)
                {
                    opt1.IsChecked = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// コンポーネント無効設定
        /// </summary>
        private void ReflectComponentDisable(bool err = false)
        {
            // Resets to disconnected mode. Unticking camera export means a later export writes
            // only the PC file.
            try
            {
                // Stops the background task before the controls change, matching the start in
                // ReflectComponentEnable.
                SDKController.Instance.StopBackgroundTask();
                // 接続ボタンの設定
                this.btnConnectDisconnect.Content = CommonFunction.GetLocalizeResource("Export_CameraSetting_ConnectButton");

                // 候補リストの設定
                this.customGridList.Visibility = Visibility.Collapsed;
                // Unticked so DoExport does not try an upload without a connection.
                this.chkCameraExport.IsChecked = false;

                // optionの初期化
                foreach (KeyValuePair<long, CustomRadioComponent> kvp in m_optCustom)
                {
                    kvp.Value.SetEnable(false);
                }

                // Only the ERROR event passes true, which adds the disconnect notice.
                if (err) 
                {
                    String title = CommonFunction.GetLocalizeResource("Common_General_AppTitle");
                    String desc = CommonFunction.GetLocalizeResource("Common_Error_Disconnect");
                    var errorWindow = new SimpleNotifyWindow(this, title, desc, WindowGrayOut);
                    errorWindow.ShowDialog();
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
