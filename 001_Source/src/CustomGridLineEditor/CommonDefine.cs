/*
 * Holds tables shared across windows. It contains aspect-ratio labels and matching width:height
 * pairs in the order of EnumDrawAspectRatioType, a map from numeric connect results to localized
 * error resource keys used by the camera settings window, and a screen orientation enum.
 */
using System.Collections.Generic;

namespace CustomGridLineEditor
{
    public class CommonDefine
    {
        // 接続待ちで表示させるアスペクト比の文字列リスト
        public static string[] StaticTableAspectRatioList = { "NONE", "3:2", "4:3", "16:9", "1:1" };

        // 配列長：アスペクト比配列の長さ
        // 配列：アスペクト比
        public static int[,] StaticTableAspectRatioLength = { { 1, 1 }, { 3, 2 }, { 4, 3 }, { 16, 9 }, { 1, 1 } };

        // CameraSettingウィンドウにて接続処理時のエラー表示用リスト
        public static Dictionary<long, string> StaticConnectResultMsgList = new Dictionary<long, string>()
        {
            {1, "Common_Error_FailedConnect_SDKInitialize"},
            {2, "Common_Error_CameraNotDetected"},
            {3, "Common_Error_FailedConnect_MultiDevice"},
            {4, "Common_Error_FailedConnect_Title"},
            {5, "Common_Error_FailedConnect_Title"},
            {6, "Common_Error_FailedConnect_Title"},
            {7, "Common_Error_FailedConnect_FirmwareVersion"},
            {8, "Common_Error_AlreadyConnected"},

        };
        // アスペクト比を描く際に使用するタイプ列挙型
        public enum EnumDrawAspectRatioType
        {
            // アスペクト比(なし:0, 3:2:1, 4:3:2, 16:9:3, 1:1:4)
            NONE = 0,
            /// <summary>
            /// Each value is an index into both aspect-ratio tables. For example, RATIO_16_9 = 3
            /// selects "16:9" and {16, 9}, while NONE = 0 selects "NONE" and {1, 1}.
            /// </summary>
            RATIO_3_2 = 1,
            RATIO_4_3 = 2,
            RATIO_16_9 = 3,
            RATIO_1_1 = 4
        }

        // 画面の縦横のタイプ列挙型
        public enum EnumDrawOrientationType
        {
            VERTICAL = 0, // 縦
            HORIZONTAL = 1, // 横
        }
    }
}
