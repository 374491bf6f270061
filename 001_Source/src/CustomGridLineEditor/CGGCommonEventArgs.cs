/*
 * Immutable event payload that pairs an event kind with up to two untyped values; each handler
 * casts them according to the kind, for example a bool and a property-code list for
 * UPDATE_PROPERTY.
 */
using System;

namespace CustomGridLineEditor
{
    /// <summary>
    /// 共通イベントの引数
    /// </summary>
    public class CGGCommonEventArgs : EventArgs
    {
        // コンストラクタ
        public CGGCommonEventArgs(CGGCommonEventType _type, object _value, object _value2 = null)
        {
            Type = _type;
            Value = _value;
            Value2 = _value2;
        }

        // イベント種別
        public CGGCommonEventType Type { get; }

        // 値
        public object Value { get; }

        // 値2
        public object Value2 { get; }
    }
}
