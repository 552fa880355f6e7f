/*
 * Runs nsCube2DM's window on generated image sequences and checks the written files pixel by
 * pixel. The cases are a two-thread run, every output format with an input offset and a background
 * colour, stopping mid-run, a missing input, and the previews. Outputs go to the input folder as
 * out plus a four-digit number.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

/// <summary>nsCube2DM's previews and threaded runs of image sequences, through its window.</summary>
public class NsCube2DMTests
{
    static Color FrontOf(int frame)
    {
        // The red channel tells which frame this is: frame 6 gives 240, while a frame 7 would give
        // 280, which Color.FromArgb rejects.
        return Color.FromArgb(255, 40 * frame, 0);
    }

    [Fact]
    public void SixFramesOnTwoThreads()
    {
        string dir = Ui.TempDir();
        for (int n = 1; n <= 6; n++)
        {
            Cube2DMTests.WriteCube(dir, 0, ".png", n);
            Ui.Save(Ui.Solid(FrontOf(n)), Path.Combine(dir, "cube@front_000" + n + ".png"));
        }
        Form f = Ui.Setup(true, dir, 0, ".png", ".png", 1, 4, 1, 6);
        Ui.Set(f, "numericUpDownThreadsTotal", 2);
        Ui.Run(f);
        Assert.Matches(@"^Cube2DMx64 \([0-9.]+ sec\)$", f.Text);
        Assert.Equal(6, Ui.Get<NumericUpDown>(f, "numericUpDownCurrentFrame").Value);
        f.Close();
        for (int n = 1; n <= 6; n++)
        {
            Bitmap o = Ui.Load(Path.Combine(dir, "out000" + n + ".png"));
            Ui.Near(Color.Lime, o.GetPixel(32, 32), 2);
            // The centre should read lime and a point near the bottom edge should read the frame's
            // front shade, each within 2.
            Ui.Near(FrontOf(n), o.GetPixel(32, 62), 2);
        }
        Assert.Equal(6, Directory.GetFiles(dir, "out*").Length);
    }

    /// <summary>
    /// An equirectangular input moved left by its X offset: the direction 10 degrees right of the
    /// front and 60 up reads red, where it would read blue without the offset.
    /// </summary>
    [Theory]
    [InlineData(0, 64, 32, 180, 33, 5)]
    [InlineData(1, 48, 48, 180, 25, 31)]
    [InlineData(2, 64, 32, 180, 33, 26)]
    [InlineData(3, 64, 32, 90, 33, 26)]
    public void EachOutputFormatWithOffsetAndBackground(int format, int w, int h, int angle, int x, int y)
    {
        string dir = Ui.TempDir();
        for (int n = 1; n <= 2; n++) Ui.Save(Cube2DMTests.Split(64, 32), Path.Combine(dir, "cube000" + n + ".png"));
        Form f = Ui.Setup(true, dir, 9, ".png", ".png", format, 4, 1, 2);
        Ui.Set(f, "numericUpDownSizeOutputHeight", h);
        // With format 1 the width follows the height, so only formats 0, 2 and 3 set it.
        if (format != 1) Ui.Set(f, "numericUpDownSizeOutput", w);
        Ui.Set(f, "numericUpDownAngleOutput", angle);
        Ui.Set(f, "numericUpDownInputOffsetX", -8);
        Ui.Set(f, "checkBoxOutputMask", true);
        Ui.Get<Panel>(f, "panelBGColor").BackColor = Color.Navy;
        Ui.Run(f);
        f.Close();
        for (int n = 1; n <= 2; n++)
        {
            Bitmap o = Ui.Load(Path.Combine(dir, "out000" + n + ".png"));
            Assert.Equal(new Size(w, h), o.Size);
            Ui.Near(Color.Red, o.GetPixel(x, y), 2);
            // Format 0 is not expected to show the background at the corner.
            if (format != 0) Ui.Near(Color.Navy, o.GetPixel(0, 0), 2);
        }
    }

    [Fact]
    public void StopInMidRun()
    {
        string dir = Ui.TempDir();
        for (int n = 1; n <= 30; n++) Ui.Save(Ui.Solid(Color.Red), Path.Combine(dir, "cube" + n.ToString("0000") + ".png"));
        Form f = Ui.Setup(true, dir, 5, ".png", ".png", 1, 4, 1, 30);
        // A 400-pixel output and a larger temporary size lengthen each frame, so Stop arrives
        // while frames remain.
        Ui.Set(f, "numericUpDownSizeOutputHeight", 400);
        Ui.Set(f, "numericUpDownSizeImgTmp", 3);
        Button button = Ui.Get<Button>(f, "buttonStartStop");
        button.PerformClick();
        Ui.Pump(() => Directory.GetFiles(dir, "out*").Length > 0);
        button.PerformClick();
        // The button reads Start as soon as Stop is pressed, before the workers have ended.
        Assert.Equal("Start", button.Text);
        Ui.Pump(() => Ui.Idle(f));
        // DoEvents runs callbacks still queued, so the checks below see the state those callbacks
        // leave.
        Application.DoEvents();
        Assert.Equal("Start", button.Text);
        Assert.Equal("Cube2DMx64", f.Text);
        Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
        f.Close();
        // At least one frame was written before Stop, and not all thirty.
        Assert.InRange(Directory.GetFiles(dir, "out*").Length, 1, 29);
    }

    [Fact]
    public void MissingFileEndsTheRun()
    {
        string dir = Ui.TempDir();
        foreach (int n in new[] { 1, 2, 4 }) Ui.Save(Ui.Solid(Color.Red), Path.Combine(dir, "cube000" + n + ".png"));
        Form f = Ui.Setup(true, dir, 4, ".png", ".png", 1, 4, 1, 4);
        Ui.Run(f);
        // The run halts at frame 3 and shows its path in the title; frame 2 was written and frame
        // 3 was not.
        Assert.StartsWith("File not found: ", f.Text);
        Assert.EndsWith("cube0003.png", f.Text);
        f.Close();
        Assert.False(File.Exists(Path.Combine(dir, "out0003.png")));
        Assert.True(File.Exists(Path.Combine(dir, "out0002.png")));
    }

    [Fact]
    public void PreviewsUseTheBackgroundColour()
    {
        string dir = Ui.TempDir();
        Cube2DMTests.WriteCube(dir, 1, ".png", 1, false);
        Form f = Ui.Setup(true, dir, 1, ".png", ".png", 1, 4, 1, 1);
        Ui.Get<Panel>(f, "panelBGColor").BackColor = Color.Navy;
        Ui.Set(f, "numericUpDownZoomPreviewInput", 100);
        Ui.Set(f, "numericUpDownZoomPreviewOutput", 50);
        Ui.Set(f, "comboBoxInterpolationOutputPreview", 4);
        Ui.Get<Button>(f, "buttonPreviewInput").PerformClick();
        Bitmap input = Ui.Shown("Input");
        // At zoom 100 the input preview is 128 by 96; the background colour must show exactly, at
        // tolerance 0, at two points, and red at a third.
        Assert.Equal(new Size(128, 96), input.Size);
        Ui.Near(Color.Navy, input.GetPixel(10, 10), 0);
        Ui.Near(Color.Navy, input.GetPixel(112, 48), 0);
        Ui.Near(Color.Red, input.GetPixel(48, 48), 0);
        Ui.Get<Button>(f, "buttonPreviewOutput").PerformClick();
        Bitmap output = Ui.Shown("Output");
        // Zoom 50 halves the 64-pixel output to 32.
        Assert.Equal(new Size(32, 32), output.Size);
        Ui.Near(Color.Navy, output.GetPixel(16, 2), 10);
        Ui.Near(Color.Lime, output.GetPixel(16, 16), 10);
        f.Close();
        // Closing the form also closes its Input preview.
        Assert.Null(Ui.Window("Input"));
    }
}
