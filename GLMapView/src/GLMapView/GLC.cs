/*
 * Lets a Windows Forms control drive a native map view through raw pointers into the xgl, mvc and
 * topo structures. Most methods pass a value to a native routine, then set reloadTiles and call
 * Invalidate so the next paint redraws. Strings bound for native code are copied into unmanaged
 * ANSI memory and freed once the call returns. mouseCoordinate turns a control pixel into dropLat
 * and dropLon. Keys and the two timers also write into native state and request a repaint.
 */
using System;
using MapView;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;
using System.Windows.Forms;
#pragma warning disable 1591 // hide comments no-doc warning

namespace GLMapView
{
	public unsafe class GLC : MVControl
	{
		HDC__* m_hDC;
		HGLRC__* m_hglrc;
		/// <summary>
		/// Every method that touches xgl first checks it for null. Its first int holds the printing
		/// flag, the int at byte 4 holds the print profile and the int at byte 24 is cleared by the
		/// flash timer.
		/// </summary>
		XGLMapView *xgl, xglOverview;
		Cursor closeHandCursor;
		Cursor openHandCursor;
		Cursor pointingHandCursor;
		Cursor pencilDownCursor;
		Cursor pencilUpCursor;
		Cursor pencilAddCursor;
		Cursor pencilEraseCursor;
		protected MapViewControls *mvc;
		protected int ignoreDrag;
		protected int finishDrag;
		protected TracerClient *tc;
		protected ValueType lastReloadSize;
		protected System.Windows.Forms.Timer popupTimer;
		protected System.Windows.Forms.Timer flashTimer;
		protected System.Timers.Timer animateTimer;
		protected XItem *popupItem;
		protected XItem *menuPopup;
		protected int animateCount;
		protected int animateType;
		protected int animateDx;
		protected int animateDy;
		protected Coord *animateTargetCoord;
		protected int mapSelectResetOnIndex;
		protected int mapSelectDrag;
		protected int mapSelectPreviousTool;
		protected int drawing;
		protected int mouseWasDragged;
		protected double selectionInitialLat;
		protected double selectionInitialLon;

		public GLC()
		{
			// The native view lives in memory allocated here; mvParams points into it.
			xgl = Module1.constructXGLMapView((XGLMapView*)Marshal.AllocHGlobal(sizeof(XGLMapView)));
			mvParams = Module1.getMVParams(xgl);
			mvc = Module1.constructMapViewControls((MapViewControls*)Marshal.AllocHGlobal(sizeof(MapViewControls)));
			Module1.setMapViewControls(xgl, mvc);
			tc = Module1.constructTracerClient((TracerClient*)Marshal.AllocHGlobal(sizeof(TracerClient)));
			popupTimer = new System.Windows.Forms.Timer();
			popupTimer.Interval = 500;
			popupTimer.Tick += popupTimerEvent;
			flashTimer = new System.Windows.Forms.Timer();
			flashTimer.Interval = 500;
			flashTimer.Tick += flashTimerEvent;
			InitializeComponent();
		}

		public override void TimerEvent()
		{
		}

		public override void tmpPrint(string filename)
		{
			// The ANSI copy is freed right after printToFile returns.
			sbyte* ansiFilename = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(filename);
			Module1.printToFile(xgl, ansiFilename);
			Marshal.FreeHGlobal(new IntPtr((void*)ansiFilename));
		}

		public override void mouseCoordinate(int x, int y)
		{
			int level = Module1.getZoomLevel(-1);
			double width = Size.Width;
			// The x fraction is multiplied by the width again below, so the map x is just x +
			// left.
			double xFraction = x / width;
			int height = Size.Height;
			// Subtracting half the width makes pixel 0 the left edge of a view centred on the
			// second double of mvParams. For example, an 800-pixel width with lonToPixelX giving
			// 10400 yields left = 10000, so x = 500 becomes 10500.
			int left = Module1.lonToPixelX(*((double *)mvParams + 1), level) - Size.Width / 2;
			int top = Module1.latToPixelY(*(double *)mvParams, level) - Size.Height / 2;
			double mapX = Size.Width * xFraction + left;
			// The same is done vertically, using the first double of mvParams and latToPixelY.
			double mapY = Size.Height * ((double)y / height) + top;
			// The map pixels are truncated to int before pixelXToLon and pixelYToLat convert them.
			dropLon = Module1.pixelXToLon((int)mapX, level);
			dropLat = Module1.pixelYToLat((int)mapY, level);
		}

