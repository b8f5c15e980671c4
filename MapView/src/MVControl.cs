/*
 * Abstract Windows Forms base for a map view that keeps a pointer to a native parameter block
 * (mvParams) and writes view settings into it. The centring, mask-colour and grid setters write
 * only when that pointer is non-null, and centring then invalidates the control. OnPaint then
 * recomputes tile scale through Module1.calcTileScale before calling the subclass's Render. Mouse
 * handlers record whether a button is down and where it was pressed. Drag handlers accept only
 * file drops and report the cursor position through mouseCoordinate while the drag passes over the
 * view.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace MapView
{
    /// <summary>
    /// Every member here that reads mvParams checks it for null first, so calls made before a
    /// subclass sets the block do nothing.
    /// </summary>
    public abstract class MVControl : System.Windows.Forms.Control
    {
        /////////////////////////////////////////////////////////////////////
        //
        //   MVParams struct from MapView.h
        //
        /////////////////////////////////////////////////////////////////////

        unsafe protected MVParams *mvParams;

        /////////////////////////////////////////////////////////////////////
        //
        //   Fields
        //

        protected int
            currentTool,
            reloadTiles,
            lastPrimary,
            lastAlt;

        /// <summary>
        /// 1 from any button press until release, 0 otherwise; set only by OnMouseDown and
        /// OnMouseUp.
        /// </summary>
        protected int mouseDrag;

        /// <summary>
        /// Client coordinates of the most recent button press, stored together with mouseDrag.
        /// </summary>
        protected System.Drawing.Point mousePoint;

        protected double
            dropLat,
            dropLon;

        /////////////////////////////////////////////////////////////////////
        //
        //  Do no render while downloading topo tiles
        //

        protected int deferNewTileRefresh;


        /////////////////////////////////////////////////////////////////////
        //
        //  Winform menu app.
        //

        protected ITopoExplorerApp app;


        /////////////////////////////////////////////////////////////////////
        //
        //   Abstract
        //

        public abstract void Render();

        public abstract void TimerEvent();

        public abstract void mouseCoordinate(int x, int y);
        public abstract void newTileAvailable();
        public abstract void renderContentTiles(string str);
        public abstract void topoSetCurrentMapSettings();

        public abstract unsafe void setPopupItem(void *xitem);

        public abstract void resetMapSelection(int enabled);

        public abstract void setMode(int mode);
        public abstract void setPrinting(int printing);
        public abstract void capturePrintImage();
        public abstract int captureTritonMap(string mapName);


        public abstract int buildProfile(int rebuild);
        public abstract void centerCurrentRoute(double x);
        public abstract void setPrintProfile(string oid);

        public abstract void showLayer(string layer);

        public abstract void exportTritonLevels(string level);

        public abstract void cancelTritonMap();

        public abstract void downloadTritonFirmware();
        /////////////////////////////////////////////////////////////////////
        //
        //   Constructor
        //

        public MVControl()
        {
            // The flag stays false if any assignment below throws, so the finally block disposes
            // the base Control before the exception leaves the constructor.
            bool constructed = false;

            try
            {
                // enable drag-and-drop
                AllowDrop = true;

                mouseDrag = 0;      // flag that mouse is down

                lastPrimary = -1;
                lastAlt = -1;

                app = null;

                dropLat = 0;
                dropLon = 0;

                currentTool = 0;

                constructed = true;
            }
            finally
            {
                if (!constructed)
                    base.Dispose(true);
            }
        }

        /////////////////////////////////////////////////////////////////////
        //
        //   Methods
        //
        /////////////////////////////////////////////////////////////////////
        public void setApp(ITopoExplorerApp app)
        {
            this.app = app;
        }

        /// <summary>
        /// The base version ignores its arguments and always returns 1.
        /// </summary>
        public virtual int centerCoordinateForceRegionSwitch(double lat, double lon, int levelOnSwitch)
        {
            return 1;
        }
        public virtual unsafe void centerCoordinate(Coord c)
        {
            // Copying the field into a local means the null test and both uses below see the same
            // pointer.
            MVParams *mvParams = this.mvParams;
            if (mvParams != null)
            {
                Module1.moveCenter(mvParams, c);
                // Flags the subclass to reload tiles, and Invalidate queues OnPaint, which
                // rescales and renders around the new centre.
                reloadTiles = 1;
                base.Invalidate();
            }
        }
        /// <summary>
        /// The base version returns 0 whatever the map state, as does getCenterLon.
        /// </summary>
        public virtual double getCenterLat()
        {
            return 0;
        }

        public virtual double getCenterLon()
        {
            return 0;
        }

        public virtual unsafe void tmpSetMaskColor(System.Drawing.Color c)
        {
            if (mvParams != null)
            {
                // Dividing by the double 255.0 keeps the fraction: R = 128 gives about 0.502, R =
                // 255 gives 1.0. Integer division by 255 would give 0 for every value below 255.
                // No repaint is requested, so the colour appears on the next paint.
                mvParams->maskRGB.red = (float)(c.R / 255.0);
                mvParams->maskRGB.green = (float)(c.G / 255.0);
                mvParams->maskRGB.blue = (float)(c.B / 255.0);
            }
        }

        public virtual void tmpLoadTiles()
        {
        }

        public virtual void tmpPrint(string filename)
        {
        }


        /// <summary>
        /// The values are stored as given, with no range checks and no repaint.
        /// </summary>
        public virtual unsafe void tmpConfigure(int mgrid, int qgrid, System.Int32 primary, System.Int32 alt, double blend)
        {
            MVParams *mvParams = this.mvParams;
            if (mvParams != null)
            {
                mvParams->mgrid = mgrid;
                mvParams->qgrid = qgrid;
                mvParams->primary = primary;
                mvParams->alt = alt;
                mvParams->blend = blend;
            }
        }

        public virtual unsafe void setCurrentTool(int tool)
        {
            // selected tool
            XTopo* xTopo = Module1.getXTopo();
            // If getXTopo returns null the call is ignored and currentTool keeps its old value.
            if (xTopo != null)
            {
                currentTool = tool;

                // Switching tools clears the point selection held in trip1 before the view is
                // repainted.
                Module1.resetMapPointSelection(&xTopo->trip1, 0);
                Invalidate();
            }
        }
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Set for any button, not just the left one.
            mouseDrag = 1;	/* TRUE */

            mousePoint = new System.Drawing.Point(e.X, e.Y);
        }

        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);

            mouseDrag = 0;	/* FALSE */
        }
        /// <summary>
        /// The tile scale is computed before Render so the subclass draws with the current scale.
        /// When mvParams is null, Render still runs.
        /// </summary>
        protected override unsafe void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            MVParams *mvParams = this.mvParams;
            if (mvParams != null)
            {
                Module1.calcTileScale(mvParams);
            }
            base.OnPaint(e);
            Render();
        }

        protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
        {
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(System.Windows.Forms.KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
        }

        protected override void OnDragEnter(System.Windows.Forms.DragEventArgs e)
        {
            base.OnDragEnter(e);

            // Only file-drop data is accepted, and always as a copy.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            else
                e.Effect = System.Windows.Forms.DragDropEffects.None;
        }

        protected override unsafe void OnDragOver(System.Windows.Forms.DragEventArgs e)
        {
            base.OnDragOver(e);

            MVParams *mvParams = this.mvParams;
            if (mvParams != null)
            {
                System.Drawing.Point pt = new System.Drawing.Point(e.X, e.Y);
                // DragEventArgs X and Y are screen coordinates, so they are converted to client
                // coordinates before mouseCoordinate receives them.
                System.Drawing.Point p = PointToClient(pt);
                mouseCoordinate(p.X, p.Y);
            }

            // The effect is set again on every DragOver, because Windows Forms uses the value from
            // the last event to decide whether a drop is allowed.
            if (e.Data.GetDataPresent(System.Windows.Forms.DataFormats.FileDrop))
                e.Effect = System.Windows.Forms.DragDropEffects.Copy;
            else
                e.Effect = System.Windows.Forms.DragDropEffects.None;
        }
        /// <summary>
        /// Both branches pass the disposing flag through to the base unchanged.
        /// </summary>
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}

namespace MapView
{
    /// <summary>
    /// Supplied to a view through setApp; until then the view's app field is null.
    /// </summary>
    public interface ITopoExplorerApp
    {
        void refreshAllViews();
    }
}
