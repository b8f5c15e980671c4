/*
 * Checks IXTopo's receiver calls against the folder that Temp.Receiver writes and names in
 * CALVODOR_GPS_DIR. Imports read its waypoint, route and track files into the engine, exports
 * rewrite those files, and the connect calls succeed only while the folder exists. Calls return
 * counts of items, or -1 on failure, and the trip contents are checked through the text
 * Temp.Export writes.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// IXTopo's GPS receiver calls, on a stand-in receiver folder.
    /// </summary>
    public class GpsTests
    {
        [Fact]
        public void ConnectingFindsTheReceiverOrFails()
        {
            var topo = new CalvoDor.IXTopo();
            string dir = Temp.Receiver();
            Assert.Equal(0, topo.gpsConnectAutomatic());
            Assert.Equal(0, topo.gpsConnectManual());
            // Once the receiver folder is deleted, connects, imports and exports all return -1.
            Directory.Delete(dir, true);
            Assert.Equal(-1, topo.gpsConnectAutomatic());
            Assert.Equal(-1, topo.gpsConnectManual());
            Assert.Equal(-1, topo.gpsImportWaypoints());
            Assert.Equal(-1, topo.gpsExportAllRoutes());
        }

        [Fact]
        public void ImportsReadTheReceiverIntoTheTripAndTheTrackLog()
        {
            var topo = new CalvoDor.IXTopo();
            // The trip is emptied first so the counts and the export hold only what these imports
            // add.
            topo.removeTripContents();
            Temp.Receiver();
            Assert.Equal(3, topo.gpsImportWaypoints());
            Assert.Equal(2, topo.gpsImportRoutes());
            Assert.Equal(2, topo.gpsImportTracks());
            string text = Temp.Export(topo);
            Assert.Contains("waypoint w3 46.520000 7.270000\n", text);
            Assert.Contains("route r2 46.600000 7.300000 46.610000 7.310000\n", text);
            // Imported tracks go to the track log, not the trip, so the export has no track line,
            // yet t1 can still be selected by name.
            Assert.DoesNotContain("track", text);
            Assert.Equal(0, topo.selectObject("t1", 1));
        }

        [Fact]
        public void ExportsWriteAllOrOnlyTheSelectedItems()
        {
            var topo = Temp.Trip();
            string dir = Environment.GetEnvironmentVariable("CALVODOR_GPS_DIR");
            // With w1, w3 and r2 selected, the selected exports write only those items, replacing
            // the receiver files' contents; the all exports then write every waypoint and route
            // again, 3 and 2.
            topo.selectObject("w1", 1);
            topo.selectObject("w3", 1);
            topo.selectObject("r2", 1);
            Assert.Equal(2, topo.gpsExportSelectedWaypoints());
            Assert.Equal("w1 46.500000 7.250000\nw3 46.520000 7.270000\n", File.ReadAllText(Path.Combine(dir, "waypoints.txt")));
            Assert.Equal(3, topo.gpsExportAllWaypoints());
            Assert.Equal(1, topo.gpsExportSelectedRoutes());
            Assert.Equal("r2 46.600000 7.300000 46.610000 7.310000\n", File.ReadAllText(Path.Combine(dir, "routes.txt")));
            Assert.Equal(2, topo.gpsExportAllRoutes());
            Assert.Equal(2, File.ReadAllLines(Path.Combine(dir, "routes.txt")).Length);
        }

        [Fact]
        public void MapExportWritesTheViewsRegion()
        {
            var topo = new CalvoDor.IXTopo();
            string dir = Temp.Receiver();
            using (var view = new TestView())
            {
                // The exported region surrounds the view's centre: map.txt's second and fourth
                // fields lie north and south of 46.5, its third and fifth fields west and east of
                // 7.25.
                view.Center(46.5, 7.25);
                Assert.True(topo.gpsExportMap() > 0);
                string[] region = File.ReadAllText(Path.Combine(dir, "map.txt")).Split(' ');
                Assert.True(double.Parse(region[1]) > 46.5 && double.Parse(region[3]) < 46.5);
                Assert.True(double.Parse(region[2]) < 7.25 && double.Parse(region[4]) > 7.25);
            }
        }
    }
}
