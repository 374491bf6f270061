/*
 * Event arguments that carry one untyped result, set only by the constructor.
 */
using CustomGridLineEditor;
using System;

namespace CustomGridLineEditor
{
    public class WorkResultArgs : EventArgs
    {
        public WorkResultArgs(object _result)
        {
            this.Result = _result;
        }

        public object Result { get; }
    }
}
