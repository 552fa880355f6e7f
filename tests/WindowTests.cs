/*
 * Opens each window as the program does and checks what the other test classes rely on. The checks
 * cover combo boxes that are filled and selected, visible controls that sit inside the window
 * without overlapping, and the handlers that switch controls when the conversion type, output
 * format, sizes or range change. ns picks nsCube2DM.Form1 over Cube2DM.Form1 throughout.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

/// <summary>Both windows as their Program creates them: resources, layout and the switch handlers.</summary>
public class WindowTests
{
    public static Form Open(bool ns)
    {
        Form f = ns ? (Form)new nsCube2DM.Form1() : new Cube2DM.Form1();
        // Show and DoEvents let the Load handler and layout run before a test reads any control.
        f.Show();
        Application.DoEvents();
        return f;
    }

    static void AssertLayout(Form f)
    {
        // Only the form's direct children are checked, and only the visible ones; controls inside
        // panels are not compared.
        Control[] shown = f.Controls.Cast<Control>().Where(c => c.Visible).ToArray();
        foreach (Control c in shown)
        {
            Assert.True(f.ClientRectangle.Contains(c.Bounds), c.Name + " lies outside the window");
            if (c is Label || c is ButtonBase) Assert.False(string.IsNullOrEmpty(c.Text), c.Name + " has no text");
            foreach (Control o in shown)
            {
                // Any two visible controls whose bounds intersect fail the test, even by a single
                // pixel.
                Assert.True(o == c || !c.Bounds.IntersectsWith(o.Bounds), c.Name + " overlaps " + o.Name);
            }
        }
    }

    [Theory]
    [InlineData(false, "ConversionType 9,InputExtension 8,OutputExtension 8,FileNumFormat 8,OutputFileNumFormat 8,InterpolationInput2Tmp 2,InterpolationTmp2Output 4,InterpolationInputDisplay 4,InterpolationOutputPreview 4,OutputFormat 2")]
    [InlineData(true, "ConversionType 16,InputExtension 8,OutputExtension 10,FileNumFormat 8,OutputFileNumFormat 8,InterpolationInput2Tmp 2,InterpolationTmp2Output 5,InterpolationInputPreview 5,InterpolationOutputPreview 5,OutputFormat 4,AudioAttachment 3")]
    public void WindowOpensFilledAndPlaced(bool ns, string combos)
    {
        Form f = Open(ns);
        // Each entry is a combo name without its comboBox prefix followed by its expected item
        // count, such as OutputFormat 4.
        foreach (string c in combos.Split(','))
        {
            string[] nameCount = c.Split(' ');
            ComboBox box = Ui.Get<ComboBox>(f, "comboBox" + nameCount[0]);
            Assert.Equal(int.Parse(nameCount[1]), box.Items.Count);
            Assert.True(box.SelectedIndex >= 0, box.Name + " has no selection");
        }
        // The first output extension is .png in both windows.
        Assert.Equal(".png", Ui.Get<ComboBox>(f, "comboBoxOutputExtension").Items[0]);
        Assert.Equal("Stop", Ui.Get<Label>(f, "labelStopConversion").Text);
        Assert.False(Ui.Get<Label>(f, "labelFileNotFound").Visible);
        Assert.Equal("Start", Ui.Get<Button>(f, "buttonStartStop").Text);
        Assert.False(string.IsNullOrEmpty(f.Text));
        AssertLayout(f);
        f.Close();
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ConversionTypeShowsItsControls(bool ns)
    {
        Form f = Open(ns);
        ComboBox types = Ui.Get<ComboBox>(f, "comboBoxConversionType");
        for (int t = 0; t < types.Items.Count; t++)
        {
            types.SelectedIndex = t;
            // Types from 10 up show the controls of the type 6 lower, so type 12 acts as 6 here,
            // with the DMarea box and circular mask shown. Cube2DM has nine types, so single
            // equals t there.
            int single = t >= 10 ? t - 6 : t;
            Assert.Equal(single == 4 || single == 5 || single == 6 || single == 8, Ui.Get<NumericUpDown>(f, "numericUpDownDMarea").Visible);
            Assert.Equal(single == 4 || single == 5 || single == 6 || single == 8, Ui.Get<CheckBox>(f, "checkBoxCircularMask").Visible);
            Assert.Equal(single == 7, Ui.Get<NumericUpDown>(f, "numericUpDownPerspectiveAngle").Visible);
            // These two checks use t itself, not single.
            Assert.Equal(t < 4, Ui.Get<Label>(f, "labelInputFileNameCamera").Visible);
            Assert.Equal(t != 2 && t != 3, Ui.Get<TextBox>(f, "textBoxInputFileName").Enabled);
            AssertLayout(f);
        }
        f.Close();
    }

    [Fact]
    public void Cube2DMSquareOutputMirrorsWidthIntoHeight()
    {
        Form f = Open(false);
        NumericUpDown height = Ui.Get<NumericUpDown>(f, "numericUpDownSizeOutputHeight");
        // With the default format the height copies the width and is disabled; format 1 frees it
        // and disables the mask, and returning to 0 copies the width of 200 again.
        Ui.Set(f, "numericUpDownSizeOutput", 300);
        Assert.Equal(300, height.Value);
        Assert.False(height.Enabled);
        Ui.Set(f, "comboBoxOutputFormat", 1);
        Assert.True(height.Enabled);
        Assert.False(Ui.Get<CheckBox>(f, "checkBoxOutputMask").Enabled);
        Ui.Set(f, "numericUpDownSizeOutput", 200);
        Assert.Equal(300, height.Value);
        Ui.Set(f, "comboBoxOutputFormat", 0);
        Assert.Equal(200, height.Value);
        f.Close();
    }

    [Fact]
    public void NsCube2DMDomeMasterWidthFollowsHeight()
    {
        Form f = Open(true);
        NumericUpDown width = Ui.Get<NumericUpDown>(f, "numericUpDownSizeOutput");
        // nsCube2DM starts on format 1, where the width copies the height; format 0 frees the
        // width and disables the mask and angle, and format 2 enables both width and angle.
        Assert.Equal(1, Ui.Get<ComboBox>(f, "comboBoxOutputFormat").SelectedIndex);
        Assert.False(width.Enabled);
        Ui.Set(f, "numericUpDownSizeOutputHeight", 321);
        Assert.Equal(321, width.Value);
        Ui.Set(f, "comboBoxOutputFormat", 0);
        Assert.True(width.Enabled);
        Assert.False(Ui.Get<CheckBox>(f, "checkBoxOutputMask").Enabled);
        Assert.False(Ui.Get<NumericUpDown>(f, "numericUpDownAngleOutput").Enabled);
        Ui.Set(f, "numericUpDownSizeOutputHeight", 100);
        Assert.Equal(321, width.Value);
        Ui.Set(f, "comboBoxOutputFormat", 2);
        Assert.True(Ui.Get<NumericUpDown>(f, "numericUpDownAngleOutput").Enabled);
        Assert.True(width.Enabled);
        f.Close();
    }

    [Fact]
    public void NsCube2DMOffersAudioOnlyForAWholeMovieToAMovie()
    {
        Form f = Open(true);
        ComboBox audio = Ui.Get<ComboBox>(f, "comboBoxAudioAttachment");
        Assert.False(audio.Enabled);
        // Audio is enabled here only when start 0, end 1000000, type 10 and output extension 8
        // hold together; an end of 5 or type 9 disables it again.
        Ui.Set(f, "numericUpDownStartNum", 0);
        Ui.Set(f, "numericUpDownEndNum", 1000000);
        Ui.Set(f, "comboBoxConversionType", 10);
        Assert.False(audio.Enabled);
        Ui.Set(f, "comboBoxOutputExtension", 8);
        Assert.True(audio.Enabled);
        Ui.Set(f, "numericUpDownEndNum", 5);
        Assert.False(audio.Enabled);
        Ui.Set(f, "numericUpDownEndNum", 1000000);
        Ui.Set(f, "comboBoxConversionType", 9);
        Assert.False(audio.Enabled);
        f.Close();
    }
}
