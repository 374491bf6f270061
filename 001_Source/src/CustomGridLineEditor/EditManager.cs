/*
 * Process-wide undo history holding at most ten ICommand objects. ExecuteCommand runs and records
 * a command, Undo reverts the newest command that succeeds, and CancelLatestCommand discards the
 * newest command without reverting it. OnStackStateChangedHandler reports when the history becomes
 * empty or non-empty. Init must be called first, because it binds the EditWindow that every Undo
 * call receives.
 */
using CustomGridLineEditor.Extensions;
using System.Collections.Generic;
using System.Linq;

namespace CustomGridLineEditor
{
    public class EditManager
    {
        public delegate void OnStackStateChanged(bool isEmpty);
        public event OnStackStateChanged OnStackStateChangedHandler;
        private const int StackLimit = 10;
        private Stack<ICommand> _commandStack = new Stack<ICommand>();
        private EditWindow _editWindow;
        /// <summary>
        /// The oldest command pushed out by the latest overflow, kept so that CancelLatestCommand
        /// can restore it. Only one is held, and Undo and Init clear it.
        /// </summary>
        private ICommand _droppedCommand;
        private static EditManager _instance = new EditManager();
        public static EditManager Instance
        {
            get { return _instance; }
        }

        private EditManager()
        {
        }

        public void Init(EditWindow editWindow)
        {
            _editWindow = editWindow;
            _commandStack.Clear();
            _droppedCommand = null;
            // Removes all subscribers, so handlers must be attached after Init.
            OnStackStateChangedHandler = null;
        }

        public void ExecuteCommand(ICommand command)
        {
            var initialStackState = _commandStack.IsEmpty();
            command.Do();
            _commandStack.Push(command);

            // Trims the bottom of the stack. ToList gives top-first order, reversing makes it
            // oldest-first, the first item is dropped, and new Stack pushes the rest in order so
            // the newest ends on top again. For example, with c1..c11, c1 is dropped and c11 stays
            // on top.
            if (_commandStack.Count > StackLimit)
            {
                var tempList = _commandStack.ToList();
                tempList.Reverse();
                _droppedCommand = tempList?.FirstOrDefault();
                tempList.RemoveAt(0);
                _commandStack = new Stack<ICommand>(tempList);
            }

            if (initialStackState)
            {
                OnStackStateChangedHandler?.Invoke(false);
            }
        }

        public void Undo()
        {
            // An empty history means nothing to undo and no notification. Otherwise the loop below
            // pops commands, discarding each one whose Undo returns false, until one succeeds or
            // none remain.
            if (_commandStack.IsEmpty())
            {
                return;
            }

            while (!_commandStack.IsEmpty() && !_commandStack.Pop().Undo(_editWindow)) ;
            // Once an undo has run, the dropped command can no longer be restored by
            // CancelLatestCommand.
            _droppedCommand = null;

            if (_commandStack.IsEmpty())
            {
                OnStackStateChangedHandler?.Invoke(true);
            }
        }

        /// <summary>
        /// Each command is expected to represent one action, therefore canceling the last action means that the
        /// last command must be discarded from the stack, not undone.
        /// </summary>
        public void CancelLatestCommand()
        {
            if (_commandStack.IsEmpty())
            {
                return;
            }

            _commandStack.Pop();

            if (_droppedCommand != null)
            {
                var tempList = _commandStack.ToList();
                tempList.Reverse();
                // Puts the dropped command back at the bottom. For example, cancelling c11 after
                // it pushed out c1 restores c1..c10.
                tempList.Insert(0, _droppedCommand);
                _commandStack = new Stack<ICommand>(tempList);
                _droppedCommand = null;
            }

            if (_commandStack.IsEmpty())
            {
                OnStackStateChangedHandler?.Invoke(true);
            }
        }
    }
}