		public override void newTileAvailable()
		{
			// While refreshes are deferred, the value 2 records that a tile arrived, and nothing
			// is redrawn.
			if (deferNewTileRefresh >= 1)
			{
				deferNewTileRefresh = 2;
				return;
			}
			Module1.sg(xgl, 0);
			reloadTiles = 1;
			Invalidate();
		}

		public override void setMode(int mode)
		{
			if (xgl != null)
			{
				Module1.setViewMode(xgl, mode);
				Module1.sg(xgl, 0);
				reloadTiles = 1;
				Invalidate();
			}
		}

		public override void setPrinting(int printing)
		{
			if (xgl != null)
			{
				// The old flag is kept so that the reload and repaint happen only when the value
				// really changes.
				int wasPrinting = *((int *)xgl);
				*((int *)xgl) = printing;
				if (wasPrinting != printing)
				{
					Module1.sg(xgl, 0);
					Module1.setWinding(printing);
					reloadTiles = 1;
					Invalidate();
				}
			}
		}

		public override void setPrintProfile(string oid)
		{
			// The unmanaged copy is freed in both branches.
			sbyte* ansiOid = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(oid);
			XTopo *xTopo = Module1.getXTopo();
			if (xTopo != null && xgl != null)
			{
				// The value addMarker returns is stored at byte 4 of xgl.
				uint marker = (uint)Module1.addMarker((XTrip*)((byte *)xTopo + 8), ansiOid);
				Marshal.FreeHGlobal(new IntPtr((void*)ansiOid));
				*(int *)((byte *)xgl + 4) = (int)marker;
				Invalidate();
			}
			else
			{
				Marshal.FreeHGlobal(new IntPtr((void*)ansiOid));
			}
		}

		public override void cancelTritonMap()
		{
			Module1.cancelMapCapture = 1;
		}

		public override void Render()
		{
			// Nothing is drawn while tile refreshes are deferred.
			if (xgl != null && deferNewTileRefresh < 1)
			{
				if (reloadTiles != 0)
				{
					Module1.loadTiles(xgl);
					reloadTiles = 0;
				}
				Module1.renderView(xgl);
			}
		}

		public override void renderContentTiles(string str)
		{
			if (xgl != null)
			{
				sbyte* ansiStr = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(str);
				Module1.renderContentTiles(xgl, ansiStr);
				Marshal.FreeHGlobal(new IntPtr((void*)ansiStr));
				reloadTiles = 1;
				Invalidate();
			}
		}

		public override void topoSetCurrentMapSettings()
		{
			if (xgl != null)
			{
				Module1.setCurrentMapSettings(mvParams);
				reloadTiles = 1;
				Invalidate();
			}
		}

		public override void setPopupItem(void* xitem)
		{
			// popupTimerEvent hands the item to the controls when the timer fires.
			popupItem = (XItem*)xitem;
			popupTimer.Stop();
			popupTimer.Start();
		}

		public override void resetMapSelection(int enabled)
		{
			if (xgl != null)
			{
				Module1.resetMapSelection(xgl, enabled);
				Invalidate();
			}
		}

		public override void capturePrintImage()
		{
			if (xgl != null)
			{
				Module1.capturePrintImage(xgl);
			}
		}

		public override int captureTritonMap(string mapName)
		{
			if (xgl == null)
			{
				return -1;
			}
			// cancelTritonMap sets cancelMapCapture, which the capture reads between tiles.
			Module1.cancelMapCapture = 0;
			sbyte* ansiMapName = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(mapName);
			int result;
			fixed (int* cancel = &Module1.cancelMapCapture)
			{
				result = Module1.captureTritonMap(xgl, ansiMapName, cancel);
			}
			Marshal.FreeHGlobal(new IntPtr((void*)ansiMapName));
			return result;
		}

