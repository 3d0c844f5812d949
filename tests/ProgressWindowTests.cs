using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using TALSADEX;
using Xunit;

public class ProgressWindowTests
{
    delegate object[] Work(BackgroundWorker worker, DoWorkEventArgs args, object[] inputs);

    [Fact]
    public void RunsTheWorkShowsItsProgressAndClosesWithItsResult()
    {
        int uiThread = Thread.CurrentThread.ManagedThreadId, calledOn = 0;
        string shown = null;
        var read = new ManualResetEvent(false);
        Action<string> onUi = text => calledOn = Thread.CurrentThread.ManagedThreadId;
        Work work = (worker, args, inputs) =>
        {
            worker.ReportProgress(130, new BackgroundInvocation("Halfway", onUi, new object[] { "x" }));
            read.WaitOne(10000);
            return new object[] { (int)inputs[0] + (int)inputs[1] };
        };
        using (var window = new ProgressWindow(work, new object[] { 2, 3 }, "Working", "Adding", true, true))
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                shown = Ui.Find<Label>(window, "lblOptional").Text;
                if (shown != "")
                {
                    timer.Stop();
                    read.Set();
                }
            };
            timer.Start();
            Assert.Equal(DialogResult.OK, window.ShowDialog());
            Assert.Equal(5, window.m_return_obj[0]);
            Assert.Null(window.ExceptionCaught);
            Assert.Equal("Working", window.Text);
            Assert.Equal("Adding", Ui.Find<Label>(window, "lblHeaderDesc").Text);
            Assert.Equal(100, Ui.Find<ProgressBar>(window, "prCompleted").Value);
        }
        Assert.Equal("Halfway", shown);
        Assert.Equal(uiThread, calledOn);
    }

    [Fact]
    public void KeepsTheExceptionThatTheWorkThrows()
    {
        Work work = (worker, args, inputs) => throw new InvalidOperationException("broken");
        using (var window = new ProgressWindow(work, null, "Working", "", false, false))
        {
            Assert.Equal(ProgressBarStyle.Marquee, Ui.Find<ProgressBar>(window, "prCompleted").Style);
            Assert.Equal(DialogResult.OK, window.ShowDialog());
            Assert.Equal("broken", Assert.IsType<InvalidOperationException>(window.ExceptionCaught).Message);
            Assert.Null(window.m_return_obj);
        }
    }

    [Fact]
    public void CancelClosesTheWindowWithCancel()
    {
        Work work = (worker, args, inputs) =>
        {
            while (!worker.CancellationPending)
                Thread.Sleep(20);
            return null;
        };
        var result = Ui.WhileOpen(() => new ProgressWindow(work, null, "Working", "Waiting", true, true).ShowDialog(), "btnCancel");
        Assert.Equal(DialogResult.Cancel, result.Item1);
        Assert.NotNull(result.Item2);
    }

    [Fact]
    public void GrowsForALongHeaderText()
    {
        Work work = (worker, args, inputs) => null;
        Func<string, int> height = text =>
        {
            using (var window = new ProgressWindow(work, null, "Working", text, true, true))
            {
                int before = window.Height;
                Assert.Equal(DialogResult.OK, window.ShowDialog());
                return before;
            }
        };
        int one = height("One line"), three = height("First line\nSecond line\nThird line");
        Assert.True(three > one + 20, one + " vs " + three);
    }
}
