using System;
using System.Windows.Forms;
using Gui.Forms;
using TALSADEX;
using Xunit;

public class DialogTests : IDisposable
{
    public DialogTests()
    {
        MessageManager.InitMessageManager(null, false, "Yes", "No", "Cancel", "OK", true, "Close");
    }

    public void Dispose()
    {
        MessageManager.InitMessageManager(null, false, "Yes", "No", "Cancel", "OK", false, "Close");
    }

    [Theory]
    [InlineData("btnYes", DialogResult.Yes)]
    [InlineData("btnNo", DialogResult.No)]
    public void QuestionReturnsTheButtonClicked(string button, DialogResult expected)
    {
        var answer = Ui.WhileOpen(() => MessageManager.ShowQuestionMessage("Go on?", "Question", null), button, form =>
        {
            Assert.Equal("Question", form.Text);
            Assert.Equal("Go on?", Ui.Find<Label>(form, "lblErrorMsg").Text);
            Ui.Shows("scs_welcome32_help", Ui.Find<PictureBox>(form, "pctbxIcon").Image);
            Assert.True(Ui.Find<Button>(form, "btnYes").Visible && Ui.Find<Button>(form, "btnNo").Visible);
            Assert.False(Ui.Find<Button>(form, "btnOk").Visible);
            Assert.Equal(Cursors.Hand, Ui.Find<Button>(form, "btnYes").Cursor);
        });
        Assert.Equal(expected, answer.Item1);
    }

    [Fact]
    public void MessageAndErrorReturnOkAndTheErrorButtonCarriesTheCloseCaption()
    {
        var info = Ui.WhileOpen(() => MessageManager.ShowMessage("Saved.", "Info", null), "btnOk", form =>
            Ui.Shows("scs_32px_info", Ui.Find<PictureBox>(form, "pctbxIcon").Image));
        Assert.Equal(DialogResult.OK, info.Item1);

        string caption = null;
        var error = Ui.WhileOpen(() => MessageManager.ShowErrorMessage("Failed.", "Error"), "btnOk", form =>
        {
            caption = Ui.Find<Button>(form, "btnOk").Text;
            Assert.False(Ui.Find<LinkLabel>(form, "LinkShowDetails").Visible);
        });
        Assert.Equal(DialogResult.OK, error.Item1);
        Assert.Equal("Close", caption);
    }

    [Fact]
    public void ErrorWithLogShowsTheLinkThatOpensTheLogFile()
    {
        var error = Ui.WhileOpen(() => MessageManager.ShowErrorMessage("Failed.", "Error", true, "missing.log", null), "btnOk", form =>
        {
            var link = Ui.Find<LinkLabel>(form, "LinkShowDetails");
            Assert.True(link.Visible);
            Ui.Raise(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
            // A log path that does not exist is looked for in the current directory.
            Assert.Equal(Environment.CurrentDirectory + "\\missing.log", ((MessageForm)form).LogFileLocation);
        });
        Assert.Equal(DialogResult.OK, error.Item1);
    }

    [Fact]
    public void WarningLaysOutTheButtonsAskedForAndRightToLeftSwapsThem()
    {
        int offset = 0;
        Action<Form> measure = form =>
        {
            Assert.Equal(FormStartPosition.CenterScreen, form.StartPosition);
            Assert.False(Ui.Find<Button>(form, "btnOk").Visible);
            Assert.True(Ui.Find<Button>(form, "btnNo").Visible);
            offset = Ui.Find<Button>(form, "btnYes").Left - Ui.Find<Button>(form, "btnCancel").Left;
        };
        var result = Ui.WhileOpen(() => MessageManager.ShowWarningMessage("Retry?", "Warning", MessageBoxButtons.RetryCancel), "btnCancel", measure);
        Assert.Equal(DialogResult.Cancel, result.Item1);
        Assert.True(offset < 0);

        MessageManager.InitMessageManager(null, true);
        result = Ui.WhileOpen(() => MessageManager.ShowWarningMessage("Retry?", "Warning", MessageBoxButtons.YesNoCancel), "btnNo", measure);
        Assert.Equal(DialogResult.No, result.Item1);
        Assert.True(offset > 0);

        var okCancel = Ui.WhileOpen(() => MessageManager.ShowWarningMessage("Go?", "Warning", MessageBoxButtons.OKCancel), "btnOk", form =>
            Assert.False(Ui.Find<Button>(form, "btnYes").Visible || Ui.Find<Button>(form, "btnNo").Visible));
        Assert.Equal(DialogResult.OK, okCancel.Item1);
    }

    [Fact]
    public void NullTextReturnsWithoutADialog()
    {
        var message = Ui.WhileOpen(() => MessageManager.ShowMessage(null, "Info", null), "btnOk");
        var question = Ui.WhileOpen(() => MessageManager.ShowQuestionMessage(null, "Question", null), "btnYes");
        Assert.Equal(DialogResult.Cancel, message.Item1);
        Assert.Null(message.Item2);
        Assert.Equal(DialogResult.No, question.Item1);
        Assert.Null(question.Item2);
    }
}
