/*
 * Checks MVControl's behaviour through a TestView: coordinate conversion, mask and grid settings,
 * tool choice, painting, mouse presses and drag and drop. Results are read from the protected
 * fields TestView exposes and from the text Print returns. The constructor empties the engine's
 * trip before each test, so marker selection starts from the one marker a test adds.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    /// <summary>
    /// What MVControl does, run through GLC.
    /// </summary>
    public class MapViewTests
    {
        public MapViewTests() { new CalvoDor.IXTopo().removeTripContents(); }

        [Fact]
        public void CentreComesBackAtTheCentrePixelAndEastIsFurtherEast()
        {
            using (var view = new TestView())
            {
                // Centring asks for a tile reload.
                view.Center(46.5, 7.25);
                Assert.Equal(1, view.Reload);
                // mouseCoordinate writes dropLat and dropLon; the centre pixel of the 800 by 600
                // view maps back to 46.5 7.25 to two decimals.
                view.mouseCoordinate(400, 300);
                Assert.Equal(46.5, view.Lat, 2);
                Assert.Equal(7.25, view.Lon, 2);
                // 100 pixels right and 50 pixels up of the centre give a point further east and
                // further north.
                view.mouseCoordinate(500, 250);
                Assert.True(view.Lon > 7.26);
                Assert.True(view.Lat > 46.51);
            }
        }

        [Fact]
        public void MaskColourAndGridsShowInThePrint()
        {
            using (var view = new TestView())
            {
                // The print gives each colour channel as a fraction of 255, so 128 prints as 0.502
                // and 255 as 1.000.
                view.tmpSetMaskColor(Color.FromArgb(128, 255, 0));
                view.tmpConfigure(1, 2, 3, 4, 0.5);
                string print = view.Print();
                Assert.Contains("mask 0.502 1.000 0.000", print);
                Assert.Contains("grid 1 2 primary 3 alt 4 blend 0.500", print);
            }
        }

        [Fact]
        public void ChoosingAToolClearsThePointSelection()
        {
            using (var view = new TestView())
            {
                view.setPrintProfile("m1");
                // With one marker, one Right selects point 0; choosing tool 5 stores the tool and
                // clears the selection back to -1.
                view.Key(Keys.Right);
                Assert.Contains("selected point 0", view.Print());
                view.setCurrentTool(5);
                Assert.Equal(5, view.Tool);
                Assert.Contains("selected point -1", view.Print());
            }
        }

        [Fact]
        public void PaintWorksOutTheTileScaleThenRenders()
        {
            using (var view = new TestView())
            {
                // Painting works out the tile scale for the centre before it renders; centred on
                // 0,0 the print gives 38.2185, then one paint and one reload.
                view.Center(0, 0);
                view.Paint();
                string print = view.Print();
                Assert.Contains("tilescale 38.2185", print);
                Assert.Contains("paints 1 reloads 1", print);
            }
        }

        [Fact]
        public void MousePressIsKeptUntilRelease()
        {
            using (var view = new TestView())
            {
                // A press keeps its point and sets mouseDrag to 1 until the release clears it.
                view.Mouse(true, 10, 20);
                Assert.Equal(1, view.Dragging);
                Assert.Equal(new Point(10, 20), view.Press);
                view.Mouse(false, 10, 20);
                Assert.Equal(0, view.Dragging);
            }
        }

        [Fact]
        public void OnlyFileDropsAreAcceptedAndTheCursorIsReported()
        {
            using (var view = new TestView())
            {
                view.Center(10, 20);
                // Only file drops are offered Copy; a text drop gets None.
                Assert.Equal(DragDropEffects.Copy, view.Drag(DataFormats.FileDrop, new[] { "a.trp" }, false));
                Assert.Equal(DragDropEffects.None, view.Drag(DataFormats.Text, "a.trp", false));
                // A drag over the view moves the drop coordinate away from 0,0 on a view centred
                // at 10,20.
                Assert.Equal(DragDropEffects.Copy, view.Drag(DataFormats.FileDrop, new[] { "a.trp" }, true));
                Assert.NotEqual(0, view.Lat);
                Assert.NotEqual(0, view.Lon);
            }
        }
    }
}
