/*
 * Drives a TestView through GLC's own calls and checks the results, mostly in the text that Print
 * returns and partly in the protected fields TestView exposes. Tests that need trip items fill the
 * trip with Temp.Trip, and tests that write files point the receiver folder at a new directory
 * with Temp.Receiver. RunTimers pumps the message loop so the view's Windows Forms timers can fire
 * before the next assertion. The cancel test runs a capture on a second thread and cancels it from
 * the test thread once the capture has started writing.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What GLC itself does: its view, drawing, what it shows, print, keys, profile and GPS unit maps.
    /// </summary>
    public unsafe class GLCTests
    {
        /// <summary>
        /// xUnit makes a new instance for each test, and the engine holds one trip for every
        /// IXTopo, so this clears the trip before each test; without it, markers and routes from an
        /// earlier test would show in prints and profiles.
        /// </summary>
        public GLCTests() { new CalvoDor.IXTopo().removeTripContents(); }

        /// <summary>
        /// Steps the message loop in 10 ms naps until done returns true or 400 steps pass, about
        /// four seconds, then returns either way, so the assertion that follows decides the
        /// outcome; without DoEvents no timer on this thread would tick.
        /// </summary>
        static void RunTimers(Func<bool> done)
        {
            for (int i = 0; i < 400 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        [Fact]
        public void NewViewHasItsNativeViewAndItsTimersRun()
        {
            using (var view = new TestView())
            {
                // A new view starts centred on 0,0 at level 12.
                Assert.Contains("center 0.000000 0.000000\nlevel 12\n", view.Print());
                // The popup item shows in the print only after the view's timers have run, so the
                // test waits for it; the pointer 0x1234 is printed in decimal, as 4660.
                view.setPopupItem((void*)0x1234);
                RunTimers(() => view.Print().Contains("popup 4660\n"));
                Assert.Contains("popup 4660\n", view.Print());
                // The flash timer is expected to stop itself after it ticks, so the test waits for
                // Enabled to turn false.
                view.Flash.Start();
                RunTimers(() => !view.Flash.Enabled);
                Assert.False(view.Flash.Enabled);
            }
        }

        [Fact]
        public void RenderReloadsWhenAskedAndDrawsNothingWhileDeferred()
        {
            using (var view = new TestView())
            {
                // Rendering with Reload set to 1 clears it and counts one paint and one reload.
                view.Reload = 1;
                view.Render();
                Assert.Equal(0, view.Reload);
                Assert.Contains("paints 1 reloads 1", view.Print());
                // While Defer is nonzero, Render draws nothing, so the counts stay at 1 and 1, and
                // newTileAvailable raises Defer from 1 to 2 instead of asking for a reload; once
                // Defer is 0, a new tile sets Reload to 1.
                view.Defer = 1;
                view.Render();
                view.newTileAvailable();
                Assert.Equal(2, view.Defer);
                Assert.Contains("paints 1 reloads 1", view.Print());
                view.Defer = 0;
                view.newTileAvailable();
                Assert.Equal(1, view.Reload);
            }
        }

        [Fact]
        public void ContentAndSettingsReachTheNativeView()
        {
            using (var view = new TestView())
            {
                view.renderContentTiles("topo-100k");
                view.topoSetCurrentMapSettings();
                string print = view.Print();
                Assert.Contains("content topo-100k\n", print);
                Assert.Contains("settings 1\n", print);
            }
        }

        [Fact]
        public void ModeLayersAndMapSelectionShowInThePrint()
        {
            using (var view = new TestView())
            {
                // Showing contours a second time leaves it listed once, and the layers stay in the
                // order they were first shown: contours, roads.
                view.setMode(3);
                view.showLayer("contours");
                view.showLayer("roads");
                view.showLayer("contours");
                view.resetMapSelection(1);
                string print = view.Print();
                Assert.Contains("mode 3\n", print);
                Assert.Contains("layers contours roads\n", print);
                Assert.Contains("mapselection 1\n", print);
            }
        }

        [Fact]
        public void CentringOnTheCurrentRouteMovesTheView()
        {
            var topo = Temp.Trip();
            using (var view = new TestView())
            {
                // With argument 0 the view centres on 46.50 7.25, the first point of r1.
                view.centerCurrentRoute(0);
                Assert.Contains("center 46.500000 7.250000\n", view.Print());
                // setCurrentObject returns -1 unless the trip is active, so the trip is made
                // active first; with r2 current and argument 1000, the view centres on 46.61 7.31,
                // r2's second point.
                topo.setTripActive(1);
                Assert.Equal(0, topo.setCurrentObject("r2"));
                view.centerCurrentRoute(1000);
                Assert.Contains("center 46.610000 7.310000\n", view.Print());
            }
        }

        [Fact]
        public void PrintShowsPrintingProfileAndItemsInView()
        {
            using (var view = new TestView())
            {
                // setPrintProfile adds a named marker at the view's centre, so in the 800 by 600
                // view the item line shows m1 at pixel 400 300, after a word for its kind.
                view.Center(46.5, 7.25);
                view.setPrinting(1);
                view.setPrintProfile("m1");
                view.capturePrintImage();
                string print = view.Print();
                Assert.Contains("printing 1 winding 1\n", print);
                Assert.DoesNotContain("profile 0\n", print);
                Assert.Contains("printimages 1\n", print);
                Assert.Matches("item \\w+ m1 400 300\n", print);
            }
        }

        [Fact]
        public void KeysStepThroughAndDeleteTheTripsPoints()
        {
            using (var view = new TestView())
            {
                // Three markers a, b and c; starting from no selection, Right, Right, Left, Right
                // moves the selected point to 0, 1, 0 and then 1, so b is selected, and Delete
                // removes only b.
                view.setPrintProfile("a");
                view.setPrintProfile("b");
                view.setPrintProfile("c");
                view.Key(Keys.Right);
                view.Key(Keys.Right);
                view.Key(Keys.Left);
                view.Key(Keys.Right);
                Assert.Contains("selected point 1", view.Print());
                view.Key(Keys.Delete);
                string print = view.Print();
                Assert.Matches("item \\w+ a ", print);
                Assert.DoesNotMatch("item \\w+ b ", print);
                Assert.Matches("item \\w+ c ", print);
            }
        }

        [Fact]
        public void ProfileIsBuiltFromTheCurrentRoutesPoints()
        {
            using (var view = new TestView())
            {
                // With the trip empty there is no route to profile and the result is -1; after
                // Temp.Trip it profiles r1's three points, which lie 0.02 degrees of latitude
                // apart on one meridian, printed as 2.224 km.
                Assert.Equal(-1, view.buildProfile(1));
                Temp.Trip();
                Assert.Equal(3, view.buildProfile(1));
                Assert.Contains("route profile 3 points 2.224 km", view.Print());
            }
        }

        [Fact]
        public void MapCaptureWritesTheRegionsTilesAtTheLevelsExported()
        {
            // The capture writes one line per tile to alps.map in the receiver folder and returns
            // the line count, with tiles at level 13 among them; each firmware download raises the
            // count in firmware.txt, so two calls leave 2, and once the folder is deleted the
            // capture returns -1.
            string dir = Temp.Receiver();
            using (var view = new TestView())
            {
                view.exportTritonLevels("12 13");
                int tiles = view.captureTritonMap("alps");
                Assert.True(tiles > 0);
                string[] lines = File.ReadAllLines(Path.Combine(dir, "alps.map"));
                Assert.Equal(tiles, lines.Length);
                Assert.Contains(lines, l => l.StartsWith("tile 13 "));
                view.downloadTritonFirmware();
                view.downloadTritonFirmware();
                Assert.Equal("firmware 2\n", File.ReadAllText(Path.Combine(dir, "firmware.txt")));
                Directory.Delete(dir, true);
                Assert.Equal(-1, view.captureTritonMap("alps"));
            }
        }

        [Fact]
        public void CancellingStopsAMapCaptureUnderWay()
        {
            string dir = Temp.Receiver();
            using (var view = new TestView())
            {
                // Levels 16 and 18 give a capture large enough to still be running after its first
                // lines reach big.map.
                view.exportTritonLevels("16 18");
                int result = 0;
                // result is written by the capture thread and read only after Join.
                var capture = new Thread(() => result = view.captureTritonMap("big"));
                capture.Start();
                string file = Path.Combine(dir, "big.map");
                // The loop has no time limit; it waits until the capture has written something, so
                // the cancel cannot come before the capture has begun.
                while (!File.Exists(file) || new FileInfo(file).Length == 0)
                    Thread.Sleep(5);
                view.cancelTritonMap();
                capture.Join();
                // A cancelled capture returns -2.
                Assert.Equal(-2, result);
            }
        }
    }
}
