using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
/// Settings that both forms write, and the conversion engine that both forms call.
/// Geometry: x right, y up, z front. A face, lens or image is a basis (axis, right, down).
/// </summary>
public static class Module1
{
    public static int circularMask;
    public static float inputPerspective;
    public static int outputMask;
    public static int interpolation;
    public static int thread_start;

    /// <summary>Milliseconds since an arbitrary start.</summary>
    public static int clock()
    {
        return Environment.TickCount;
    }

    // Bases {axis, right, down} of the cube faces, in the forms' file order:
    // front, top, bottom, left, right, back.
    static readonly double[][,] faceBasis = {
        new double[,] { { 0, 0, 1 }, { 1, 0, 0 }, { 0, -1, 0 } },
        new double[,] { { 0, 1, 0 }, { 1, 0, 0 }, { 0, 0, 1 } },
        new double[,] { { 0, -1, 0 }, { 1, 0, 0 }, { 0, 0, -1 } },
        new double[,] { { -1, 0, 0 }, { 0, 0, 1 }, { 0, -1, 0 } },
        new double[,] { { 1, 0, 0 }, { 0, 0, -1 }, { 0, -1, 0 } },
        new double[,] { { 0, 0, -1 }, { -1, 0, 0 }, { 0, -1, 0 } },
    };

    // Bases of the single-image inputs, by conversion type 4 to 8.
    static readonly double[][,] lensBasis = {
        new double[,] { { 0, 1, 0 }, { 1, 0, 0 }, { 0, 0, 1 } },
        new double[,] { { 0, 0, 1 }, { 1, 0, 0 }, { 0, -1, 0 } },
        new double[,] { { 0, -1, 0 }, { 1, 0, 0 }, { 0, 0, -1 } },
        new double[,] { { 0, 0, 1 }, { 1, 0, 0 }, { 0, -1, 0 } },
        new double[,] { { 0, 0, -1 }, { -1, 0, 0 }, { 0, -1, 0 } },
    };

    class Source
    {
        public int[] px;
        public int w, h;
    }

    /// <summary>
    /// Converts one frame. inputType is the conversion type 0-9 (0-3 cube faces, given as
    /// front, top, bottom, left, right, back; a null face reads as background). outputFormat:
    /// 0 equirectangular, 1 dome master, 2 fisheye across width, 3 fisheye across height.
    /// Angles in degrees; tmp2output is an OpenCV interpolation code 0-4.
    /// </summary>
    public static Bitmap convert(int inputType, Bitmap[] inputs, int outputFormat, int width, int height,
        double angleOutput, double dmArea, double theta, double phi, double xi,
        double offsetX, double offsetY, Color background, int tmpMag, int tmp2output)
    {
        Source[] src = new Source[inputs.Length];
        for (int i = 0; i < inputs.Length; i++)
        {
            if (inputs[i] != null)
            {
                src[i] = new Source { px = pixels(inputs[i]), w = inputs[i].Width, h = inputs[i].Height };
            }
        }
        int tw = width * tmpMag, th = height * tmpMag;
        int bg = background.ToArgb();
        double[,] m = rotation(theta, phi, xi);
        double half = dmArea * Math.PI / 360.0;
        double fov = inputPerspective * Math.PI / 180.0;
        double[] d = new double[3], r = new double[3];
        int[] outPx = new int[tw * th];
        for (int y = 0; y < th; y++)
        {
            for (int x = 0; x < tw; x++)
            {
                int c = bg;
                if (outputDirection(outputFormat, x + 0.5, y + 0.5, tw, th, angleOutput, d))
                {
                    for (int k = 0; k < 3; k++)
                    {
                        r[k] = m[k, 0] * d[0] + m[k, 1] * d[1] + m[k, 2] * d[2];
                    }
                    c = sampleDirection(inputType, src, r, half, fov, offsetX, offsetY, bg);
                }
                outPx[y * tw + x] = c;
            }
        }
        Bitmap tmp = bitmap(outPx, tw, th);
        if (tmpMag == 1)
        {
            return tmp;
        }
        Bitmap result = resize(tmp, width, height, tmp2output);
        tmp.Dispose();
        return result;
    }