		public override int buildProfile(int rebuild)
		{
			XTopo* xTopo = Module1.getXTopo();
			if (xTopo == null)
			{
				return -1;
			}
			return Module1.buildProfile((XTrip*)((byte*)xTopo + 8), rebuild);
		}

		public override void centerCurrentRoute(double x)
		{
			XTopo* xTopo = Module1.getXTopo();
			if (xTopo != null && xgl != null && Module1.centerCurrentRoute(xgl, (XTrip*)((byte*)xTopo + 8), x) >= 0)
			{
				reloadTiles = 1;
				Invalidate();
			}
		}

		public override void showLayer(string layer)
		{
			if (xgl != null)
			{
				sbyte* ansiLayer = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(layer);
				Module1.showLayer(xgl, ansiLayer);
				Marshal.FreeHGlobal(new IntPtr((void*)ansiLayer));
				reloadTiles = 1;
				Invalidate();
			}
		}

		public override void exportTritonLevels(string level)
		{
			if (xgl != null)
			{
				sbyte* ansiLevel = (sbyte*)(void*)Marshal.StringToHGlobalAnsi(level);
				Module1.exportTritonLevels(xgl, ansiLevel);
				Marshal.FreeHGlobal(new IntPtr((void*)ansiLevel));
			}
		}

		public override void downloadTritonFirmware()
		{
			Module1.downloadTritonFirmware();
		}

		private void InitializeComponent()
		{
		}

		protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e)
		{
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		protected override bool IsInputKey(System.Windows.Forms.Keys keyData)
		{
			// Claiming Left and Right as input keys lets OnKeyDown receive them instead of focus
			// navigation.
			if (keyData == System.Windows.Forms.Keys.Left)
			{
				return true;
			}
			if (keyData == System.Windows.Forms.Keys.Right)
			{
				return true;
			}
			return base.IsInputKey(keyData);
		}

		protected override void OnKeyDown(System.Windows.Forms.KeyEventArgs e)
		{
			base.OnKeyDown(e);
			XTopo *xTopo = Module1.getXTopo();
			if (xTopo != null)
			{
				switch (e.KeyCode)
				{
				case Keys.Left:
					// The control repaints only when stepSelectedPoint returns a nonnegative value.
					// Backspace and Delete share the call to deleteSelectedPoint.
					if (Module1.stepSelectedPoint((XTrip*)((byte *)xTopo + 8), -1) >= 0)
					{
						Invalidate();
					}
					break;
				case Keys.Right:
					if (Module1.stepSelectedPoint((XTrip*)((byte *)xTopo + 8), 1) >= 0)
					{
						Invalidate();
					}
					break;
				case Keys.Back:
				case Keys.Delete:
					if (Module1.deleteSelectedPoint((XTrip*)((byte *)xTopo + 8)) >= 0)
					{
						Invalidate();
					}
					break;
				}
			}
		}

		protected override void OnGotFocus(System.EventArgs e)
		{
		}

		public void popupTimerEvent(object obj, System.EventArgs eventArgs)
		{
			// The timer is stopped first, so each start fires only once.
			popupTimer.Stop();
			*(int *)((byte *)mvc + 772) = (int)popupItem;
			reloadTiles = 1;
			Invalidate();
		}

		public void flashTimerEvent(object obj, System.EventArgs eventArgs)
		{
			flashTimer.Stop();
			if (xgl != null)
			{
				*((int *)xgl + 6) = 0;
			}
			Invalidate();
		}

		protected override void Dispose(bool b)
		{
			// Both branches only pass the flag on to the base class.
			if (b)
			{
				try
				{
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}

/// <summary>
/// A 4-byte native string handle; Copy and Destroy forward to native routines.
/// </summary>
[Microsoft.VisualC.MiscellaneousBits(64)]
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Size = 4)]
[System.Runtime.CompilerServices.NativeCppClass]
[Microsoft.VisualC.DebugInfoInPDB]
internal struct XString
{
	[System.Runtime.CompilerServices.SpecialName]
	public static unsafe void Copy(XString *target, XString *source)
	{
		Module1.ps(target, source);
	}

	[System.Runtime.CompilerServices.SpecialName]
	public unsafe static void Destroy(XString *target)
	{
		Module1.um(target);
	}
}
