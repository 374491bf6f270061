using CustomGridLineEditor;
using Xunit;

namespace CustomGridLineEditor.Tests;

/// <summary>
/// The editor's steps, ten kept, through its one EditManager. Undo itself hands the EditWindow
/// (WPF) to each step, so it runs on Windows only; the steps are counted here by cancelling them.
/// </summary>
public class EditManagerTests
{
    private sealed class Step : ICommand
    {
        public void Do() { }

        public bool Undo(EditWindow editWindow) => true;
    }

    [Fact]
    public void CancelLatestCommand_TwiceAfterTheLimit_BringsTheDroppedStepBackOnce()
    {
        // Eleven steps against a limit of ten, so one drops out of the kept steps.
        for (int i = 0; i < 11; i++)
        {
            EditManager.Instance.ExecuteCommand(new Step());
        }
        var emptiedAt = new List<int>();
        int cancels = 0;
        // Records at which cancel the stack reports empty. EditManager.Instance is shared, so the
        // handler is removed in finally.
        EditManager.OnStackStateChanged handler = isEmpty =>
        {
            if (isEmpty)
            {
                emptiedAt.Add(cancels);
            }
        };
        EditManager.Instance.OnStackStateChangedHandler += handler;
        try
        {
            // the first cancel brings back the step dropped by the eleventh; the ten kept steps follow
            for (cancels = 1; cancels <= 12; cancels++)
            {
                EditManager.Instance.CancelLatestCommand();
            }
        }
        finally
        {
            EditManager.Instance.OnStackStateChangedHandler -= handler;
        }

        // Empty exactly once, at the eleventh cancel. The twelfth, on an empty stack, raises no
        // second empty report.
        Assert.Equal(new[] { 11 }, emptiedAt);
    }
}
