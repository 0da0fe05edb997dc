using System;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using LaptopGuarder;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GuarderUITests
{
    [Fact]
    public void Start_ShowsWindows7()
    {
        GuarderUI form = new GuarderUI();
        form.Show();
        Assert.Equal("您的操作系统是 Windows 7", form.Controls.Find("OSLabel", true)[0].Text);
        form.Close();
    }
}
