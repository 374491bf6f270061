/*
 * Holds one SDK error or warning: an unsigned code plus three integer parameters, all settable
 * properties filled by the constructor. The enum names the Param1 value 0 for an accepted upload.
 */
namespace CustomGridLineEditor
{
    /// <summary>カメラへの転送結果（CrWarningExt_UploadCustomGridLineFile の Param1）</summary>
    public enum CRSDK_APP_UPLOAD_RESULT_TYPE
    {
        /// <summary>グリッドラインファイルとして受け付けられた（転送成功）</summary>
        Success = 0,
    }

    public class CRSDKErrorInfo
    {
        public CRSDKErrorInfo(uint _code, int _param1, int _param2, int _param3)
        {
            this.ErrorCode = _code;
            this.Param1 = _param1;
            this.Param2 = _param2;
            this.Param3 = _param3;
        }

        public uint ErrorCode
        {
            get;
            set;
        }

        /// <summary>
        /// For the custom grid line upload warning, compare this with
        /// CRSDK_APP_UPLOAD_RESULT_TYPE.Success, which is 0.
        /// </summary>
        public int Param1
        {
            get;
            set;
        }

        public int Param2
        {
            get;
            set;
        }

        public int Param3
        {
            get;
            set;
        }
    }
}
