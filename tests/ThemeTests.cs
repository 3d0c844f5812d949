using System.Drawing;
using System.Windows.Forms;
using TALSADEX;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ThemeTests
{
    [Fact]
    public void Smoke()
    {
        var b = new ELREVAN_OuterButton();
        Assert.NotNull(b.BackgroundImage);
    }
}
