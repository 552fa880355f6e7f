/*
 * Tests nsCube2DM's movie features through its window. MakeMovie builds a ten-frame test movie
 * with ffmpeg, Drop feeds a path to the input panel as a file drop, and AssertFrames extracts a
 * movie's frames again and checks their colours. Each test works in its own temporary folder and
 * reads its results from disk or from the window's fields and title.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>nsCube2DM's movie input, movie output and audio, through its window.</summary>
public class MovieTests
{
    /// <summary>
    /// Frame k of the test movie is Frames[k], so an extracted frame n, counted from 1, should show
    /// Frames[n - 1].
    /// </summary>
    static readonly Color[] Frames = { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta,
        Color.White, Color.Gray, Color.FromArgb(255, 128, 0), Color.FromArgb(128, 0, 128) };

    /// <summary>A 10-frame movie of single-colour frames, with a sine tone.</summary>
    static string MakeMovie(string dir, bool audio = true)
    {
        for (int k = 0; k < 10; k++) Ui.Save(Ui.Solid(Frames[k]), Path.Combine(dir, "m" + k.ToString("00") + ".png"));
        string movie = Path.Combine(dir, "movie.mp4");
        // Ten frames at 10 per second make one second of video, the same length as the optional
        // 440 Hz tone.
        Ui.Ffmpeg("-framerate 10 -i " + dir + "/m%02d.png " + (audio ? "-f lavfi -i sine=frequency=440:duration=1 -c:a aac " : "")
            + "-c:v libx264 -pix_fmt yuv420p " + movie);
        foreach (string png in Directory.GetFiles(dir, "m*.png")) File.Delete(png);
        return movie;
    }

    static void Drop(Form f, string path)
    {
        Control panel = Ui.Get<Control>(f, "panelInput");
        DragEventArgs e = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { path }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All);
        // OnDragDrop is protected, so it is called by reflection; it raises the panel's DragDrop
        // event, which runs the form's handler as for a real drop of one file.
        typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { e });
    }

    static void AssertFrames(string movie, int first, int count)
    {
        string dir = Ui.TempDir();
        // ffmpeg numbers extracted images from 1, hence k + 1 below; the pixel read is the centre
        // of a 64-pixel frame, checked at Near's default tolerance.
        Ui.Ffmpeg("-i " + movie + " " + dir + "/f%02d.png");
        Assert.Equal(count, Directory.GetFiles(dir).Length);
        for (int k = 0; k < count; k++) Ui.Near(Frames[first + k], Ui.Load(Path.Combine(dir, "f" + (k + 1).ToString("00") + ".png")).GetPixel(32, 32));
    }

    [Fact]
    public void LoadMovieByButtonAndByDrop()
    {
        string dir = Ui.TempDir();
        string movie = MakeMovie(dir);
        Form f = WindowTests.Open(true);
        // Dropping the movie turns type 5 into 11, fills in the folder and file name, reports ten
        // frames and opens the range 1 to 10.
        Ui.Set(f, "comboBoxConversionType", 5);
        Drop(f, movie);
        Assert.Equal(11, Ui.Get<ComboBox>(f, "comboBoxConversionType").SelectedIndex);
        Assert.Equal(dir, Ui.Get<TextBox>(f, "textBoxInputFolder").Text);
        Assert.Equal("movie.mp4", Ui.Get<TextBox>(f, "textBoxInputFileName").Text);
        Assert.Contains("10", Ui.Get<Label>(f, "labelMovieTotalFrames").Text);
        NumericUpDown end = Ui.Get<NumericUpDown>(f, "numericUpDownEndNum");
        Assert.True(end.Enabled);
        Assert.Equal(10, end.Maximum);
        Assert.Equal(10, end.Value);
        Assert.Equal(1, Ui.Get<NumericUpDown>(f, "numericUpDownStartNum").Value);
        // A dropped folder is no movie: the title shows the error and the type stays.
        Drop(f, Ui.TempDir());
        Assert.StartsWith("ffprobe failed", f.Text);
        Assert.Equal(11, Ui.Get<ComboBox>(f, "comboBoxConversionType").SelectedIndex);

        Ui.Set(f, "comboBoxConversionType", 2);
        Ui.Set(f, "textBoxInputFolder", "");
        // PerformClick below blocks while a modal dialog is open, and the dialog's message loop
        // still runs this timer. A tick finds a modal form other than f, types the movie path into
        // its file name box and presses Open.
        Timer answer = new Timer { Interval = 200 };
        answer.Tick += (s, e) =>
        {
            Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(w => w != f && w.Modal);
            if (dialog == null) return;
            answer.Stop();
            // Children and grandchildren of the dialog are searched; Replace drops the & that
            // marks a mnemonic.
            Control[] all = dialog.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(c.Controls.Cast<Control>())).ToArray();
            all.OfType<ComboBox>().First(c => c.Name == "fileNameComboBox" || c.DropDownStyle == ComboBoxStyle.DropDown).Text = movie;
            all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
        };
        answer.Start();
        Ui.Get<Button>(f, "buttonLoadMovieFile").PerformClick();
        // Loading through the button from type 2 gives type 10, not the 11 that a drop from type 5
        // gave.
        Assert.Equal(10, Ui.Get<ComboBox>(f, "comboBoxConversionType").SelectedIndex);
        Assert.Equal(dir, Ui.Get<TextBox>(f, "textBoxInputFolder").Text);
        f.Close();
    }

    [Fact]
    public void MovieFramesToImageSequence()
    {
        string dir = Ui.TempDir();
        string movie = MakeMovie(dir);
        Form f = Ui.Setup(true, dir, 4, ".png", ".png", 1, 4, 1, 1);
        Drop(f, movie);
        // The range is set after the drop, because the drop resets it to the whole movie.
        Ui.Set(f, "numericUpDownStartNum", 3);
        Ui.Set(f, "numericUpDownEndNum", 5);
        Ui.Run(f);
        f.Close();
        Assert.Equal(3, Directory.GetFiles(dir, "out*").Length);
        // Outputs are named out0003 to out0005, and each should show Frames[n - 1], since movie
        // frames count from 1.
        for (int n = 3; n <= 5; n++) Ui.Near(Frames[n - 1], Ui.Load(Path.Combine(dir, "out000" + n + ".png")).GetPixel(32, 32));
    }

    [Theory]
    [InlineData(8, ".mp4")]
    [InlineData(9, ".avi")]
    public void ImageSequenceToMovieInFrameOrder(int extension, string ext)
    {
        string dir = Ui.TempDir();
        for (int n = 1; n <= 10; n++) Ui.Save(Ui.Solid(Frames[n - 1]), Path.Combine(dir, "cube" + n.ToString("0000") + ".png"));
        Form f = Ui.Setup(true, dir, 4, ".png", ".png", 1, 4, 1, 10);
        Ui.Set(f, "comboBoxOutputExtension", extension);
        // Even with two worker threads the movie must come out in frame order, which AssertFrames
        // checks starting from frame 0.
        Ui.Set(f, "numericUpDownThreadsTotal", 2);
        Ui.Run(f);
        // A finished run ends its title with the time in seconds.
        Assert.Matches(@"sec\)$", f.Text);
        f.Close();
        AssertFrames(Path.Combine(dir, "out" + ext), 0, 10);
    }

    /// <summary>A range that ends before its start writes no frame, and still closes the movie and ends the run.</summary>
    [Fact]
    public void RangeEndingBeforeItsStartClosesTheMovie()
    {
        string dir = Ui.TempDir();
        Form f = Ui.Setup(true, dir, 4, ".png", ".png", 1, 4, 5, 3);
        Ui.Set(f, "comboBoxOutputExtension", 8);
        Ui.Run(f);
        // After Run returns, timer1 has five seconds to stop, and movie_writer must be cleared by
        // then.
        Ui.Pump(() => !Ui.Get<Timer>(f, "timer1").Enabled, 5000);
        Assert.Null(Ui.Get<System.Diagnostics.Process>(f, "movie_writer"));
        f.Close();
    }

    /// <summary>Audio asked of a movie that has none: the video is written and the title shows ffmpeg's error.</summary>
    [Fact]
    public void AudioOfASilentMovieEndsWithTheError()
    {
        string dir = Ui.TempDir();
        string movie = MakeMovie(dir, false);
        Form f = Ui.Setup(true, dir, 4, ".png", ".png", 1, 4, 1, 1);
        Ui.Set(f, "comboBoxOutputExtension", 8);
        // The drop comes after Setup, so the range becomes the whole movie and ten frames are
        // expected despite Setup's range of 1 to 1.
        Drop(f, movie);
        Ui.Set(f, "comboBoxAudioAttachment", 2);
        Ui.Run(f);
        Assert.StartsWith("ffmpeg failed", f.Text);
        Assert.False(Ui.Get<Timer>(f, "timer1").Enabled);
        f.Close();
        AssertFrames(Path.Combine(dir, "out.mp4"), 0, 10);
    }

    [Fact]
    public void WholeMovieToMovieWithItsAudio()
    {
        string dir = Ui.TempDir();
        string movie = MakeMovie(dir);
        Form f = Ui.Setup(true, dir, 4, ".png", ".png", 1, 4, 1, 1);
        Ui.Set(f, "comboBoxOutputExtension", 8);
        Drop(f, movie);
        Assert.True(Ui.Get<ComboBox>(f, "comboBoxAudioAttachment").Enabled);
        Ui.Set(f, "comboBoxAudioAttachment", 1);
        Ui.Run(f);
        f.Close();
        string output = Path.Combine(dir, "out.mp4");
        AssertFrames(output, 0, 10);
        // csv=p=0 prints only each audio stream's type, so exactly one audio stream yields the
        // bare word audio.
        Assert.Equal("audio", Ui.Ffmpeg("-select_streams a -show_entries stream=codec_type -of csv=p=0 " + output, "ffprobe").Trim());
    }
}
