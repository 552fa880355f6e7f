/*
 * Drives the program's windows from outside and makes test images. Get and Set reach a form's
 * private control fields by reflection, Pump runs the message loop until a condition holds, and
 * the image helpers save and load through System.Drawing or ffmpeg. Setup fills a form for a
 * numbered cube sequence in one folder, and Run presses Start and waits for the form's threads.
 * Tests run one at a time because Window searches Application.OpenForms, which every test shares.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives a form through its own controls, and makes and reads test images.</summary>
static class Ui
{
    public static readonly Color[] Faces = { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Cyan, Color.Magenta };

    /// <summary>
    /// An unknown field name makes GetField return null, and this call then throws.
    /// </summary>
    public static T Get<T>(Form form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    /// <summary>
    /// value must be an int index for a ComboBox, a number in range for a NumericUpDown, a bool for
    /// a CheckBox, and otherwise a string; the form's change handlers then run as they would for a
    /// user's edit.
    /// </summary>
    public static void Set(Form form, string name, object value)
    {
        object c = form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        if (c is ComboBox) ((ComboBox)c).SelectedIndex = (int)value;
        else if (c is NumericUpDown) ((NumericUpDown)c).Value = Convert.ToDecimal(value);
        else if (c is CheckBox) ((CheckBox)c).Checked = (bool)value;
        else ((Control)c).Text = (string)value;
    }

    /// <summary>
    /// Timer ticks and other messages run on this thread between checks; after timeoutMs, two
    /// minutes by default, the test fails.
    /// </summary>
    public static void Pump(Func<bool> done, int timeoutMs = 120000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!done())
        {
            Assert.True(sw.ElapsedMilliseconds < timeoutMs, "timed out");
            Application.DoEvents();
            System.Threading.Thread.Sleep(5);
        }
    }

    public static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), "c2dm-" + Guid.NewGuid().ToString("N").Substring(0, 8));
        Directory.CreateDirectory(d);
        return d;
    }

    public static Bitmap Solid(Color c, int w = 32, int h = 32)
    {
        Bitmap b = new Bitmap(w, h);
        using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
        return b;
    }

    /// <summary>Saves through System.Drawing, or through ffmpeg for .jp2 and .ppm.</summary>
    public static void Save(Bitmap b, string path)
    {
        string ext = Path.GetExtension(path);
        if (ext == ".jp2" || ext == ".ppm")
        {
            // ffmpeg converts from a temporary PNG named path plus .png; the -y that Ffmpeg adds
            // lets it overwrite an earlier file.
            b.Save(path + ".png", ImageFormat.Png);
            Ffmpeg("-i " + path + ".png " + path);
            File.Delete(path + ".png");
            return;
        }
        ImageFormat f = ext == ".bmp" ? ImageFormat.Bmp : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff
            : ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg : ImageFormat.Png;
        b.Save(path, f);
    }

    public static Bitmap Load(string path)
    {
        string ext = Path.GetExtension(path);
        if (ext == ".jp2" || ext == ".ppm")
        {
            Ffmpeg("-i " + path + " " + path + ".png");
            path += ".png";
        }
        // The copy lets the stream close, which an Image from FromStream would otherwise need kept
        // open.
        using (FileStream fs = File.OpenRead(path))
        using (Image img = Image.FromStream(fs))
            return new Bitmap(img);
    }

    public static string Ffmpeg(string args, string program = "ffmpeg")
    {
        // -y, which lets ffmpeg overwrite, is not given to ffprobe; ffprobe's answers come back
        // through standard output.
        ProcessStartInfo psi = new ProcessStartInfo(program, "-v error " + (program == "ffmpeg" ? "-y " : "") + args);
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = true;
        using (Process p = Process.Start(psi))
        {
            string o = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            Assert.Equal(0, p.ExitCode);
            return o;
        }
    }

    public static void Near(Color want, Color got, int tolerance = 40)
    {
        // Alpha is ignored. A want of (255, 0, 0) and a got of (230, 12, 8) pass at the default
        // 40, which allows for lossy JPEG or H.264 frames, but fail at 2.
        Assert.True(Math.Abs(want.R - got.R) <= tolerance && Math.Abs(want.G - got.G) <= tolerance && Math.Abs(want.B - got.B) <= tolerance,
            "want " + want + ", got " + got);
    }

    public static Form Window(string title)
    {
        return Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
    }

    public static Bitmap Shown(string title)
    {
        return (Bitmap)((PictureBox)Window(title).Controls[0]).Image;
    }

    public static Form Setup(bool ns, string dir, int type, string inExt, string outExt, int format, int numFormat, int start, int end)
    {
        Form f = WindowTests.Open(ns);
        Set(f, "textBoxInputFolder", dir);
        Set(f, "comboBoxConversionType", type);
        Set(f, "textBoxInputFileName", "cube");
        // An extension missing from Cube2DMTests.Extensions gives -1, which clears the selection.
        Set(f, "comboBoxInputExtension", Array.IndexOf(Cube2DMTests.Extensions, inExt));
        Set(f, "comboBoxFileNumFormat", numFormat);
        Set(f, "numericUpDownStartNum", start);
        Set(f, "numericUpDownEndNum", end);
        Set(f, "textBoxOutputFolder", dir);
        Set(f, "textBoxOutputFileName", "out");
        Set(f, "comboBoxOutputExtension", Array.IndexOf(Cube2DMTests.Extensions, outExt));
        Set(f, "comboBoxOutputFileNumFormat", numFormat);
        Set(f, "comboBoxOutputFormat", format);
        Set(f, "numericUpDownSizeOutput", 64);
        Set(f, "numericUpDownSizeOutputHeight", 64);
        Set(f, "numericUpDownSizeImgTmp", 1);
        return f;
    }

    /// <summary>Presses Start and waits until the run has ended and its workers with it.</summary>
    public static void Run(Form f)
    {
        Button start = Get<Button>(f, "buttonStartStop");
        start.PerformClick();
        Assert.Equal("Stop", start.Text);
        // Waiting for Idle as well means no worker is still writing when Run returns.
        Pump(() => start.Text == "Start" && Idle(f));
    }

    public static bool Idle(Form f)
    {
        FieldInfo threads = f.GetType().GetField("threads", BindingFlags.NonPublic | BindingFlags.Instance);
        // A form without a threads field counts as idle as soon as its button reads Start.
        return threads == null || threads.GetValue(f) == null || ((System.Threading.Thread[])threads.GetValue(f)).All(t => !t.IsAlive);
    }
}
