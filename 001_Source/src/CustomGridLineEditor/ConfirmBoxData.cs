/*
 * Defines the values a confirmation dialog uses for its result, its button layout and its check
 * state, plus the delegate that delivers its check event.
 */
namespace CustomGridLineEditor
{
    public enum ConfirmResultValue
    {
        // OKとNOの値をCANCELより１ずつ増やしている
        CANCEL,
        NO,
        YES = NO + 1,
        /// <summary>
        /// OK shares its value with YES, so both equal 2 and cannot be told apart by value; CANCEL
        /// is 0 and NO is 1.
        /// </summary>
        OK = YES,
    }

    public enum ConfirmButtonType
    {
        // NoとYesのボタン
        NoYes,
        // CancelとOKのボタン
        CancelOK,
    }

    public enum ConfirmCheckValue
    {
        // 不正な値
        INVALID = -1,
        // チェックされていない
        UNCHECK,
        // チェックされている
        CHECK,
    }

    /// <summary>
    /// 確認ダイアログイベント
    /// </summary>
    public delegate void ConfirmCheckEventHandler(ConfirmCheckEventArgs e);

}