    /// <summary>Ry(theta) * Rx(phi) * Rz(xi); Ry(90) turns +z to +x, Rx(90) turns +z to +y.</summary>
    static double[,] rotation(double theta, double phi, double xi)
    {
        double t = theta * Math.PI / 180, p = phi * Math.PI / 180, q = xi * Math.PI / 180;
        double[,] ry = { { Math.Cos(t), 0, Math.Sin(t) }, { 0, 1, 0 }, { -Math.Sin(t), 0, Math.Cos(t) } };
        double[,] rx = { { 1, 0, 0 }, { 0, Math.Cos(p), Math.Sin(p) }, { 0, -Math.Sin(p), Math.Cos(p) } };
        double[,] rz = { { Math.Cos(q), -Math.Sin(q), 0 }, { Math.Sin(q), Math.Cos(q), 0 }, { 0, 0, 1 } };
        return multiply(ry, multiply(rx, rz));
    }

    static double[,] multiply(double[,] a, double[,] b)
    {
        double[,] c = new double[3, 3];
        for (int i = 0; i < 3; i++)
            for (int j = 0; j < 3; j++)
                for (int k = 0; k < 3; k++)
                    c[i, j] += a[i, k] * b[k, j];
        return c;
    }

    /// <summary>The direction that output pixel (u, v) shows; false for background.</summary>
    static bool outputDirection(int format, double u, double v, int w, int h, double angle, double[] d)
    {
        if (format == 0)
        {
            double lon = (u / w - 0.5) * 2 * Math.PI, lat = (0.5 - v / h) * Math.PI;
            d[0] = Math.Cos(lat) * Math.Sin(lon);
            d[1] = Math.Sin(lat);
            d[2] = Math.Cos(lat) * Math.Cos(lon);
            return true;
        }
        double radius = format == 2 ? w / 2.0 : format == 3 ? h / 2.0 : Math.Min(w, h) / 2.0;
        double dx = u - w / 2.0, dy = v - h / 2.0, len = Math.Sqrt(dx * dx + dy * dy);
        double rho = len / radius;
        double t = rho * angle * Math.PI / 360.0;
        if ((outputMask == 1 && rho > 1) || t > Math.PI)
        {
            return false;
        }
        // Dome-master basis: axis +y (zenith at the centre), right +x, down +z (front at the bottom).
        double s = len > 0 ? Math.Sin(t) / len : 0;
        d[0] = s * dx;
        d[1] = Math.Cos(t);
        d[2] = s * dy;
        return true;
    }

    static double dot(double[,] basis, int row, double[] d)
    {
        return basis[row, 0] * d[0] + basis[row, 1] * d[1] + basis[row, 2] * d[2];
    }

    static int sampleDirection(int type, Source[] src, double[] d, double half, double fov,
        double offsetX, double offsetY, int bg)
    {
        if (type <= 3)
        {
            int best = 0;
            for (int f = 1; f < 6; f++)
            {
                if (dot(faceBasis[f], 0, d) > dot(faceBasis[best], 0, d)) best = f;
            }
            Source face = src[best];
            if (face == null) return bg;
            double a = dot(faceBasis[best], 0, d);
            double s = dot(faceBasis[best], 1, d) / a, t = dot(faceBasis[best], 2, d) / a;
            // Clamped so that directions on a cube edge read the edge pixel.
            return sample(face, Math.Min((s + 1) / 2, 0.999999) * face.w, Math.Min((t + 1) / 2, 0.999999) * face.h, bg);
        }
        Source img = src[0];
        double cx = img.w / 2.0 + offsetX, cy = img.h / 2.0 + offsetY;
        if (type == 9)
        {
            double lon = Math.Atan2(d[0], d[2]), lat = Math.Asin(Math.Max(-1, Math.Min(1, d[1])));
            return sample(img, (lon / (2 * Math.PI) + 0.5) * img.w + offsetX, (0.5 - lat / Math.PI) * img.h + offsetY, bg);
        }
        double[,] b = lensBasis[type - 4];
        double da = dot(b, 0, d), dr = dot(b, 1, d), dd = dot(b, 2, d);
        if (type == 7)
        {
            if (da <= 0) return bg;
            double f = (img.w / 2.0) / Math.Tan(fov / 2);
            return sample(img, cx + f * dr / da, cy + f * dd / da, bg);
        }
        double theta = Math.Acos(Math.Max(-1, Math.Min(1, da)));
        if (circularMask == 1 && theta > half) return bg;
        double len = Math.Sqrt(dr * dr + dd * dd);
        double k = len > 0 ? theta / half * Math.Min(img.w, img.h) / 2.0 / len : 0;
        return sample(img, cx + k * dr, cy + k * dd, bg);
    }

