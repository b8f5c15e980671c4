/*
 * Exposes a native topographic engine to managed callers. Every call fetches the current XTopo
 * again from Module1.getXTopo and reaches its parts through fixed byte offsets: the trip at 8, an
 * int flag at 1688, the XTEServer at 1700 and an int state at 2232. Most methods return 0 on
 * success and -1 when no XTopo exists. Strings bound for native code are copied to unmanaged ANSI
 * buffers and freed after use. The gps methods share one get-or-create step for the GpsManager and
 * then hand it to a single Module1 routine.
 */
using System;
using MapView;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

#region Structures

/// <summary>
/// Four-byte value laid out as on the native side, so pointers to it can go straight to Module1;
/// its two members only forward those pointers.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XString
{
    [SpecialName]
    public unsafe static void Destroy(XString* o)
    {
        Module1.yl(o);
    }

    [SpecialName]
    public unsafe static void Copy(XString* o, XString* p)
    {
        Module1.ts(o, p);
    }

}

#endregion

namespace CalvoDor
{
    /// <summary>
    /// Keeps little managed state. The native objects it acts on are looked up again through
    /// getXTopo or getGpsManager on each call, so every result depends on whichever native instance
    /// is current at that moment.
    /// </summary>
    public class IXTopo
    {
        #region Constructors

        #endregion

        #region Public methods

        public unsafe void flattenDestinations()
        {
            
            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                // The trip lives inside the XTopo itself, 8 bytes in, so this pointer is valid
                // only as long as that XTopo is.
                XTrip* p = (XTrip*)((IntPtr)t + 8);
                Module1.flattenDestinations(p);
            }
        }

        /// <summary>
        /// Returns 0 even when no XTopo exists and nothing is done; removeTripContents receives the
        /// embedded trip and a second argument of 0.
        /// </summary>
        public unsafe int removeTripContents()
        {

            XTopo* topo = Module1.getXTopo();
            if (topo != null)
            {
                XTrip* ptrip = (XTrip*)((IntPtr)topo + 8);
                Module1.removeTripContents(ptrip, 0);
            }

            return (0);
        }

