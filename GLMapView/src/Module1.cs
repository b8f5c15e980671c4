/*
 * Binds managed code to native entry points in the C runtime, Win32, GDI, OpenGL, ATL, the raster
 * and image libraries and the map viewer's own classes. It also keeps the state that links the
 * module's startup and shutdown to the application domain. Startup stores a phase message in a GC
 * handle so that a failure can be reported with it, and counts users in domainCount. Shutdown drops
 * that count once and runs the exit callbacks. The other helpers read and write native structs at
 * fixed byte offsets, treat pointers as 32-bit values, and take the archive direction from bit 0 of
 * a flags word.
 */
#pragma warning disable 0465
using System;
using System.Security;
using System.Diagnostics;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Microsoft.VisualC;



/// <summary>
/// Every member is static, so the fields below form one set of module-wide state shared by the
/// startup, shutdown and struct helpers. The extern declarations hold no state of their own.
/// </summary>
internal class Module1
{
    /// <summary>
    /// Once-flag for domainUnload. domainUnload swaps in 1 with Interlocked.Exchange and goes on
    /// only if the old value was 0, so repeated or concurrent unload events run the exit callback
    /// and the domainCount decrement at most once until rearmUnloadLatch puts the flag back to 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static int unloadLatch;
    /// <summary>
    /// Progress state that mk resets to NotStarted. dg, dl and dp below follow the same pattern
    /// with mi, mh and mj.
    /// </summary>
    [FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State db;
    [FixedAddressValueType()]
    internal static bool dd;
    [FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State dg;
    /// <summary>
    /// Gate for domainUnload: while it is 0, domainUnload returns without doing anything.
    /// ignoreUnloadEvents sets it to 0, so calling ignoreUnloadEvents before an unload event turns
    /// off that event's cleanup.
    /// </summary>
    [FixedAddressValueType()]
    internal static int unloadEnabled;
    [FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State dl;
    [FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State dp;
    /// <summary>
    /// Capacity of the exit table in entries. _initatexit_app_domain sets it to 32 for a 128-byte
    /// buffer, which is 128 divided by 4 bytes per 32-bit function pointer.
    /// </summary>
    [FixedAddressValueType()]
    internal static UInt32 __exit_list_size_app_domain;
    /// <summary>
    /// A CrtImplementationDetails.ObjectHandle slot kept at a fixed address. initObjectHandle and
    /// getObjectHandle reach such slots only through their first four bytes, which hold either a GC
    /// handle value or 0.
    /// </summary>
    [FixedAddressValueType()]
    internal static CrtImplementationDetails.ObjectHandle eg;

    /// <summary>
    /// Start of the exit-callback table. It holds the value returned by _encode_pointer, not the
    /// raw buffer address, so the address must be recovered with _decode_pointer before any entry
    /// is read or written.
    /// </summary>
    [FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitbegin_app_domain;
    /// <summary>
    /// End of the used part of the table. Init sets it equal to the start, which is how an empty
    /// table looks.
    /// </summary>
    [FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitend_app_domain;

    /// <summary>
    /// Every extern below binds to the entry point named in its attribute. ThisCall imports take
    /// the native object pointer as their first parameter. SuppressUnmanagedCodeSecurity drops the
    /// runtime's stack-walking permission check on each call. Where SetLastError=true is given, the
    /// marshaller saves the Win32 error code after the call for Marshal.GetLastWin32Error.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _getFiberPtrId();

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _amsg_exit(Int32 p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
    public static extern void __security_init_cookie();

    /// <summary>
    /// Blocks the calling thread for the given number of milliseconds; a value of 0 only gives up
    /// the rest of the current time slice.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint="Sleep", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void Sleep(UInt32 p0);

    /// <summary>
    /// initializeModule calls this overload with the phase message that getMessage reads back from
    /// its handle, plus the exception it caught, or null for a non-CLS exception.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void reportLoadFailure(string p0, System.Exception p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void reportLoadFailure(string p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void pm();

    /// <summary>
    /// cleanupAfterFailure passes the exception that started the failure first and the one thrown
    /// during cleanup second, using null as the second when the cleanup threw a non-CLS exception.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void reportCleanupFailure(System.Exception p0, System.Exception p1);

    /// <summary>
    /// registerUnloadEvents passes a new EventHandler that wraps domainUnload.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void registerUnloadHandler(System.EventHandler p0);

    /// <summary>
    /// uninitializeDefaultDomain calls this only while cexitOwed is set and then clears cexitOwed,
    /// so it runs once per startup.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void _cexit();

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void terminate();

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _encode_pointer(void* p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _decode_pointer(void* p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* _encoded_null();

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 __FrameUnwindFilter(_EXCEPTION_POINTERS* p0);

    [DllImport("ATL71.dll", EntryPoint="?GetPureCount@?$CSimpleMap@PBDPAVIGISymbol@@U?$CSymbolMapHelper@PAPBDPAV2@@@ATL@@QBEHXZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 pq(XMapStringToPtr* p0);

    [DllImport("ATL71.dll", EntryPoint="?GetStartPosition@?$CSimpleMap@PBDPAVIGISymbol@@U?$CSymbolMapHelper@PAPBDPAV2@@@ATL@@QBEPAU__POSITION@@XZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe __POSITION* pr(XMapStringToPtr* p0);

    /// <summary>
    /// ps is declared three times against three different entry points. C# picks one by argument
    /// types, so passing an SByte* instead of an XString*, or adding an argument, quietly switches
    /// which native routine runs. The same holds for the overload sets qi, ql, rj, sf and ul.
    /// </summary>
    [DllImport("ATL71.dll", EntryPoint="??0CString@ATL@@QAE@ABV01@@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* ps(XString* p0, XString* p1);

    [DllImport("ATL71.dll", EntryPoint="?GetLength@CString@ATL@@QBEHXZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 pt(XString* p0);

    [DllImport("ATL71.dll", EntryPoint="?GetString@CString@ATL@@QBEPBDXZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe SByte* pu(XString* p0);

    [DllImport("ATL71.dll", EntryPoint="?ConnFix@CString@ATL@@QAEPADH@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 pv(XString* p0, SByte* p1);

    [DllImport("ATL71.dll", EntryPoint="?SetAt@CString@ATL@@QAEXHD@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe SByte pw(XString* p0, Int32 p1);

    [DllImport("tiffimage.dll", EntryPoint="?GetDeviceContext@XImage@@QBEPAUHDC__@@XZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HDC__* px(XImage* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 py(MapViewControls* p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern Int32 pz();

    [DllImport("msvcr71.dll", EntryPoint="_unlock", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 qa(SByte* p0);

    [DllImport("msvcr71.dll", EntryPoint="_lock", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe SByte* qb(Int32 p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XFileDownload* qc(XFileDownload* p0, XString* p1, XString* p2, XEventListener* p3);

    [DllImport("Raster.DLL", EntryPoint="?GetRuntimeClass@XObject@@UBEPAUXRuntimeClass@@XZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XRuntimeClass* qd(XObject* p0);

    [DllImport("msvcr71.dll", EntryPoint="??2@YAPAXI@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* qe(UInt32 p0);

    /// <summary>
    /// pf calls qf when bit 0 of the archive flags is set and qg when it is clear, so both must
    /// agree on how the element count is laid out in the archive stream.
    /// </summary>
    [DllImport("Raster.DLL", EntryPoint="?ReadCount@XArchive@@QAEIXZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe UInt32 qf(XArchive* p0);

    [DllImport("Raster.DLL", EntryPoint="?WriteCount@XArchive@@QAEXI@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void qg(XArchive* p0, UInt32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void qh(XFileDownload* p0);

    [DllImport("ATL71.dll", EntryPoint="?ConcTrim@CString@ATL@@SAABV12@ABV12@ABVCSimpleStringT@2@@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* qi(XString* p0, XString* p1, XString* p2);

    [DllImport("ATL71.dll", EntryPoint="?ReverseFind@CString@ATL@@QBEHD@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 qj(XString* p0, SByte p1);

    [DllImport("ATL71.dll", EntryPoint="?Format@CString@ATL@@QAAXPBDZZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* qk(XString* p0, XString* p1, Int32 p2);

    /// <summary>
    /// ql has three overloads whose last argument is a double, an Int32 or a second XString*. A
    /// literal 1 picks the Int32 version and 1.0 picks the double version.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ql(XTopo* p0, XString* p1, double p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XItem* addMarker(XTrip* p0, SByte* p1);

    [DllImport("msvcr71.dll", EntryPoint="?delete_ATLvector@@YAXPAX@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 qo(SByte* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe RouteScale* qp(Route* p0, RouteComponent** p1, XString* p2, XString* p3, XString* p4);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void qq(XTrip* p0, XString* p1, XString* p2, XString* p3);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void qr(XGLMapView* p0, XItem* p1, Int32 p2, Int32 p3, Int32 p4, Int32 p5);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* qs(XItem* p0, XString* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void qt(XTrip* p0, XItem* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void qu(XGLMapView* p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 pthread_mutex_destroy(pthread_mutex_t_** p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 qv(GpsManager* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XBuffer* qx(TileManager* p0, XString* p1, Int32* p2, Int32 p3, Int32* p4);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void qy(XMapStringToPtr* p0, __POSITION** p1, XString* p2, void** p3);

    [DllImport("tiffimage.dll", EntryPoint="?Read@XBuffer@@QAEHPAD@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 qz(XBuffer* p0, SByte* p1);

    [DllImport("ATL71.dll", EntryPoint="?Format@CString@ATL@@QAAXPB_WZZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* ps(XString* p0, SByte p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void rb(XGLMapView* p0, XMapStringToPtr* p1, XMapStringToPtr* p2, XMapStringToPtr* p3, XMapStringToPtr* p4);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void rc(XGLMapView* p0, DRect p1, Int32 p2, XMapStringToPtr* p3, XMapStringToPtr* p4, XMapStringToPtr* p5);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 unlink(SByte* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void rd(TileManager* p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 re(GpsManager* p0, XString* p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe double rf(XTopo* p0, XString* p1, double p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void rg(XMapStringToPtr* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XMapStringToPtr* rh(XMapStringToPtr* p0, Int32 p1);

    [DllImport("ATL71.dll", EntryPoint="?Format@CString@ATL@@QAAXPBD@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* ri(XString* p0, XString* p1, Int32 p2);

    [DllImport("kernel32.dll", EntryPoint="lstrcmpW", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 rj(XString* p0, SByte p1);

    /// <summary>
    /// The pthread calls take the address of a pthread_mutex_t_* handle. Init fills that handle,
    /// lock and unlock must be paired on the same handle from the same thread, and destroy must not
    /// run while the mutex is locked.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 pthread_mutex_init(pthread_mutex_t_** p0, pthread_mutexattr_t_** p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe GpsManager* getGpsManager();

    [DllImport("msvcr71.dll", EntryPoint="?malloc@@YAPAXI@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* malloc(UInt32 p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void rk(XImage* p0);

    [DllImport("opengl32.dll", EntryPoint="?wglDeleteContext@@YGHPAUHGLRC__@@@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 wglDeleteContext(HGLRC__* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 rl(XImage* p0, SByte* p1, XImageFileFormat p2, Int32 p3);

    /// <summary>
    /// Returns 0 when the path exists with the requested access mode and -1 otherwise; mode 0
    /// checks only that the path exists.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 access(SByte* p0, Int32 p1);

    /// <summary>
    /// Creates a single directory level. It returns -1 if the parent is missing or the directory
    /// already exists.
    /// </summary>
    [DllImport("msvcr71.dll", EntryPoint="_mkdir", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 _mkdir(SByte* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* rm(XTopo* p0, XString* p1);

    [DllImport("ATL71.dll", EntryPoint="?ConcTrim@CString@ATL@@SAABV12@ABV12@PBD@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* qi(XString* p0, XString* p1, SByte* p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void loadTiles(XGLMapView* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ro(XGLMapView* p0, Int32 p1);

    /// <summary>
    /// Both current-context queries report the calling thread's state and return null when no
    /// rendering context is current on that thread.
    /// </summary>
    [DllImport("opengl32.dll", EntryPoint="?wglGetCurrentDC@@YGPAUHDC__@@XZ", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HDC__* wglGetCurrentDC();

    [DllImport("opengl32.dll", EntryPoint="?wglGetCurrentContext@@YGPAUHGLRC__@@XZ", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HGLRC__* wglGetCurrentContext();

    [DllImport("tiffimage.dll", EntryPoint="?Load@XImage@@QAEHXZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 rp(XImage* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XImage* rq(XImage* p0, Int32 p1, Int32 p2, Int32 p3);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XPrintInfo* getXPrintInfo();

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void setWinding(Int32 p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void setViewMode(XGLMapView* p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ql(XTopo* p0, XString* p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void setCurrentMapSettings(MVParams* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 ru(MapViewControls* p0, Int32 p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe SByte* rv(double p0, double p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 rw(XGLMapView* p0, XString* p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern double pixelYToLat(Int32 p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern double pixelXToLon(Int32 p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern Int32 latToPixelY(double p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern Int32 lonToPixelX(double p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern Int32 getZoomLevel(Int32 p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sb(XTrip* p0, XString* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 deleteSelectedPoint(XTrip* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 stepSelectedPoint(XTrip* p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void se(XTrip* p0, DRect p1, Int32 p2);

    [DllImport("ATL71.dll", EntryPoint="?Format@CString@ATL@@SA?AV12@ABV12@ZZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* sf(XString* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void sg(XGLMapView* p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sh(MapViewControls* p0, Int32 p1, Int32 p2);

    [DllImport("msvcr71.dll", EntryPoint="abs", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern Int32 abs(Int32 p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 si(XTopo* p0, XString* p1, Int32 p2);

    [DllImport("kernel32.dll", EntryPoint="lstrcmpA", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 rj(XString* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sj(MVParams* p0, double p1, double p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sk(MapViewControls* p0, Int32 p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sl(MapViewControls* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sm(MapViewControls* p0, Int32 p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sn(XTrip* p0, XItem* p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void so(XTrip* p0, double p1, double p2, XString* p3);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void sp(XTrip* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void sq(XTrip* p0, double p1, double p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sr(XTrip* p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 TopoMessageBox(SByte* p0, SByte* p1, UInt32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 ss(XTrip* p0, double p1, double p2, XItem* p3);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 st(XTrip* p0, DRect p1, XItem* p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void su(XTrip* p0, XItem* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void sv(XTrip* p0, XItem* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 sw(MapViewControls* p0, Int32 p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* sx(XItem* p0, XString* p1);

    [DllImport("ATL71.dll", EntryPoint="?SpanIncluding@CString@ATL@@QBE?AV12@ABV12@@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* sf(XString* p0, XString* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* sy(XItem* p0, XString* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* sz(XString* p0, XString* p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XItem* ta(XTrip* p0, Coord p1, double p2, XItem* p3, Int32 p4, Int32 p5);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 tb(SByte* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Coord* td(MVParams* p0, Coord* p1, Int32 p2, Int32 p3);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 te(MVParams* p0, Coord p1, double* p2, double* p3, Int32 p4);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void tf(XGLMapView* p0, Coord p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern Int32 tg(double p0, double p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void printToFile(XGLMapView* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ti(MapViewControls* p0, AlternateViewInfo* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void setMapViewControls(XGLMapView* p0, MapViewControls* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 tk(MapViewControls* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe MapViewControls* constructMapViewControls(MapViewControls* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void renderView(XGLMapView* p0);

    /// <summary>
    /// Writes as many Int32 values as the queried parameter yields, so the buffer must be large
    /// enough for that parameter. It reads from the rendering context current on the calling
    /// thread.
    /// </summary>
    [DllImport("opengl32.dll", EntryPoint="?glGetIntegerv@@YGXIPAH@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void glGetIntegerv(UInt32 p0, Int32* p1);

    [DllImport("opengl32.dll", EntryPoint="?wglCreateContext@@YGPAUHGLRC__@@PAUHDC__@@@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HGLRC__* wglCreateContext(HDC__* p0);

    /// <summary>
    /// A pixel format can be set only once on a given window's device context. The usual order is
    /// ChoosePixelFormat, optionally DescribePixelFormat to inspect the result, SetPixelFormat,
    /// then wglCreateContext and wglMakeCurrent.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint="?SetPixelFormat@@YGHPAUHDC__@@HPBUtagPIXELFORMATDESCRIPTOR@@@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 SetPixelFormat(HDC__* p0, Int32 p1, tagPIXELFORMATDESCRIPTOR* p2);

    [DllImport("gdi32.dll", EntryPoint="?DescribePixelFormat@@YGHPAUHDC__@@HIPAUtagPIXELFORMATDESCRIPTOR@@@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 DescribePixelFormat(HDC__* p0, Int32 p1, UInt32 p2, tagPIXELFORMATDESCRIPTOR* p3);

    /// <summary>
    /// The imports that set SetLastError=true have their error codes saved by the marshaller, and
    /// Marshal.GetLastWin32Error returns them. Calling this import instead reads whatever value the
    /// thread holds at the moment it runs.
    /// </summary>
    [DllImport("kernel32.dll", EntryPoint="GetLastError", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern UInt32 GetLastError();

    [DllImport("gdi32.dll", EntryPoint="?ChoosePixelFormat@@YGHPAUHDC__@@PBUtagPIXELFORMATDESCRIPTOR@@@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 ChoosePixelFormat(HDC__* p0, tagPIXELFORMATDESCRIPTOR* p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 pthread_mutex_unlock(pthread_mutex_t_** p0);

    /// <summary>
    /// Presents the back buffer of a double-buffered device context. glFlush below only pushes
    /// queued commands and does not swap.
    /// </summary>
    [DllImport("gdi32.dll", EntryPoint="?SwapBuffers@@YGHPAUHDC__@@@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 SwapBuffers(HDC__* p0);

    [DllImport("opengl32.dll", EntryPoint="?glFlush@@YGXXZ", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void glFlush();

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void to(MapViewControls* p0, MVParams* p1, Int32 p2, Int32 p3);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void tp(XGLMapView* p0, Int32 p1, XGLMapView* p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void tq(XGLMapView* p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void tr(XGLMapView* p0, Int32 p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ts(MVParams* p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void tt(SByte* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ql(XTopo* p0, XString* p1, XString* p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* tu(XTopo* p0, XString* p1, XString* p2, XString* p3);

    [DllImport("ATL71.dll", EntryPoint="??4CString@ATL@@QAEABV01@PBD@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* ps(XString* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void tv(XGLMapView* p0, Int32 p1);

    /// <summary>
    /// Takes a bitmask of the buffers to clear and acts on the context current on the calling
    /// thread, so wglMakeCurrent must bind the context on that thread first.
    /// </summary>
    [DllImport("opengl32.dll", EntryPoint="?glClear@@YGXI@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern void glClear(UInt32 p0);

    /// <summary>
    /// Binds the context to the calling thread only; passing null as the context releases the one
    /// that is current.
    /// </summary>
    [DllImport("opengl32.dll", EntryPoint="?wglMakeCurrent@@YGHPAUHDC__@@PAUHGLRC__@@@Z", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 wglMakeCurrent(HDC__* p0, HGLRC__* p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 tw(Int32 p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 pthread_mutex_lock(pthread_mutex_t_** p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe TracerClient* constructTracerClient(TracerClient* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XGLMapView* constructXGLMapView(XGLMapView* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* tz(XTopo* p0, XString* p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XTopo* getXTopo();

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ua(XBuffer* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XBuffer* ub(XBuffer* p0, Int32 p1);

    /// <summary>
    /// sqrt returns NaN for negative input. floor rounds toward negative infinity, so floor(-1.5)
    /// is -2. fabs clears the sign.
    /// </summary>
    [DllImport("msvcr71.dll", EntryPoint="sqrt", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern double sqrt(double p0);

    [DllImport("msvcr71.dll", EntryPoint="floor", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern double floor(double p0);

    [DllImport("msvcr71.dll", EntryPoint="fabs", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern double fabs(double p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void uc(MVParams* p0, Coord p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ud(MVParams* p0, MVParams* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe MVParams* getMVParams(XGLMapView* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 uf(MVParams* p0, Int32 p1, Int32 p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ug(XGLMapView* p0, Int32 p1, Int32 p2);

    /// <summary>
    /// Returns null on failure. With a null window handle it returns the context for the whole
    /// screen.
    /// </summary>
    [DllImport("user32.dll", EntryPoint="GetDC", CallingConvention=CallingConvention.StdCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe HDC__* GetDC(HWND__* p0);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void uh(CMarkup* p0, CMarkup* p1);

    [DllImport("msvcr71.dll", EntryPoint="??3@YAXPAX@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void ui(void* p0);

    /// <summary>
    /// pf and pj call this with count times 32 bytes when bit 0 of the archive flags is set, and
    /// call uk with the same size when the bit is clear.
    /// </summary>
    [DllImport("Raster.DLL", EntryPoint="?Read@XArchive@@QAEIPAXI@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe UInt32 uj(XArchive* p0, void* p1, UInt32 p2);

    [DllImport("Raster.DLL", EntryPoint="?Write@XArchive@@QAEXPAXI@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void uk(XArchive* p0, void* p1, UInt32 p2);

    [DllImport("msvcr71.dll", EntryPoint="free", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void free(void* p0);

    [DllImport("msvcr71.dll", EntryPoint="?__delDispatch@@YAPAXI@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void* @new(UInt32 p0);

    [DllImport("msvcr71.dll", EntryPoint="?__newDispatch@@YAXPAX@Z", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void delete(void* p0);

    [DllImport("ATL71.dll", EntryPoint="??4CString@ATL@@QAEABV01@ABVCSimpleStringT@1@@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* ul(XString* p0, XString* p1);

    [DllImport("ATL71.dll", EntryPoint="??4CString@ATL@@QAEABV01@PB_W@Z", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XString* ul(XString* p0, SByte* p1);

    /// <summary>
    /// pa and pc pass a GLMapView.CTMArgs pointer here after a cast, so the start of CTMArgs has to
    /// be laid out as an XString.
    /// </summary>
    [DllImport("ATL71.dll", EntryPoint="?Empty@CString@ATL@@QAEXXZ", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void um(XString* p0);

    /// <summary>
    /// True whenever __native_dllmain_reason holds anything other than uint.MaxValue.
    /// isSafeForManagedCode tests the same value for the opposite case.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInDllMain()
    {
        return !(__native_dllmain_reason == uint.MaxValue);
    }

    /// <summary>
    /// True only when __native_dllmain_reason is 1.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInProcessAttach()
    {
        return (__native_dllmain_reason == 1);
    }

    /// <summary>
    /// True only when __native_dllmain_reason is 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInProcessDetach()
    {
        return (__native_dllmain_reason == 0);
    }

    /// <summary>
    /// Same test as isInDllMain, applied to __native_vcclrit_reason.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInVcclrit()
    {
        return !(__native_vcclrit_reason == uint.MaxValue);
    }

    /// <summary>
    /// True if __native_dllmain_reason is uint.MaxValue or __native_vcclrit_reason is not;
    /// otherwise true only when the dllmain reason is neither 1 nor 0. Example: dllmain reason 1
    /// with vcclrit reason uint.MaxValue gives false, and dllmain reason 2 with the same vcclrit
    /// value gives true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isSafeForManagedCode()
    {
        return ((__native_dllmain_reason == uint.MaxValue) || (!(__native_vcclrit_reason == uint.MaxValue))? true: !((__native_dllmain_reason == 1) || (__native_dllmain_reason == 0)));
    }

    /// <summary>
    /// Does not read cookie and always returns 0.
    /// </summary>
    internal unsafe static System.Int32 doNothing(void* cookie)
    {
        GC.KeepAlive((object)int.MaxValue);
        return 0;
    }

    /// <summary>
    /// True when loadedThroughDllMain() holds and processInitialized is false, or when
    /// loadedThroughVcclrit() holds, domainInitialized is false and __native_startup_state is 0.
    /// uninitializeDefaultDomain sets both processInitialized and domainInitialized to false, so
    /// after uninitializeDefaultDomain runs the answer depends only on loadedThroughDllMain,
    /// loadedThroughVcclrit and the startup state.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool needsInitialization()
    {
        return (loadedThroughDllMain() && !processInitialized) || (loadedThroughVcclrit() && !domainInitialized && (int)__native_startup_state == 0);
    }

    /// <summary>
    /// Reports initialized unchanged.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInitialized()
    {
        return initialized;
    }

    /// <summary>
    /// Setting unloadEnabled to 0 makes every later domainUnload call return without acting.
    /// </summary>
    internal static void ignoreUnloadEvents()
    {
        unloadEnabled = 0;
    }

    /// <summary>
    /// Putting unloadLatch back to 0 re-arms domainUnload, so the next unload event runs its
    /// cleanup and decrements domainCount again.
    /// </summary>
    internal static void rearmUnloadLatch()
    {
        unloadLatch = 0;
    }

    internal static void mg()
    {
        dd = false;
    }

    internal static void mh()
    {
        dl = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void mi()
    {
        dg = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void mj()
    {
        dp = CrtImplementationDetails.Progress.State.NotStarted;
    }

    internal static void mk()
    {
        db = CrtImplementationDetails.Progress.State.NotStarted;
    }

    /// <summary>
    /// b must already hold a GC handle from allocMessageHandle, because setMessage looks the handle
    /// up from b's first four bytes. The message is set before setUpDefaultDomain runs, so if
    /// setUpDefaultDomain fails, getMessage on the same b returns this default-appdomain text.
    /// </summary>
    internal unsafe static void initializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* b)
    {
        setMessage((StringHandle*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
        setUpDefaultDomain();
    }

    /// <summary>
    /// Stores the unload-registration message first and then passes registerUnloadHandler an
    /// EventHandler over domainUnload. A failure inside registerUnloadHandler is therefore reported
    /// with this text through getMessage, and domainUnload itself does nothing until unloadEnabled
    /// is nonzero.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static void registerUnloadEvents(CrtImplementationDetails.LanguageSupport* b)
    {
        setMessage((StringHandle*)b, "The C++ module failed to load during registration for the unload events.\n");
        registerUnloadHandler(new EventHandler(domainUnload));
    }

    /// <summary>
    /// Calls _app_exit_callback directly. Unlike domainUnload it has no unloadLatch or
    /// unloadEnabled guard, so every call runs the callback.
    /// </summary>
    internal static void callAppExitCallback()
    {
        _app_exit_callback();
    }

    /// <summary>
    /// Ignores cookie and always returns 0. It runs _exit_callback and then clears
    /// processInitialized. Only if cexitOwed is set does it call _cexit, return
    /// __native_startup_state to __uninitialized and clear cexitOwed, so a second call skips
    /// _cexit. domainInitialized is cleared last in either case.
    /// </summary>
    internal unsafe static System.Int32 uninitializeDefaultDomain(void* cookie)
    {
        _exit_callback();
        processInitialized = false;
        if (cexitOwed)
        {
            _cexit();
            __native_startup_state = __enative_startup_state.__uninitialized;
            cexitOwed = false;
        }

        domainInitialized = false;
        return 0;
    }

    /// <summary>
    /// Prepared ahead of time and marked as not corrupting state, so it can run as an unload
    /// handler under constrained execution. It acts only if unloadEnabled is nonzero and this call
    /// is the first to swap unloadLatch from 0 to 1. It then drops domainCount by one, runs
    /// _app_exit_callback, and calls onLastDomainUnloaded only if the count reached 0. Example:
    /// with domainCount at 2 the count falls to 1 and onLastDomainUnloaded is skipped; with
    /// domainCount at 1 it reaches 0 and onLastDomainUnloaded runs after the callback.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod()]
    internal static void domainUnload(object source, EventArgs arguments)
    {
        if (unloadEnabled != 0 && System.Threading.Interlocked.Exchange(ref unloadLatch, 1) == 0)
        {
            bool lastUser;
            // The decrement happens before the callback, so the last-user result is fixed even if
            // _app_exit_callback throws and onLastDomainUnloaded is never reached.
            lastUser = System.Threading.Interlocked.Decrement(ref domainCount) == 0;
            _app_exit_callback();
            if (lastUser)
            {
                onLastDomainUnloaded();
            }
        }
    }

    /// <summary>
    /// Undo path for a startup that already incremented domainCount. It drops the count, runs the
    /// exit callback through callAppExitCallback and calls onLastDomainUnloaded if this was the
    /// last user. Exceptions from that cleanup are caught and handed to reportCleanupFailure along
    /// with innerException, so they do not escape and initializeModule still reports its original
    /// failure afterwards. b is not used.
    /// </summary>
    [DebuggerStepThrough()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void cleanupAfterFailure(CrtImplementationDetails.LanguageSupport* b, System.Exception innerException)
    {
        try
        {
            bool lastUser;
            lastUser = System.Threading.Interlocked.Decrement(ref domainCount) == 0;
            callAppExitCallback();
            if (lastUser)
            {
                onLastDomainUnloaded();
            }
        }
        catch (System.Exception ex)
        {
            reportCleanupFailure(innerException, ex);
        }
        catch
        {
            // A catch with no type also takes non-CLS exceptions, which have no System.Exception
            // object, so null goes in their place.
            reportCleanupFailure(innerException, (System.Exception)null);
        }
    }

    /// <summary>
    /// Module startup with failure handling. executed records whether domainCount was incremented,
    /// so the catch blocks undo the increment through cleanupAfterFailure only when it really
    /// happened. They then report through reportLoadFailure, using the message getMessage reads
    /// back from b, which is the last text any setMessage call stored there before the failure.
    /// </summary>
    [DebuggerStepThrough()]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal unsafe static void initializeModule(CrtImplementationDetails.LanguageSupport* b)
    {
        bool executed;
        executed = false;
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            // The generic text is stored first, so a failure that happens before any more specific
            // message is set is still reported with something. setMessage requires b to already
            // hold a handle from allocMessageHandle.
            setMessage((StringHandle*)b, "The C++ module failed to load.\n");
            // The increment and the setting of executed sit in the finally of an empty try under
            // PrepareConstrainedRegions, so a thread abort cannot land between them and leave
            // domainCount raised while executed is still false.
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }

            finally
            {
                System.Threading.Interlocked.Increment(ref domainCount);
                executed = true;
            }

            // runLoadSteps runs only after domainCount counts this user, so any exception from it
            // reaches the catch blocks, which lower the count again through cleanupAfterFailure.
            runLoadSteps(b);
        }
        catch (System.Exception ex)
        {
            // If the exception came before the increment, executed is still false and domainCount
            // is left alone.
            if (executed)
            {
                cleanupAfterFailure(b, ex);
            }

            reportLoadFailure(getMessage((StringHandle*)b), ex);
        }
        catch
        {
            if (executed)
            {
                cleanupAfterFailure(b, (System.Exception)null);
            }

            reportLoadFailure(getMessage((StringHandle*)b), (System.Exception)null);
        }
    }

    /// <summary>
    /// Constructor-style: gives b a fresh GC handle through allocMessageHandle and returns the same
    /// pointer. destroyLanguageSupport is the matching release.
    /// </summary>
    internal unsafe static CrtImplementationDetails.LanguageSupport* constructLanguageSupport(CrtImplementationDetails.LanguageSupport* b)
    {
        allocMessageHandle((StringHandle*)b);
        return b;
    }

    /// <summary>
    /// Frees the handle that constructLanguageSupport created; b's slot reads 0 afterwards.
    /// </summary>
    internal unsafe static void destroyLanguageSupport(CrtImplementationDetails.LanguageSupport* b)
    {
        freeMessageHandle((StringHandle*)b);
    }

    /// <summary>
    /// Allocates a normal GC handle with no target and stores it as a 32-bit int in the first four
    /// bytes of b. freeMessageHandle, setMessage and getMessage all read the handle back from
    /// there, so b must point to at least four writable bytes. ToInt32 throws OverflowException if
    /// the handle value does not fit in 32 bits.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static StringHandle* allocMessageHandle(StringHandle* b)
    {
        System.IntPtr iptr;
        iptr = (IntPtr)GCHandle.Alloc(null);
        *(int*)b = iptr.ToInt32();
        return b;
    }

    /// <summary>
    /// Frees the handle stored in b and writes 0 back, so the string it held can be collected. Call
    /// it once per allocMessageHandle; on a second call the stored 0 is no longer a valid handle.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static void freeMessageHandle(StringHandle* b)
    {
        System.IntPtr iptr;
        System.Runtime.InteropServices.GCHandle handle;
        iptr = new IntPtr(*(int*)b);
        handle = (GCHandle)iptr;
        handle.Free();
        *(int*)b = 0;
    }

    /// <summary>
    /// Replaces the handle's target with t and returns b so calls can be chained. The handle keeps
    /// t alive until the next setMessage or freeMessageHandle. Example: after allocMessageHandle
    /// and then setMessage(b, "x"), getMessage(b) returns "x".
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static StringHandle* setMessage(StringHandle* b, string t)
    {
        System.IntPtr iptr;
        iptr = new IntPtr(*(int*)b);
        System.Runtime.InteropServices.GCHandle handle = (GCHandle)iptr;
        handle.Target = t;
        return b;
    }

    /// <summary>
    /// Returns the handle's current target as a string. Right after allocMessageHandle, before any
    /// setMessage, that target is null.
    /// </summary>
    internal unsafe static System.String getMessage(StringHandle* b)
    {
        System.IntPtr iptr;
        iptr = new IntPtr(*(int*)b);
        return (string)((GCHandle)iptr).Target;
    }

    /// <summary>
    /// Hands the address of resetProgress to _atexit_m_appdomain. Taking &amp;resetProgress
    /// requires resetProgress to be a static method whose signature matches the function-pointer
    /// type that call expects.
    /// </summary>
    internal unsafe static void registerProgressReset()
    {
        _atexit_m_appdomain(&resetProgress);
    }

    /// <summary>
    /// Runs markInitialized only when isInitialized reports false, then asks isInitialized again,
    /// so the result says whether initialization holds after this call. Once isInitialized is true,
    /// later calls skip markInitialized.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough()]
    internal static bool ensureInitialized()
    {
        if (!isInitialized())
        {
            markInitialized();
        }

        return isInitialized();
    }

    /// <summary>
    /// Acts only when ensureInitialized succeeds. It takes 128 bytes of unmanaged memory, stores
    /// the encoded address in __onexitbegin_m, sets __onexitend_m equal to it to mark an empty
    /// table, and sets __exit_list_size_m to 32 entries (128 / 4 bytes). It returns 1 in that case
    /// and 0 otherwise. The buffer is not freed here, and AllocHGlobal throws OutOfMemoryException
    /// rather than returning 0.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static System.Int32 _initatexit_m()
    {
        int Res;
        Res = 0;
        if (ensureInitialized() == true)
        {
            System.IntPtr landingZone;
            landingZone = Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(landingZone.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32;
            Res = 1;
        }

        return Res;
    }

    /// <summary>
    /// Does the same setup as _initatexit_m but for the __onexit*_app_domain fields. It returns 1
    /// even when ensureInitialized fails and nothing is allocated, so its result cannot tell those
    /// two cases apart.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static System.Int32 _initatexit_app_domain()
    {
        if (ensureInitialized() == true)
        {
            System.IntPtr landingZone;
            landingZone = Marshal.AllocHGlobal(128);
            Module1.__onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(landingZone.ToPointer());
            Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
            Module1.__exit_list_size_app_domain = 32;
        }

        return 1;
    }

    /// <summary>
    /// Zeroes the handle slot before storeObjectHandle runs, so storeObjectHandle starts from the
    /// empty value 0 rather than whatever the memory held.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static void initObjectHandle(CrtImplementationDetails.ObjectHandle* b, object value)
    {
        *(int*)b = 0;
        storeObjectHandle(b, value);
    }

    /// <summary>
    /// Reads the slot's first four bytes; 0 means no handle and gives null. Any other value is
    /// turned back into a GCHandle and returned boxed as a ValueType, so callers cast it back to
    /// GCHandle to reach the target.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static System.ValueType getObjectHandle(CrtImplementationDetails.ObjectHandle* b)
    {
        UInt32 handleValue = (uint)(*(int*)b);
        if (handleValue != 0)
        {
            System.IntPtr iptr = new IntPtr(handleValue);
            return (ValueType)GCHandle.FromIntPtr(iptr);
        }

        return null;
    }

    /// <summary>
    /// Module handle of the module that defines CrtImplementationDetails.ThisModule;
    /// resolveMethodToken resolves method tokens against it.
    /// </summary>
    [DebuggerStepThrough()]
    internal static System.ModuleHandle getThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }

    /// <summary>
    /// The argument is never called. Its value is cast to int and used as a metadata method token
    /// in that module, and the resolved method's native entry point comes back as a function
    /// pointer. A value that is not a method token of this module makes ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough()]
    internal unsafe static delegate*<void*> resolveMethodToken(delegate*<void*> methodToken)
    {
        System.IntPtr ptr;
        System.RuntimeMethodHandle handle;
        System.ModuleHandle modHandle = getThisModuleHandle();
        handle = modHandle.ResolveMethodHandle((int)methodToken);
        ptr = handle.GetFunctionPointer();
        return (delegate*<void*>)ptr.ToPointer();
    }

    /// <summary>
    /// Reads the 32-bit value at byte offset 12 of the native XPtrList. nv, nw, nx and ny hard-code
    /// that struct's layout, so any change to the native layout has to be mirrored in these
    /// offsets.
    /// </summary>
    internal unsafe static System.Int32 nv(XPtrList* b)
    {
        return *(int*)((uint)b + 12);
    }

    /// <summary>
    /// Takes the node pointer at offset 4, the same one nx returns, and gives the address 8 bytes
    /// into that node, where ny also finds a node's data. Example: a node at 0x1000 gives 0x1008.
    /// The pointer is not checked, so a 0 at offset 4 yields the address 8.
    /// </summary>
    internal unsafe static void** nw(XPtrList* b)
    {
        return (void**)(*(int*)((uint)b + 4) + 8);
    }

    /// <summary>
    /// The pointer at offset 4 is the first node; returning it as a __POSITION* gives the starting
    /// position for ny.
    /// </summary>
    internal unsafe static __POSITION* nx(XPtrList* b)
    {
        return (__POSITION*)*(int*)((uint)b + 4);
    }

    /// <summary>
    /// One step of a walk. It reads the node that *rPosition points to, moves *rPosition to the
    /// link stored in that node's first four bytes, and returns the node's data slot at +8.
    /// Example: position A whose first word holds B becomes B, and the call returns A + 8. A loaded
    /// link of 0 leaves the position at 0, which the caller can test before stepping again. b is
    /// not used.
    /// </summary>
    internal unsafe static void** ny(XPtrList* b, __POSITION** rPosition)
    {
        XPtrList.XNode* pOldNode;
        pOldNode = (XPtrList.XNode*)*(int*)rPosition;
        *(int*)rPosition = *(int*)pOldNode;
        return (void**)((uint)pOldNode + 8);
    }

    /// <summary>
    /// Returns b unchanged.
    /// </summary>
    internal unsafe static XObject* nz(XObject* b)
    {
        return b;
    }

    /// <summary>
    /// Does nothing.
    /// </summary>
    internal unsafe static void oa(XObject* b)
    {
    }

    /// <summary>
    /// Does nothing; the archive is not touched.
    /// </summary>
    internal unsafe static void ob(XObject* b, XArchive* ar)
    {
    }

    /// <summary>
    /// Forwards p to the imported one-argument delete, not to the two-argument delete further down,
    /// which does nothing.
    /// </summary>
    internal unsafe static void oc(void* p)
    {
        delete(p);
    }

    /// <summary>
    /// True exactly when pv returns 0. oe with the same SByte* argument returns the opposite, so
    /// the two are each other's negation.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool od(XString* s1, SByte* s2)
    {
        return pv(s1, s2) == 0;
    }

    /// <summary>
    /// Converts s2 to a character pointer with pu before calling pv; true when pv returns anything
    /// other than 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool oe(XString* s1, XString* s2)
    {
        return pv(s1, pu(s2)) != 0;
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool oe(XString* s1, SByte* s2)
    {
        return pv(s1, s2) != 0;
    }

    /// <summary>
    /// Copies the whole 8-byte value from timeSpanSrc into b and returns b, so chained assignment
    /// works as with a C++ operator=. og does the same for XTime.
    /// </summary>
    [SpecialName()]
    internal unsafe static XTimeSpan* of(XTimeSpan* b, XTimeSpan* timeSpanSrc)
    {
        *(long*)b = *(long*)timeSpanSrc;
        return b;
    }

    [SpecialName()]
    internal unsafe static XTime* og(XTime* b, XTime* timeSrc)
    {
        *(long*)b = *(long*)timeSrc;
        return b;
    }

    /// <summary>
    /// Keeps bit 0 of the int at offset 24 and flips it; &amp; binds tighter than ^. Example: flags
    /// 2 give 1 and flags 3 give 0. It returns 1 in exactly the case where pf and pj take the uk
    /// and qg branch.
    /// </summary>
    internal unsafe static System.Int32 oh(XArchive* b)
    {
        return *(int*)((uint)b + 24) & 1 ^ 1;
    }

    /// <summary>
    /// Returns b without reading dcSrc, so nothing is copied.
    /// </summary>
    [SpecialName()]
    internal unsafe static XDumpContext* oj(XDumpContext* b, XDumpContext* dcSrc)
    {
        return b;
    }

    /// <summary>
    /// Placement form: ignores the size and returns _Where, so no memory is allocated and the
    /// caller must supply storage large enough for the object.
    /// </summary>
    internal unsafe static void* @new(UInt32 __unnamed000, void* _Where)
    {
        return _Where;
    }

    internal unsafe static void delete(void* b, void* c)
    {
    }

    /// <summary>
    /// Here c is the rectangle and b is the bottom edge. It writes left, top, right and bottom as
    /// 32-bit ints at offsets 0, 4, 8 and 12, a 16-byte layout, and returns c. Example: ok(c, 1, 2,
    /// 3, 4) leaves 1, 2, 3 and 4 in that order.
    /// </summary>
    internal unsafe static XRect* ok(XRect* c, System.Int32 l, System.Int32 t, System.Int32 r, System.Int32 b)
    {
        *(int*)c = l;
        *(int*)((uint)c + 4) = t;
        *(int*)((uint)c + 8) = r;
        *(int*)((uint)c + 12) = b;
        return c;
    }

    /// <summary>
    /// Sets both doubles, latitude at offset 0 and longitude at offset 8, to 0.
    /// </summary>
    internal unsafe static Coord* ol(Coord* b)
    {
        *(double*)b = 0;
        *(double*)((uint)b + 8) = 0;
        return b;
    }

    /// <summary>
    /// Latitude goes first at offset 0 and longitude second at offset 8. Passing them swapped
    /// places the point elsewhere with no error.
    /// </summary>
    internal unsafe static Coord* ol(Coord* b, System.Double lat, System.Double lon)
    {
        *(double*)b = lat;
        *(double*)((uint)b + 8) = lon;
        return b;
    }

    /// <summary>
    /// Writes four doubles at offsets 0, 8, 16 and 24 in the order left, top, right, bottom. This
    /// 32-byte layout is what oo and op read with the same offsets.
    /// </summary>
    internal unsafe static DRect* om(DRect* b, System.Double left, System.Double top, System.Double right, System.Double bottom)
    {
        *(double*)b = left;
        *(double*)((uint)b + 8) = top;
        *(double*)((uint)b + 16) = right;
        *(double*)((uint)b + 24) = bottom;
        return b;
    }

    /// <summary>
    /// Returns 1 when lon lies between left and right and lat lies between bottom and top, edges
    /// included; otherwise 0. Top must be at least bottom and right at least left, or no point
    /// passes. Example: with left 10, top 50, right 20, bottom 40, the point lat 45, lon 15 gives
    /// 1, lat 50 on the edge gives 1, and lon 21 gives 0.
    /// </summary>
    internal unsafe static System.Int32 oo(DRect* b, System.Double lat, System.Double lon)
    {
        return (lon >= *(double*)b && lat <= *(double*)((uint)b + 8) && lon <= *(double*)((uint)b + 16) && lat >= *(double*)((uint)b + 24) ? 1 : 0);
    }

    /// <summary>
    /// Returns 1 when the rectangles overlap or touch: r's left is at most b's right, r's right at
    /// least b's left, r's top at least b's bottom and r's bottom at most b's top. Example: b =
    /// (10, 50, 20, 40) and r = (20, 60, 30, 50) share only a corner and give 1; moving r's left to
    /// 21 gives 0.
    /// </summary>
    internal unsafe static System.Int32 op(DRect* b, DRect* r)
    {
        return (*(double*)r <= *(double*)((uint)b + 16) && *(double*)((uint)r + 16) >= *(double*)b && *(double*)((uint)r + 8) >= *(double*)((uint)b + 24) && *(double*)((uint)r + 24) <= *(double*)((uint)b + 8) ? 1 : 0);
    }

    /// <summary>
    /// Zeroes eight 32-bit ints, 32 bytes in all, the same element size pf and pj use when they
    /// multiply counts by 32. It returns b so it can act as a constructor.
    /// </summary>
    internal unsafe static CMarkup.ElemPos* ot(CMarkup.ElemPos* b)
    {
        *(int*)b = 0;
        *(int*)((uint)b + 4) = 0;
        *(int*)((uint)b + 8) = 0;
        *(int*)((uint)b + 12) = 0;
        *(int*)((uint)b + 16) = 0;
        *(int*)((uint)b + 20) = 0;
        *(int*)((uint)b + 24) = 0;
        *(int*)((uint)b + 28) = 0;
        return b;
    }

    /// <summary>
    /// Same zeroing as ot, without a return value.
    /// </summary>
    internal unsafe static void ou(CMarkup.ElemPos* b)
    {
        *(int*)b = 0;
        *(int*)((uint)b + 4) = 0;
        *(int*)((uint)b + 8) = 0;
        *(int*)((uint)b + 12) = 0;
        *(int*)((uint)b + 16) = 0;
        *(int*)((uint)b + 20) = 0;
        *(int*)((uint)b + 24) = 0;
        *(int*)((uint)b + 28) = 0;
    }

    /// <summary>
    /// Rounds down through double Math.Floor and narrows back. Every float is exact as a double and
    /// its floor is again a float value, so nothing is lost. Example: -1.5f gives -2.0f, and 2.0f
    /// stays 2.0f.
    /// </summary>
    internal static System.Single floorf(System.Single _X)
    {
        return (Single)(System.Math.Floor((System.Double)(_X)));
    }

    /// <summary>
    /// Returns b without reading c.
    /// </summary>
    internal unsafe static IManagedEventDispatch* ow(IManagedEventDispatch* b, IManagedEventDispatch* c)
    {
        return b;
    }

    /// <summary>
    /// Destructor pattern: rk runs on b first, and then b is freed only if bit 0 of c is set.
    /// Example: c = 1 frees it, while c = 0 or c = 2 does not. b is returned either way, so after a
    /// freeing call the result must not be dereferenced.
    /// </summary>
    internal unsafe static void* ox(XImage* b, UInt32 c)
    {
        rk(b);
        if ((c & 1) != 0)
        {
            delete(b);
        }

        return b;
    }

    /// <summary>
    /// Same pattern as ox, but the cleanup step is um on the CTMArgs viewed as an XString, which
    /// acts on the string at its start before the optional free.
    /// </summary>
    internal unsafe static void* pa(GLMapView.CTMArgs* b, UInt32 c)
    {
        um((XString*)b);
        if ((c & 1) != 0)
        {
            delete(b);
        }

        return b;
    }

    /// <summary>
    /// Same pattern, with qu as the cleanup step on the map view before the optional free.
    /// </summary>
    internal unsafe static void* pb(XGLMapView* b, UInt32 c)
    {
        qu(b);
        if ((c & 1) != 0)
        {
            delete(b);
        }

        return b;
    }

    /// <summary>
    /// The cleanup half of pa without the free, for CTMArgs whose storage the caller keeps.
    /// </summary>
    internal unsafe static void pc(GLMapView.CTMArgs* b)
    {
        um((XString*)b);
    }

    /// <summary>
    /// Moves ElemPosArray's array of 32-byte elements through the archive c, and bit 0 of the int
    /// at offset 24 of c picks the direction. When the bit is clear, qg sends the count from offset
    /// 8 of b. When it is set, qf supplies a count that is passed to ph with -1. The count and
    /// array pointer are read only after that, and uk or uj then moves count times 32 bytes.
    /// </summary>
    internal unsafe static void pf(ElemPosArray* b, XArchive* c)
    {
        CMarkup.ElemPos* pRoot1;
        System.Int32 count1;
        if ((*(int*)((uint)c + 24) & 1) == 0)
        {
            // The count at offset 8 of b is sent as an unsigned value.
            qg(c, (uint)(*(int*)((uint)b + 8)));
        }
        else
        {
            UInt32 count;
            count = qf(c);
            // ph runs before the element pointer is taken, so whatever array ph leaves at offset 4
            // is the one uj fills below.
            ph(b, (int)count, -1);
        }

        // These two reads must stay after the branch above. Reading them earlier would use the
        // count and pointer from before ph on the path where bit 0 is set.
        count1 = *(int*)((uint)b + 8);
        pRoot1 = (CMarkup.ElemPos*)*(int*)((uint)b + 4);
        if ((*(int*)((uint)c + 24) & 1) == 0)
        {
            // The byte count is count1 * 32 in int arithmetic: 5 elements give 160 bytes, and
            // counts of 67,108,864 or more wrap before the cast to uint.
            uk(c, pRoot1, (uint)(count1 * 32));
        }
        else
        {
            uj(c, pRoot1, (uint)(count1 * 32));
        }
    }

    /// <summary>
    /// Does nothing with the elements or the count.
    /// </summary>
    internal unsafe static void pi(CMarkup.ElemPos* pElements, System.Int32 nCount)
    {
    }

    /// <summary>
    /// Performs the same transfer as the second half of pf, for an array the caller supplies. Bit 0
    /// of the flags at offset 24 of ar chooses uj or uk, and nCount * 32 bytes move, so 3 elements
    /// give 96 bytes. A count of 0 still makes the call with a size of 0. When the bit is set,
    /// pElements must have room for nCount elements.
    /// </summary>
    internal unsafe static void pj(XArchive* ar, CMarkup.ElemPos* pElements, System.Int32 nCount)
    {
        if ((*(int*)((uint)ar + 24) & 1) == 0)
        {
            uk(ar, pElements, (uint)(nCount * 32));
        }
        else
        {
            uj(ar, pElements, (uint)(nCount * 32));
        }
    }

    /////////////////////////////////////////////////////////////////////
    //
    //   GLC's map-view routines that the declarations above lack
    //

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void renderContentTiles(XGLMapView* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void resetMapSelection(XGLMapView* p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void capturePrintImage(XGLMapView* p0);

    /// <summary>
    /// Stops between tiles once the int at p2 (cancelMapCapture) is set.
    /// </summary>
    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 captureTritonMap(XGLMapView* p0, SByte* p1, Int32* p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 buildProfile(XTrip* p0, Int32 p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe Int32 centerCurrentRoute(XGLMapView* p0, XTrip* p1, double p2);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void showLayer(XGLMapView* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void exportTritonLevels(XGLMapView* p0, SByte* p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern Int32 downloadTritonFirmware();

    /// <summary>
    /// Set to 1 by GLC.cancelTritonMap; a map capture clears it when it starts and stops when it
    /// finds it set.
    /// </summary>
    [FixedAddressValueType()]
    internal static int cancelMapCapture;

    /////////////////////////////////////////////////////////////////////
    //
    //   Start-up state of the module
    //

    [FixedAddressValueType()]
    internal static uint __native_dllmain_reason = uint.MaxValue;
    [FixedAddressValueType()]
    internal static uint __native_vcclrit_reason = uint.MaxValue;
    [FixedAddressValueType()]
    internal static __enative_startup_state __native_startup_state;
    /// <summary>
    /// processInitialized: the module's per-process part is set up; domainInitialized: its
    /// per-domain part; initialized: markInitialized has run; cexitOwed: _cexit is owed.
    /// </summary>
    [FixedAddressValueType()]
    internal static bool processInitialized, domainInitialized, initialized, cexitOwed;
    /// <summary>
    /// Number of application domains that loaded the module.
    /// </summary>
    [FixedAddressValueType()]
    internal static int domainCount;
    /// <summary>
    /// The module's exit table: capacity, start and end, encoded as __onexitbegin_app_domain is.
    /// </summary>
    [FixedAddressValueType()]
    internal static UInt32 __exit_list_size_m;
    [FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitbegin_m;
    [FixedAddressValueType()]
    internal unsafe static delegate*<void>* __onexitend_m;

    /// <summary>
    /// The module was loaded through DllMain.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool loadedThroughDllMain()
    {
        return isInDllMain();
    }

    /// <summary>
    /// The module was loaded through the CLR's initialisation of mixed code.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool loadedThroughVcclrit()
    {
        return isInVcclrit();
    }

    /// <summary>
    /// Sets up the default application domain: native start-up is done, and _cexit is owed.
    /// </summary>
    internal static void setUpDefaultDomain()
    {
        __native_startup_state = __enative_startup_state.__initialized;
        processInitialized = true;
        cexitOwed = true;
    }

    /// <summary>
    /// The load steps that initializeModule guards: the default domain, then the unload events.
    /// </summary>
    internal unsafe static void runLoadSteps(CrtImplementationDetails.LanguageSupport* b)
    {
        initializeDefaultAppDomain(b);
        registerUnloadEvents(b);
        domainInitialized = true;
    }

    /// <summary>
    /// The last domain has gone: the process-wide exit callbacks run.
    /// </summary>
    internal static void onLastDomainUnloaded()
    {
        unsafe
        {
            uninitializeDefaultDomain(null);
        }
    }

    internal static void markInitialized()
    {
        initialized = true;
    }

    /// <summary>
    /// Registered by registerProgressReset: puts the progress states back when the domain exits.
    /// </summary>
    internal static void resetProgress()
    {
        mk();
        mi();
        mh();
        mj();
    }

    /// <summary>
    /// Stores a new GC handle to value in b's first four bytes.
    /// </summary>
    internal unsafe static void storeObjectHandle(CrtImplementationDetails.ObjectHandle* b, object value)
    {
        *(int*)b = ((IntPtr)GCHandle.Alloc(value)).ToInt32();
    }

    /// <summary>
    /// Gives the element array room for count 32-byte elements at +4 and sets its count at +8.
    /// </summary>
    internal unsafe static void ph(ElemPosArray* b, System.Int32 count, System.Int32 growBy)
    {
        *(int*)((uint)b + 4) = (int)Marshal.AllocHGlobal(count * 32).ToInt64();
        *(int*)((uint)b + 8) = count;
    }

    /// <summary>
    /// Runs the callbacks that _atexit_m_appdomain registered, last first.
    /// </summary>
    internal unsafe static void _app_exit_callback()
    {
        runExitTable(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    /// <summary>
    /// Runs the module's own exit table, last first.
    /// </summary>
    internal unsafe static void _exit_callback()
    {
        runExitTable(ref __onexitbegin_m, ref __onexitend_m);
    }

    /// <summary>
    /// Calls the entries of an encoded exit table from the last to the first, then empties it.
    /// </summary>
    internal unsafe static void runExitTable(ref delegate*<void>* begin, ref delegate*<void>* end)
    {
        if (begin != null)
        {
            delegate*<void>* first = (delegate*<void>*)_decode_pointer(begin);
            delegate*<void>* last = (delegate*<void>*)_decode_pointer(end);
            while (--last >= first)
            {
                (*last)();
            }
            end = begin;
        }
    }

    /// <summary>
    /// Adds a callback to the application domain's exit table, while it has room.
    /// </summary>
    internal unsafe static void _atexit_m_appdomain(delegate*<void> function)
    {
        if (__onexitbegin_app_domain != null || _initatexit_app_domain() != 0 && __onexitbegin_app_domain != null)
        {
            delegate*<void>* end = (delegate*<void>*)_decode_pointer(__onexitend_app_domain);
            if (end - (delegate*<void>*)_decode_pointer(__onexitbegin_app_domain) < __exit_list_size_app_domain)
            {
                *end = function;
                __onexitend_app_domain = (delegate*<void>*)_encode_pointer(end + 1);
            }
        }
    }
}