    /// <summary>Reads the image at (u, v), where the image spans [0, w] x [0, h].</summary>
    static int sample(Source s, double u, double v, int bg)
    {
        if (!(u >= 0 && u < s.w && v >= 0 && v < s.h)) return bg;
        if (interpolation == 0) return s.px[(int)v * s.w + (int)u];
        double fu = u - 0.5, fv = v - 0.5;
        int x0 = (int)Math.Floor(fu), y0 = (int)Math.Floor(fv);
        double ax = fu - x0, ay = fv - y0;
        int x1 = Math.Min(x0 + 1, s.w - 1), y1 = Math.Min(y0 + 1, s.h - 1);
        x0 = Math.Max(x0, 0);
        y0 = Math.Max(y0, 0);
        int c00 = s.px[y0 * s.w + x0], c10 = s.px[y0 * s.w + x1], c01 = s.px[y1 * s.w + x0], c11 = s.px[y1 * s.w + x1];
        int c = 0;
        for (int sh = 0; sh < 32; sh += 8)
        {
            double top = ((c00 >> sh) & 255) * (1 - ax) + ((c10 >> sh) & 255) * ax;
            double bottom = ((c01 >> sh) & 255) * (1 - ax) + ((c11 >> sh) & 255) * ax;
            c |= ((int)Math.Round(top * (1 - ay) + bottom * ay) & 255) << sh;
        }
        return c;
    }

    static int[] pixels(Bitmap b)
    {
        BitmapData data = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
        int[] px = new int[b.Width * b.Height];
        Marshal.Copy(data.Scan0, px, 0, px.Length);
        b.UnlockBits(data);
        return px;
    }

    static Bitmap bitmap(int[] px, int w, int h)
    {
        Bitmap b = new Bitmap(w, h, PixelFormat.Format32bppArgb);
        BitmapData data = b.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
        Marshal.Copy(px, 0, data.Scan0, px.Length);
        b.UnlockBits(data);
        return b;
    }

    /// <summary>
    /// Resizes with an OpenCV interpolation code: 0 nearest, 1 linear, 2 cubic, 3 area, 4 Lanczos4.
    /// Written here because libgdiplus applies System.Drawing's InterpolationMode to none of the
    /// DrawImage overloads that keep the image's edges opaque.
    /// </summary>
    public static Bitmap resize(Bitmap src, int width, int height, int code)
    {
        int sw = src.Width, sh = src.Height;
        int[] px = pixels(src);
        double[][] cols = taps(sw, width, code), rows = taps(sh, height, code);
        double[] across = new double[height * sw * 4];
        for (int y = 0; y < height; y++)
            for (int x = 0; x < sw; x++)
                for (int t = 0; t < rows[y].Length; t += 2)
                    for (int k = 0; k < 4; k++)
                        across[(y * sw + x) * 4 + k] += rows[y][t + 1] * ((px[(int)rows[y][t] * sw + x] >> (8 * k)) & 255);
        int[] outPx = new int[width * height];
        for (int y = 0; y < height; y++)
            for (int x = 0; x < width; x++)
            {
                int c = 0;
                for (int k = 0; k < 4; k++)
                {
                    double v = 0;
                    for (int t = 0; t < cols[x].Length; t += 2) v += cols[x][t + 1] * across[(y * sw + (int)cols[x][t]) * 4 + k];
                    c |= Math.Max(0, Math.Min(255, (int)Math.Round(v))) << (8 * k);
                }
                outPx[y * width + x] = c;
            }
        return bitmap(outPx, width, height);
    }

