using System;
using System.Drawing;
using System.Linq;
using Xunit;

/// <summary>The rules of Module1's engine: geometry, masks and interpolation.</summary>
public class EngineTests
{
    static Bitmap[] Cube()
    {
        Bitmap[] faces = new Bitmap[6];
        for (int i = 0; i < 6; i++) faces[i] = Ui.Solid(Ui.Faces[i]);
        return faces;
    }

    /// <summary>An image whose upper half is a and lower half b.</summary>
    static Bitmap Halves(Color a, Color b, int w = 32, int h = 32)
    {
        Bitmap img = Ui.Solid(a, w, h);
        using (Graphics g = Graphics.FromImage(img)) g.FillRectangle(new SolidBrush(b), 0, h / 2, w, h - h / 2);
        return img;
    }

    /// <summary>Converts to a 360 x 180 equirectangular image: one pixel a degree.</summary>
    static Bitmap Equirect(int type, Bitmap[] inputs, double area = 180, double theta = 0, double phi = 0)
    {
        return Module1.convert(type, inputs, 0, 360, 180, 180, area, theta, phi, 0, 0, 0, Color.Black, 1, 0);
    }

    static Color At(Bitmap equirect, double lon, double lat)
    {
        return equirect.GetPixel((int)(180 + lon), (int)(90 - lat));
    }

    static void Reset()
    {
        Module1.circularMask = 1;
        Module1.outputMask = 0;
        Module1.interpolation = 0;
        Module1.inputPerspective = 90;
    }

    [Fact]
    public void CubeFaceIsTheOneFacingTheDirection()
    {
        Reset();
        Bitmap[] faces = Cube();
        faces[0] = Cube2DMTests.Split();
        faces[1] = Halves(Color.White, Color.Lime);
        Bitmap o = Equirect(0, faces);
        Ui.Near(Color.Red, At(o, -20, 0));
        Ui.Near(Color.Blue, At(o, 20, 0));
        Ui.Near(Color.Cyan, At(o, 46, 0));
        Ui.Near(Color.Yellow, At(o, -46, 0));
        Ui.Near(Color.Magenta, At(o, 179, 0));
        Ui.Near(Color.Blue, At(o, 0, -46));
        // Looking up towards the front reads the top face's lower half.
        Ui.Near(Color.Lime, At(o, 0, 60));
        Ui.Near(Color.White, At(o, 179, 60));
        Ui.Near(Color.Lime, At(o, 40, 40));
    }

    [Fact]
    public void FisheyeIsEquidistantAndOrientedByItsType()
    {
        Reset();
        Bitmap disk = Ui.Solid(Color.Blue, 64, 64);
        using (Graphics g = Graphics.FromImage(disk)) g.FillEllipse(Brushes.Red, 16, 16, 32, 32);
        Bitmap o = Equirect(5, new[] { disk });
        Ui.Near(Color.Red, At(o, 43, 0));
        Ui.Near(Color.Blue, At(o, 47, 0));
        Ui.Near(Color.Black, At(o, 95, 0));
        // Nadir at the centre, front at the top.
        o = Equirect(6, new[] { Halves(Color.Red, Color.Blue) });
        Ui.Near(Color.Red, At(o, 0, -60));
        Ui.Near(Color.Blue, At(o, 179, -60));
        // Back at the centre: its right is the world's left.
        o = Equirect(8, new[] { Cube2DMTests.Split() });
        Ui.Near(Color.Red, At(o, 160, 0));
        Ui.Near(Color.Blue, At(o, -160, 0));
    }

    [Fact]
    public void CircularMaskCutsBeyondTheArea()
    {
        Reset();
        Bitmap[] red = { Ui.Solid(Color.Red, 64, 64) };
        // 54 degrees from the front along the diagonal: beyond a 90 degree area, inside the image.
        Ui.Near(Color.Black, Equirect(5, red, 90).GetPixel(224, 125));
        Module1.circularMask = 0;
        Ui.Near(Color.Red, Equirect(5, red, 90).GetPixel(224, 125));
        Ui.Near(Color.Black, Equirect(5, red, 90).GetPixel(180 + 60, 90));
    }

    [Fact]
    public void PerspectiveReadsInsideItsAngleAhead()
    {
        Reset();
        Bitmap[] split = { Cube2DMTests.Split(64, 64) };
        Bitmap o = Equirect(7, split);
        Ui.Near(Color.Red, At(o, -20, 0));
        Ui.Near(Color.Blue, At(o, 40, 0));
        Ui.Near(Color.Black, At(o, 50, 0));
        Ui.Near(Color.Black, At(o, 179, 0));
        Module1.inputPerspective = 60;
        Ui.Near(Color.Black, At(Equirect(7, split), 40, 0));
    }

    [Fact]
    public void ViewpointTurnsBeforeReading()
    {
        Reset();
        Ui.Near(Color.Cyan, At(Equirect(0, Cube(), 180, 90, 0), 0, 0));
        Ui.Near(Color.Lime, At(Equirect(0, Cube(), 180, 0, 90), 0, 0));
        // Ry(theta) * Rx(phi): phi turns the front up first, and theta leaves the zenith there.
        Ui.Near(Color.Lime, At(Equirect(0, Cube(), 180, 90, 90), 0, 0));
    }

    [Fact]
    public void OutputMaskAndFisheyeRadius()
    {
        Reset();
        Func<int, int, int, double, Bitmap> fisheye = (format, w, h, angle) =>
            Module1.convert(0, Cube(), format, w, h, angle, 180, 0, 0, 0, 0, 0, Color.Black, 1, 0);
        Ui.Near(Color.Blue, fisheye(1, 64, 64, 220).GetPixel(0, 0));
        Ui.Near(Color.Black, fisheye(1, 64, 64, 360).GetPixel(0, 0));
        Module1.outputMask = 1;
        Ui.Near(Color.Black, fisheye(1, 64, 64, 220).GetPixel(0, 0));
        Module1.outputMask = 0;
        Ui.Near(Color.Cyan, fisheye(2, 100, 50, 180).GetPixel(99, 25));
        Ui.Near(Color.Blue, fisheye(3, 100, 50, 180).GetPixel(99, 25));
    }

    [Fact]
    public void InterpolationCodes()
    {
        Reset();
        Bitmap[] split = { Cube2DMTests.Split(8, 4) };
        Func<Bitmap> convert = () => Module1.convert(9, split, 0, 64, 32, 180, 180, 0, 0, 0, 0, 0, Color.Black, 1, 0);
        Ui.Near(Color.Red, convert().GetPixel(31, 16), 0);
        Module1.interpolation = 1;
        Color mixed = convert().GetPixel(31, 16);
        Assert.True(mixed.R > 60 && mixed.B > 60, "bilinear gives " + mixed);
        Bitmap two = Cube2DMTests.Split(2, 1);
        Bitmap nearest = Module1.resize(two, 8, 1, 0), linear = Module1.resize(two, 8, 1, 1);
        for (int x = 0; x < 8; x++) Assert.True(nearest.GetPixel(x, 0).B == 0 || nearest.GetPixel(x, 0).R == 0);
        Assert.Contains(true, new[] { 3, 4 }.Select(x => linear.GetPixel(x, 0).R > 30 && linear.GetPixel(x, 0).B > 30));
    }
}
