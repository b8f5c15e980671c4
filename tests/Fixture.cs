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
        public Timer Flash => flashTimer;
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

        /// <summary>
        /// A receiver folder with three waypoints, two routes and two tracks, made the setting.
        /// </summary>
        public static string Receiver()
        {
            string dir = Folder();
            File.WriteAllText(Path.Combine(dir, "waypoints.txt"), "w1 46.50 7.25\nw2 46.51 7.26\nw3 46.52 7.27\n");
            File.WriteAllText(Path.Combine(dir, "routes.txt"), "r1 46.50 7.25 46.51 7.25 46.52 7.25\nr2 46.60 7.30 46.61 7.31\n");
            File.WriteAllText(Path.Combine(dir, "tracks.txt"), "t1 46.40 7.10 46.41 7.11\nt2 46.42 7.12 46.43 7.13\n");
            Environment.SetEnvironmentVariable("CALVODOR_GPS_DIR", dir);
            return dir;
        }

        /// <summary>
        /// An empty trip filled from the receiver: w1..w3, r1, r2 in the trip, t1, t2 in the track log.
        /// </summary>
        public static CalvoDor.IXTopo Trip()
        {
            var topo = new CalvoDor.IXTopo();
            topo.removeTripContents();
            Receiver();
            topo.gpsImportWaypoints();
            topo.gpsImportRoutes();
            topo.gpsImportTracks();
            return topo;
        }

        /// <summary>
        /// The trip as exportFile writes it.
        /// </summary>
        public static string Export(CalvoDor.IXTopo topo)
        {
            string file = Path.Combine(Folder(), "trip.txt");
            Assert.Equal(0, topo.exportFile(file));
            return File.ReadAllText(file);
        }
    }
}