        /// <summary>
        /// Like the two methods below, passes the whole XTopo rather than its trip to Module1, and
        /// returns 0 whether or not an XTopo was found.
        /// </summary>
        public unsafe int deleteSelectedTrips()
        {
            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                Module1.deleteSelectedTrips(t);
            }
            return (0);
        }

        public unsafe int deleteSelectedTracks()
        {
            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                Module1.deleteSelectedTracks(t);
            }
            return (0);
        }

        public unsafe int addSelectedTracks()
        {
            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                Module1.addSelectedTracks(t, null);
            }
            return (0);
        }

        public unsafe int writeTrip(string filename)
        {
            XTopo* t = null;

            t = Module1.getXTopo();

            return (-1);
        }

        /// <summary>
        /// Returns -1 without an XTopo; otherwise it passes exportTRP's result through unchanged,
        /// so every other code comes from the native side.
        /// </summary>
        public unsafe int exportFile(string filename)
        {

            XTopo* topo = null;

            if ((topo = Module1.getXTopo()) == null)
	        {
		        return (-1);
	        }
            else
            {
                // The name is copied into an unmanaged buffer in the system ANSI code page, so
                // characters outside that code page may not reach exportTRP unchanged.
                sbyte* sfilename = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(filename).ToPointer();
                int returnValue =  Module1.exportTRP(sfilename, (XTrip*)((IntPtr)topo + 8));
                // Freed only after exportTRP returns, because the native side reads the buffer
                // during the call.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr((void*)sfilename));
                return returnValue;
            }
        }

        /// <summary>
        /// Reads the int at offset 1688 that setTripActive writes and setCurrentObject checks; with
        /// no XTopo it reports 1, not 0.
        /// </summary>
        public unsafe int tripActive()
        {

            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                return (*((int*)((IntPtr)t + 1688)));
            }

            return (1);
        }

        /// <summary>
        /// This method and the next two differ only in which Module1 routine receives the embedded
        /// trip; each does nothing when no XTopo exists.
        /// </summary>
        public unsafe void pushWaypointTool()
        {

            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                XTrip* p = (XTrip*)((IntPtr)t + 8);
                Module1.pushWaypointTool(p);
            }
        }

        public unsafe void pushTextTool()
        {

            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                XTrip* p = (XTrip*)((IntPtr)t + 8);
                Module1.pushTextTool(p);
            }
        }

        public unsafe void pushRouteTool()
        {

            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                XTrip* p = (XTrip*)((IntPtr)t + 8);
                Module1.pushRouteTool(p);
            }
        }

        /// <summary>
        /// Stores active unmodified in the flag at offset 1688, and setCurrentObject treats any
        /// non-zero value as active; with no XTopo the value is dropped without notice.
        /// </summary>
        public unsafe void setTripActive(int active)
        {
            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                *((int*)((IntPtr)t + 1688)) = active;
            }
            return;
        }

        /// <summary>
        /// Looks the object up by name through findObject, then passes it with the trip to
        /// setCurrentObject only while the 1688 flag is non-zero. For example, a name that is found
        /// while setTripActive(0) is in force still returns -1, and setCurrentObject is not called.
        /// </summary>
        public unsafe int setCurrentObject(string obj)
        {
            XTopo* t = null;
            XItem* p = null;

            if ((t = Module1.getXTopo()) != null)
            {
                sbyte* aobj = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(obj).ToPointer();
                p = Module1.findObject(t, aobj);
                // Freed before the checks because only the returned item pointer p is used
                // afterwards; this also covers the path where p is null.
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr((void*)aobj));

                if (p != null && *((int*)((IntPtr)t + 1688)) != 0)
                {
                    XTrip* trip = (XTrip*)((IntPtr)t + 8);
                    Module1.setCurrentObject(trip, p);
                    return (0);
                }
            }
            return (-1);

        }

        /// <summary>
        /// Only records the id in popupItemId; no native call is made, and it always returns 0.
        /// </summary>
        public int setPopupObject(string obj)
        {

            popupItemId = obj;
            return (0);
        }

        /// <summary>
        /// Writes selected straight into the int at offset 72 of the found item, with no range
        /// check, so any int is stored. Returns 0 when the item exists and -1 when either the XTopo
        /// or the item is missing.
        /// </summary>
        public unsafe int selectObject(string obj, int selected)
        {
            XTopo*   topo = null;
            XItem*   item = null;

            // Converted before the XTopo check, so every return path below must free the buffer,
            // and both do.
            sbyte* _obj = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(obj).ToPointer();
            if ((topo = Module1.getXTopo()) != null)
            {

                if ((item = Module1.findObject(topo, _obj)) != null)
                {
                    *((int*)((IntPtr)item + 72)) = selected;
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr((void*)_obj));
                    return (0);
                }
            }

            System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr((void*)_obj));
            return (-1);

        }

        /// <summary>
        /// Passes the string to useSymbols as an ANSI copy that lives only for the call; returns -1
        /// when no XTopo exists.
        /// </summary>
        public unsafe int useSymbols(string str)
        {
            XTopo*    topo;
            if ((topo = Module1.getXTopo()) != null)
            {
                sbyte* _str = (sbyte*)System.Runtime.InteropServices.Marshal.StringToHGlobalAnsi(str).ToPointer();
                Module1.useSymbols(topo, _str);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new IntPtr((void*)_str));
                return (0);
            }
            return -1;
        }

        public int loginCancel()
        {
            return (-1);
        }

        /// <summary>
        /// Sets the state at offset 2232 to 1 before calling loginContinue, so a later
        /// contentDocumentComplete takes its case 1 branch and runs xc and then xb.
        /// </summary>
        public unsafe int loginContinue()
        {
            XTopo* topo;

            if ((topo = Module1.getXTopo()) == null)
                return (-1);

            *((int*)((IntPtr)topo + 2232)) = 1;
            // The server is embedded in the XTopo at offset 1700, so it shares the XTopo's
            // lifetime.
            XTEServer* t = (XTEServer*)((IntPtr)topo + 1700);
            Module1.loginContinue(t);

            return (0);
        }

        /// <summary>
        /// Calls cancelTripShare only when shareTripId is 0 or more. With an id of -1 nothing is
        /// sent and 0 is still returned, so -1 means only that no XTopo exists.
        /// </summary>
        public unsafe int cancelTripShare()
        {
            int id;

            XTopo* topo;

            if ((topo = Module1.getXTopo()) == null)
                return (-1);

            id = this.shareTripId;
            if (id > -1)
            {
                XTEServer* t = (XTEServer*)((IntPtr)topo + 1700);
                Module1.cancelTripShare(t, id);
            }
            return (0);
        }

        /// <summary>
        /// Returns -1 without an XTopo; otherwise it returns whatever loginBegin gives for the
        /// embedded server with a second argument of 0.
        /// </summary>
        public unsafe int login()
        {
            XTopo* topo;

            if ((topo = Module1.getXTopo()) == null)
                return (-1);

            XTEServer* t = (XTEServer*)((IntPtr)topo + 1700);
            return Module1.loginBegin(t, 0);
        }

        /// <summary>
        /// Stores the reference only; no native call is made.
        /// </summary>
        public void setMapView(MapView.MVControl mvc)
        {
            this.mapView = mvc;
        }

        /// <summary>
        /// Dispatches on the int at offset 2232. A value of 1, as set by loginContinue, runs xc
        /// then xb on the server, the same pair tripLibraryAdd runs. A value of 2 runs wy. Any
        /// other value, including 0, does nothing. The state is read but not reset here, so a
        /// repeated call repeats the same branch.
        /// </summary>
        public unsafe void contentDocumentComplete()
        {

            XTopo* t = null;

            if ((t = Module1.getXTopo()) != null)
            {
                int s = *((int*)((IntPtr)t + 2232));
                switch (s)
                {
                    case 1:
                        {
                            XTEServer* x = (XTEServer*)((IntPtr)t + 1700);
                            Module1.xc(x);
                            Module1.xb(x);

                        }break;
                    case 2:
                        {
                            XTEServer* x = (XTEServer*)((IntPtr)t + 1700);
                            Module1.wy(x);
                        }break;
                }
            }

        }

        /// <summary>
        /// Uses the existing GpsManager when getGpsManager returns one. Otherwise it allocates 104
        /// bytes with Module1.@new, passes them to constructGpsManager and uses
        /// constructGpsManager's result as the manager. Returns -1 when that result is null, else
        /// connectAutomatic's result. Every gps method below opens with the same steps.
        /// </summary>
        public unsafe int gpsConnectAutomatic()
        {


            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                // If constructGpsManager throws, constructed stays false, and the finally block
                // frees the 104-byte block before the exception reaches the caller; on a normal
                // return the block is kept.
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                // A null x leaves t null too, so a failed allocation ends here with -1.
                if (t == null)
                {
                    return -1;
                }
            }

            return (Module1.connectAutomatic(man));

        }

        /// <summary>
        /// Same get-or-create step as gpsConnectAutomatic, ending in connectManual instead of
        /// connectAutomatic.
        /// </summary>
        public unsafe int gpsConnectManual()
        {
            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete((void*)x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }
            return (Module1.connectManual(man));
        }

        /// <summary>
        /// Same get-or-create step; the result comes from importWaypoints.
        /// </summary>
        public unsafe int gpsImportWaypoints()
        {

            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }

            return (Module1.importWaypoints(man));

        }

        /// <summary>
        /// Same get-or-create step; the result comes from importRoutes.
        /// </summary>
        public unsafe int gpsImportRoutes()
        {



            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }

            return (Module1.importRoutes(man));

        }

        /// <summary>
        /// Same get-or-create step; the result comes from importTracks.
        /// </summary>
        public unsafe int gpsImportTracks()
        {

            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }
            return (Module1.importTracks(man));
        }

        /// <summary>
        /// Same get-or-create step; the result comes from exportMap.
        /// </summary>
        public unsafe int gpsExportMap()
        {
            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }

            return (Module1.exportMap(man));
        }

        /// <summary>
        /// Same get-or-create step; the result comes from exportAllWaypoints.
        /// </summary>
        public unsafe int gpsExportAllWaypoints()
        {

            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }

            return (Module1.exportAllWaypoints(man));
        }

        /// <summary>
        /// Same get-or-create step; the result comes from exportSelectedWaypoints.
        /// </summary>
        public unsafe int gpsExportSelectedWaypoints()
        {

            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager *x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }
            return Module1.exportSelectedWaypoints(man);

        }

        /// <summary>
        /// Same get-or-create step; the result comes from exportAllRoutes.
        /// </summary>
        public unsafe int gpsExportAllRoutes()
        {
            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }


            return (Module1.exportAllRoutes(man));
        }

        /// <summary>
        /// Same get-or-create step; the result comes from exportSelectedRoutes.
        /// </summary>
        public unsafe int gpsExportSelectedRoutes()
        {


            GpsManager* man = null;

            if ((man = Module1.getGpsManager()) == null)
            {
                GpsManager* t;
                GpsManager* x = (GpsManager*)Module1.@new(104u);
                bool constructed = false;
                try
                {
                    if (x != null)
                        t = Module1.constructGpsManager(x);
                    else
                        t = null;
                    constructed = true;
                }
                finally
                {
                    if (!constructed)
                    {
                        Module1.delete(x);
                    }
                }
                man = t;
                if (t == null)
                {
                    return -1;
                }
            }
            return Module1.exportSelectedRoutes(man);

        }

        /// <summary>
        /// Runs the same xc then xb sequence on the embedded server as state 1 of
        /// contentDocumentComplete, but neither reads nor changes the state at offset 2232.
        /// </summary>
        public unsafe void tripLibraryAdd()
        {

            XTopo* topo;

            if (((topo = Module1.getXTopo()) != null))
            {
                XTEServer* tse = (XTEServer*)((IntPtr)topo + 1700);

                Module1.xc(tse);
                Module1.xb(tse);
            }
        }

        public string getGpsStatus()
        {
            return ("Function not implemented - for testing only");
        }

        public string setGpsPort(string str)
        {
            return ("Function not implemented - for testing only");
        }

        public string fetchGpxFromGps(string filename, int waypoints, int routes, int tracks)
        {
            return ("Function not implemented - for testing only");
        }

        public string transferGpxToGps(string filename)
        { 
            return ("Function not implemented - for testing only");
        }

        public string importGpx(string filename, int waypoints, int routes, int tracks)
        {
            return ("Function not implemented - for testing only");
        }

        public string exportGpx(string filename, int waypoints, int routes, int tracks)
        {
            return ("Function not implemented - for testing only");
        }

        #endregion

        #region Private data

        private MapView.MVControl mapView = null;
        /// <summary>
        /// Read by cancelTripShare; any value below 0 makes it skip the native call.
        /// </summary>
        private int shareTripId;
        private int smallScreen;
        /// <summary>
        /// Set by setPopupObject.
        /// </summary>
        private string popupItemId;

        #endregion
         
    }
}
