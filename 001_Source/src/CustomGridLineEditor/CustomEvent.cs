/*
 * Declares the command contract used by the editor and the delegates and event kinds used to
 * report worker progress and editor callbacks.
 */
namespace CustomGridLineEditor
{
    public interface ICommand
    {
        void Do();
        /// <summary>
        /// Undo receives the edit window and returns a bool to its caller, while Do takes nothing
        /// and returns nothing.
        /// </summary>
        bool Undo(EditWindow editWindow);
    }

    /// <summary>
    /// ワーカーの進捗度合いを通知するイベント
    /// </summary>
    public delegate void WorkResultHandler(WorkResultArgs e);

    /// <summary>
    /// カスタムグリッドエディタのコールバックイベント
    /// </summary>
    public enum CGGCommonEventType
    {
        // エラー
        ERROR = -1,
        // コールバック
        CALLBACK,
        // 接続中
        CONNECTING,
        GET_DISPSTRLIST,
        // CALLBACKで使われる。プロパティ値を更新したときのイベント
        UPDATE_PROPERTY,
        // アップロード完了
        UPLOAD_CGLFILE
    }

    public delegate void CGGCommonEventHandler(CGGCommonEventArgs e);
}
