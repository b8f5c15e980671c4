/*
 * Checks IXTopo's trip calls through the text Temp.Export writes, one line per item giving its
 * kind, its name, and latitude and longitude pairs with six decimals. Most tests start from
 * Temp.Trip, which empties the trip and imports three waypoints and two routes into it and two
 * tracks into the track log. Every IXTopo works on the same engine, so state set through one
 * instance is read back through another.
 */
using System;
using System.IO;
using Xunit;

namespace Tests
{
    /// <summary>
    /// IXTopo's trip calls, on a trip filled from the stand-in receiver.
    /// </summary>
    public class IXTopoTests
    {
        [Fact]
        public void TripActiveIsKeptInTheEngine()
        {
            var topo = new CalvoDor.IXTopo();
            topo.setTripActive(0);
            // A fresh instance reads back the value set through another one, so the flag lives in
            // the engine.
            Assert.Equal(0, new CalvoDor.IXTopo().tripActive());
            topo.setTripActive(7);
            Assert.Equal(7, new CalvoDor.IXTopo().tripActive());
        }

        [Fact]
        public void ExportWritesEveryItemAndFailsForAMissingFolder()
        {
            var topo = Temp.Trip();
            string text = Temp.Export(topo);
            // Three waypoints and two routes make five lines, since tracks stay out of the trip;
            // splitting on the newline leaves one empty piece after the last line, hence the minus
            // one.
            Assert.Equal(5, text.Split('\n').Length - 1);
            Assert.Contains("waypoint w2 46.510000 7.260000\n", text);
            Assert.Contains("route r1 46.500000 7.250000 46.510000 7.250000 46.520000 7.250000\n", text);
            Assert.True(topo.exportFile("/nonexistent-folder/trip.txt") < 0);
        }

        [Fact]
        public void FlatteningJoinsTheRoutesAndRemovingEmptiesTheTrip()
        {
            var topo = Temp.Trip();
            // Flattening appends r2's points to r1 and removes r2; afterwards removeTripContents
            // returns 0 and the export is empty.
            topo.flattenDestinations();
            string text = Temp.Export(topo);
            Assert.Contains("route r1 46.500000 7.250000 46.510000 7.250000 46.520000 7.250000 46.600000 7.300000 46.610000 7.310000\n", text);
            Assert.DoesNotContain("r2", text);
            Assert.Equal(0, topo.removeTripContents());
            Assert.Equal("", Temp.Export(topo));
        }

        [Fact]
        public void OnlySelectedRoutesAndTracksAreDeletedOrAdded()
        {
            var topo = Temp.Trip();
            // Only the selected route r2 is deleted; the selected waypoint w1 stays in the trip.
            Assert.Equal(0, topo.selectObject("r2", 1));
            Assert.Equal(0, topo.selectObject("w1", 1));
            topo.deleteSelectedTrips();
            string text = Temp.Export(topo);
            Assert.DoesNotContain("r2", text);
            Assert.Contains("route r1", text);
            Assert.Contains("waypoint w1", text);
            // addSelectedTracks copies only the selected t2 from the track log into the trip.
            Assert.Equal(0, topo.selectObject("t2", 1));
            topo.addSelectedTracks();
            Assert.Contains("track t2 46.420000 7.120000 46.430000 7.130000\n", Temp.Export(topo));
            Assert.DoesNotContain("t1", Temp.Export(topo));
            // After the trip is emptied, deleteSelectedTracks removes t2 from the track log, so t2
            // can no longer be selected while t1 still can.
            topo.removeTripContents();
            topo.deleteSelectedTracks();
            Assert.Equal(-1, topo.selectObject("t2", 1));
            Assert.Equal(0, topo.selectObject("t1", 1));
        }

        [Fact]
        public void ToolsSetTheKindOfTheNextMarker()
        {
            var topo = new CalvoDor.IXTopo();
            topo.removeTripContents();
            using (var view = new TestView())
            {
                // Each tool sets the kind of the next marker setPrintProfile adds: waypoint, then
                // text, then route; the view is never centred, so every marker sits at 0,0.
                topo.pushWaypointTool();
                view.setPrintProfile("a");
                topo.pushTextTool();
                view.setPrintProfile("b");
                topo.pushRouteTool();
                view.setPrintProfile("c");
            }
            Assert.Equal("waypoint a 0.000000 0.000000\ntext b 0.000000 0.000000\nroute c 0.000000 0.000000\n", Temp.Export(topo));
        }

        [Fact]
        public void CurrentObjectOnlyWhileTheTripIsActiveAndUnknownNamesFail()
        {
            var topo = Temp.Trip();
            // r2 becomes current only while the trip is active; with r2 current, buildProfile uses
            // its two points.
            topo.setTripActive(0);
            Assert.Equal(-1, topo.setCurrentObject("r2"));
            topo.setTripActive(1);
            Assert.Equal(-1, topo.setCurrentObject("nothing"));
            Assert.Equal(0, topo.setCurrentObject("r2"));
            using (var view = new TestView())
                Assert.Equal(2, view.buildProfile(1));
            Assert.Equal(-1, topo.selectObject("nothing", 1));
            Assert.Equal(0, topo.setPopupObject("w1"));
        }

        [Fact]
        public void SymbolsShowInThePrint()
        {
            var topo = new CalvoDor.IXTopo();
            // Symbols chosen through the engine show in the print of a view made afterwards.
            Assert.Equal(0, topo.useSymbols("hiking"));
            using (var view = new TestView())
                Assert.Contains("symbols hiking\n", view.Print());
        }
    }
}