    /// <summary>For each output pixel, the source pixels it reads and their weights, as index, weight pairs.</summary>
    static double[][] taps(int n, int m, int code)
    {
        double scale = (double)n / m;
        double[][] result = new double[m][];
        for (int i = 0; i < m; i++)
        {
            List<double> t = new List<double>();
            double centre = (i + 0.5) * scale - 0.5, lo = i * scale, hi = (i + 1) * scale;
            if (code == 0)
            {
                t.Add(Math.Min(n - 1, (int)Math.Floor((i + 0.5) * scale)));
                t.Add(1);
            }
            else if (code == 3)
            {
                for (int j = (int)Math.Floor(lo); j < hi && j < n; j++)
                {
                    t.Add(j);
                    t.Add((Math.Min(hi, j + 1) - Math.Max(lo, j)) / scale);
                }
            }
            else
            {
                int support = code == 1 ? 1 : code == 2 ? 2 : 4;
                double sum = 0;
                for (int j = (int)Math.Floor(centre) - support + 1; j <= (int)Math.Floor(centre) + support; j++)
                {
                    double w = kernel(code, centre - j);
                    t.Add(Math.Max(0, Math.Min(n - 1, j)));
                    t.Add(w);
                    sum += w;
                }
                for (int k = 1; k < t.Count; k += 2) t[k] /= sum;
            }
            result[i] = t.ToArray();
        }
        return result;
    }

    static double kernel(int code, double x)
    {
        x = Math.Abs(x);
        if (code == 1) return Math.Max(0, 1 - x);
        if (code == 2)
        {
            const double a = -0.75;
            return x < 1 ? ((a + 2) * x - (a + 3)) * x * x + 1 : x < 2 ? ((a * x - 5 * a) * x + 8 * a) * x - 4 * a : 0;
        }
        if (x < 1e-9) return 1;
        return x < 4 ? 4 * Math.Sin(Math.PI * x) * Math.Sin(Math.PI * x / 4) / (Math.PI * Math.PI * x * x) : 0;
    }

    /// <summary>Cube faces (front, top, bottom, left, right, back) laid out as a cross.</summary>
    public static Bitmap cross(Bitmap[] faces, Color background)
    {
        int w = faces[0].Width, h = faces[0].Height;
        int[,] at = { { 1, 1 }, { 1, 0 }, { 1, 2 }, { 0, 1 }, { 2, 1 }, { 3, 1 } };
        Bitmap b = new Bitmap(4 * w, 3 * h, PixelFormat.Format32bppArgb);
        using (Graphics g = Graphics.FromImage(b))
        {
            g.Clear(background);
            for (int i = 0; i < 6; i++)
            {
                if (faces[i] != null) g.DrawImage(faces[i], new Rectangle(at[i, 0] * w, at[i, 1] * h, w, h));
            }
        }
        return b;
    }

    static readonly Dictionary<string, Form> windows = new Dictionary<string, Form>();

    /// <summary>Shows img at zoom % (resized with an OpenCV code) in the window called name.</summary>
    public static void preview(string name, Bitmap img, int zoom, int code)
    {
        Bitmap shown = resize(img, Math.Max(1, img.Width * zoom / 100), Math.Max(1, img.Height * zoom / 100), code);
        Form f;
        if (!windows.TryGetValue(name, out f) || f.IsDisposed)
        {
            f = new Form();
            f.Text = name;
            f.AutoScroll = true;
            f.Controls.Add(new PictureBox { SizeMode = PictureBoxSizeMode.AutoSize });
            windows[name] = f;
        }
        PictureBox box = (PictureBox)f.Controls[0];
        Image old = box.Image;
        box.Image = shown;
        if (old != null) old.Dispose();
        f.ClientSize = shown.Size;
        f.Show();
    }

    /// <summary>Closes every preview window.</summary>
    public static void destroyAllWindows()
    {
        foreach (Form f in windows.Values)
        {
            f.Close();
        }
        windows.Clear();
    }

    static string systemPath(string path)
    {
        return "\"" + path.Replace('\\', Path.DirectorySeparatorChar) + "\"";
    }

    static bool byFfmpeg(string path)
    {
        string ext = Path.GetExtension(path).ToLowerInvariant();
        return ext == ".jp2" || ext == ".ppm";
    }

    /// <summary>Reads an image: System.Drawing formats through a stream, .jp2 and .ppm through ffmpeg.</summary>
    public static Bitmap imread(string path)
    {
        if (byFfmpeg(path))
        {
            return fromPng(run("ffmpeg", "-i " + systemPath(path) + " -f image2pipe -vcodec png -", null));
        }
        using (FileStream fs = File.OpenRead(path))
        using (Image img = Image.FromStream(fs))
        {
            return new Bitmap(img);
        }
    }

