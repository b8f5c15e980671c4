using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The stand-in has one engine per process, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// GLC with its protected state in reach of the tests, and its print read back as text.
    /// </summary>
    public unsafe class TestView : GLMapView.GLC
    {
        public TestView() { Size = new System.Drawing.Size(800, 600); }
        public double Lat => dropLat;
        public double Lon => dropLon;
        public int Tool => currentTool;
        public int Dragging => mouseDrag;
        public System.Drawing.Point Press => mousePoint;
        public int Reload { get => reloadTiles; set => reloadTiles = value; }
        public int Defer { get => deferNewTileRefresh; set => deferNewTileRefresh = value; }
        public MapView.ITopoExplorerApp App => app;
        public void Paint() { using (var b = new System.Drawing.Bitmap(8, 8)) using (var g = System.Drawing.Graphics.FromImage(b)) OnPaint(new PaintEventArgs(g, ClientRectangle)); }
        public void Key(Keys k) => OnKeyDown(new KeyEventArgs(k));
        public void Mouse(bool down, int x, int y)
        {
            var e = new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
            if (down) OnMouseDown(e); else OnMouseUp(e);
        }
        public DragDropEffects Drag(string format, object data, bool over)
        {
            var e = new DragEventArgs(new DataObject(format, data), 0, 0, 0, DragDropEffects.All, DragDropEffects.None);
            if (over) OnDragOver(e); else OnDragEnter(e);
            return e.Effect;
        }
        public string Print()
        {
            string file = Path.GetTempFileName();
            tmpPrint(file);
            string text = File.ReadAllText(file);
            File.Delete(file);
            return text;
        }
        public void Center(double lat, double lon) => centerCoordinate(new Coord { lat = lat, lon = lon });
    }

    public static class Temp
    {
        public static string Folder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calvodor-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
