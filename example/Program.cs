/*
 * The host's part, and no more: a form holding the map view, the host interface that the view is
 * given through setApp, an IXTopo given the view, and the internal server running while the form
 * is open. An optional argument closes the form after that many seconds.
 */
using System;
using System.Windows.Forms;

namespace Example
{
    public class MapForm : Form, MapView.ITopoExplorerApp
    {
        readonly GLMapView.GLC view = new GLMapView.GLC();
        readonly CalvoDor.IXTopo topo = new CalvoDor.IXTopo();

        public MapForm()
        {
            Text = "Map";
            ClientSize = new System.Drawing.Size(800, 600);
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
            view.setApp(this);
            topo.setMapView(view);
            Load += (sender, e) =>
            {
                CalvoDor.IXInternalServer.initialize();
                CalvoDor.IXInternalServer.blockUntilStarted();
            };
            FormClosed += (sender, e) => CalvoDor.IXInternalServer.release();
        }

        public void refreshAllViews()
        {
            view.Invalidate();
        }

        [STAThread]
        static void Main(string[] args)
        {
            var form = new MapForm();
            if (args.Length > 0)
            {
                var timer = new Timer { Interval = (int)(double.Parse(args[0]) * 1000) };
                timer.Tick += (sender, e) => form.Close();
                timer.Start();
            }
            Application.Run(form);
        }
    }
}