    /// <summary>Writes an image by its extension, as imread reads it.</summary>
    public static void imwrite(string path, Bitmap img)
    {
        string ext = Path.GetExtension(path).ToLowerInvariant();
        if (byFfmpeg(path))
        {
            using (MemoryStream ms = new MemoryStream())
            {
                img.Save(ms, ImageFormat.Png);
                run("ffmpeg", "-y -f png_pipe -i - -update 1 " + systemPath(path), ms.ToArray());
            }
            return;
        }
        ImageFormat format = ext == ".bmp" ? ImageFormat.Bmp
            : ext == ".jpg" || ext == ".jpeg" ? ImageFormat.Jpeg
            : ext == ".tif" || ext == ".tiff" ? ImageFormat.Tiff : ImageFormat.Png;
        using (FileStream fs = File.Create(path))
        {
            img.Save(fs, format);
        }
    }

    /// <summary>The number of video frames in a movie.</summary>
    public static int movieFrameCount(string path)
    {
        byte[] o = run("ffprobe", "-v error -select_streams v:0 -count_packets -show_entries stream=nb_read_packets -of csv=p=0 " + systemPath(path), null);
        return int.Parse(System.Text.Encoding.ASCII.GetString(o).Trim());
    }

    /// <summary>Frame n of a movie, counted from 1.</summary>
    public static Bitmap movieFrame(string path, int n)
    {
        return fromPng(run("ffmpeg", "-i " + systemPath(path) + " -vf \"select='eq(n," + (n - 1) + ")'\" -vsync 0 -frames:v 1 -f image2pipe -vcodec png -", null));
    }

    /// <summary>Starts an ffmpeg that writes the frames given to movieWrite into a movie.</summary>
    public static Process movieOpen(string path, double fps, int width, int height)
    {
        string codec = Path.GetExtension(path).ToLowerInvariant() == ".avi" ? "-c:v mpeg4 -q:v 2" : "-c:v libx264 -pix_fmt yuv420p";
        ProcessStartInfo psi = new ProcessStartInfo("ffmpeg", "-v error -y -f rawvideo -pix_fmt bgra -s " + width + "x" + height
            + " -r " + fps.ToString(System.Globalization.CultureInfo.InvariantCulture) + " -i - " + codec + " " + systemPath(path));
        psi.UseShellExecute = false;
        psi.RedirectStandardInput = true;
        return Process.Start(psi);
    }

    public static void movieWrite(Process movie, Bitmap frame)
    {
        int[] px = pixels(frame);
        byte[] bytes = new byte[px.Length * 4];
        Buffer.BlockCopy(px, 0, bytes, 0, bytes.Length);
        movie.StandardInput.BaseStream.Write(bytes, 0, bytes.Length);
    }

    public static void movieClose(Process movie)
    {
        movie.StandardInput.Close();
        movie.WaitForExit();
        movie.Dispose();
    }

    /// <summary>Puts the audio of source into movie: mode 1 copied, 2 re-encoded.</summary>
    public static void audioAttach(string movie, string source, int mode)
    {
        string tmp = Path.ChangeExtension(movie, ".audio" + Path.GetExtension(movie));
        run("ffmpeg", "-y -i " + systemPath(movie) + " -i " + systemPath(source) + " -map 0:v -map 1:a -c:v copy -c:a "
            + (mode == 1 ? "copy" : "aac") + " " + systemPath(tmp), null);
        File.Delete(movie);
        File.Move(tmp, movie);
    }

    static Bitmap fromPng(byte[] png)
    {
        using (MemoryStream ms = new MemoryStream(png))
        using (Image img = Image.FromStream(ms))
        {
            return new Bitmap(img);
        }
    }

    static byte[] run(string program, string args, byte[] input)
    {
        ProcessStartInfo psi = new ProcessStartInfo(program, (program == "ffmpeg" ? "-v error " : "") + args);
        psi.UseShellExecute = false;
        psi.RedirectStandardInput = true;
        psi.RedirectStandardOutput = true;
        psi.RedirectStandardError = true;
        using (Process p = Process.Start(psi))
        {
            System.Threading.Tasks.Task<string> err = p.StandardError.ReadToEndAsync();
            if (input != null)
            {
                p.StandardInput.BaseStream.Write(input, 0, input.Length);
            }
            p.StandardInput.Close();
            MemoryStream ms = new MemoryStream();
            p.StandardOutput.BaseStream.CopyTo(ms);
            p.WaitForExit();
            if (p.ExitCode != 0)
            {
                throw new IOException(program + " failed: " + err.Result);
            }
            return ms.ToArray();
        }
    }
}
