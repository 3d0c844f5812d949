/*
 * Checks that a borderless custom form paints its title bar and bottom border in theme colours,
 * highlights its close button under the mouse, moves when dragged by the title strip and closes
 * when the button is pressed. Mouse handlers are raised by name with client coordinates, and each
 * pixel is read from a fresh painting of the form.
 */
using System.Drawing;
using System.Windows.Forms;
using TALSADEX;
using Xunit;

public class TitleBarTests
{
    /// <summary>
    /// Each call repaints the whole form, so the pixel shows the state left by every event raised
    /// before it.
    /// </summary>
    static Color At(Form form, int x, int y) => Ui.Paint(form).GetPixel(x, y);

    [Fact]
    public void TitleBarIsDrawnAndItsCloseButtonDragStripAndHoverWork()
    {
        var form = new ELREVAN_Form { Text = "Title", Size = new Size(400, 300), StartPosition = FormStartPosition.Manual, Location = new Point(50, 50) };
        form.Show();
        Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
        var colors = ThemeManager.Colors.Form;
        Assert.Equal(colors.BackColor.ToArgb(), At(form, 390, 2).ToArgb());
        Assert.Equal(colors.BorderColor.ToArgb(), At(form, 200, 299).ToArgb());

        Ui.Raise(form, "OnMouseMove", Ui.Mouse(380, 16));
        Assert.Equal(colors.CloseHoverBackColor.ToArgb(), At(form, 390, 2).ToArgb());
        Ui.Raise(form, "OnMouseLeave", System.EventArgs.Empty);
        Assert.Equal(colors.BackColor.ToArgb(), At(form, 390, 2).ToArgb());

        Ui.Raise(form, "OnMouseDown", Ui.Mouse(100, 10));
        Ui.Raise(form, "OnMouseMove", Ui.Mouse(110, 15));
        Ui.Raise(form, "OnMouseUp", Ui.Mouse(110, 15));
        Ui.Raise(form, "OnMouseMove", Ui.Mouse(130, 20));
        // The drag moved the mouse by (10, 5), taking Location from (50, 50) to (60, 55); the move
        // after mouse-up adds nothing.
        Assert.Equal(new Point(60, 55), form.Location);

        // A press at Y = 100 lies below the title strip, so the move that follows must not drag.
        Ui.Raise(form, "OnMouseDown", Ui.Mouse(100, 100));
        Ui.Raise(form, "OnMouseMove", Ui.Mouse(120, 120));
        Assert.Equal(new Point(60, 55), form.Location);

        Ui.Raise(form, "OnMouseDown", Ui.Mouse(380, 16));
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void RightToLeftLayoutMirrorsTheCloseButton()
    {
        var form = new ELREVAN_Form { Size = new Size(400, 300), RightToLeft = RightToLeft.Yes, RightToLeftLayout = true };
        form.Show();
        Ui.Paint(form);
        // Drawing is mirrored about the centre, and so is the mouse: the mirrored point of a
        // press at X = 380 falls on the close button's unmirrored bounds 0..40.
        Ui.Raise(form, "OnMouseMove", Ui.Mouse(380, 16));
        var bitmap = Ui.Paint(form);
        Assert.Equal(ThemeManager.Colors.Form.CloseHoverBackColor.ToArgb(), bitmap.GetPixel(390, 2).ToArgb());
        Assert.Equal(ThemeManager.Colors.Form.BackColor.ToArgb(), bitmap.GetPixel(10, 2).ToArgb());

        // Mirrored about the centre, X = 20 becomes 380 and misses the button, so the form stays
        // open.
        Ui.Raise(form, "OnMouseDown", Ui.Mouse(20, 16));
        Assert.False(form.IsDisposed);
        Ui.Raise(form, "OnMouseDown", Ui.Mouse(380, 16));
        Assert.True(form.IsDisposed);
    }
}
