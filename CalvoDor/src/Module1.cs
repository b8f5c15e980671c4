/*
 * Holds the start-up, unload and interop plumbing that ties managed code to a native library:
 * fixed-address static fields that native code can point at, extern declarations for native
 * routines and for Win32, CRT and Winsock calls, and small managed helpers. Loading follows one
 * path: constructLanguageSupport allocates a GCHandle in a support block, initializeModule stores a
 * failure message in it with setMessage, counts the domain in domainCount and runs runLoadSteps; on
 * failure it reports the last stored message through getMessage and unwinds through
 * cleanupAfterFailure. Unloading runs through domainUnload, which decrements domainCount and calls
 * onLastDomainUnloaded for the last domain. The remaining helpers read native objects at fixed byte
 * offsets and hold Forms and WebBrowsers through GCHandles stored as 32-bit ints.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security;
using System.Threading;
using System.Diagnostics;
#pragma warning disable 3021
#pragma warning disable 824

internal partial class Module1
{

    /// <summary>
    /// Once-only latch for domainUnload: domainUnload goes ahead only when it swaps this from 0 to
    /// 1, and rearmUnloadLatch sets it back to 0. FixedAddressValueType keeps this static at one
    /// address for its whole lifetime, so native code may hold a pointer to it; the same applies to
    /// every field below.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int unloadLatch;

    /// <summary>
    /// Progress state that py clears to 0; in this class the
    /// CrtImplementationDetails.Progress.State fields are only ever reset, never read.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State ds;

    /// <summary>
    /// Flag that pu clears to false.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static bool du;

    /// <summary>
    /// Progress state that pw clears to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State dx;

    /// <summary>
    /// domainUnload does nothing while this is 0, so it decides whether unload events are acted on;
    /// ignoreUnloadEvents clears it.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static int unloadEnabled;

    /// <summary>
    /// Progress state that pv clears to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State ec;

    /// <summary>
    /// Progress state that px clears to 0.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static CrtImplementationDetails.Progress.State ef;

    /// <summary>
    /// Capacity of the appdomain exit list in entries, not bytes; _initatexit_app_domain sets it to
    /// 32 for a 128-byte block.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static uint __exit_list_size_app_domain;

    /// <summary>
    /// Same CrtImplementationDetails.ObjectHandle layout that initObjectHandle and getObjectHandle
    /// read and write: a 32-bit GCHandle value in its first four bytes.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static CrtImplementationDetails.ObjectHandle ew;

    /// <summary>
    /// Start of the appdomain exit list. It holds a value made by _encode_pointer, so it is not a
    /// usable address until it has passed through _decode_pointer.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitbegin_app_domain;

    /// <summary>
    /// Next free slot of the same list. It starts equal to the begin pointer, which marks the list
    /// as empty.
    /// </summary>
    [System.Runtime.CompilerServices.FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitend_app_domain;


    /// <summary>
    /// Declared through MethodImpl flags alone, with no DllImport, like __security_init_cookie and
    /// yr below; PreserveSig hands back the native return value unchanged.
    /// </summary>
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe void* _getFiberPtrId();

    /// <summary>
    /// The attribute block repeated on each import: Cdecl means the caller pops the arguments;
    /// SetLastError makes the marshaller save the thread's last Win32 error right after the call,
    /// readable through Marshal.GetLastWin32Error; SuppressUnmanagedCodeSecurity skips the per-call
    /// stack walk for the unmanaged-code permission.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void _amsg_exit(int a0);

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static void __security_init_cookie();

    /// <summary>
    /// Win32 Sleep, StdCall like the other Windows API imports here. The argument is in
    /// milliseconds and blocks the calling thread, so a call on the UI thread freezes every open
    /// form for that long.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void Sleep(uint a0);

    /// <summary>
    /// initializeModule passes this the failure message read back with getMessage, together with
    /// the caught exception or a null Exception; the next overload takes the message alone.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void reportLoadFailure(string a0, Exception a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void reportLoadFailure(string a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void to();

    /// <summary>
    /// cleanupAfterFailure hands this the exception that stopped loading and the one thrown by
    /// cleanup, or null as the second argument on the untyped catch path.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void reportCleanupFailure(Exception a0, Exception a1);

    /// <summary>
    /// registerUnloadEvents passes domainUnload here, wrapped in an EventHandler.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void registerUnloadHandler(EventHandler a0);

    /// <summary>
    /// C runtime clean-up that runs exit-time handlers without ending the process.
    /// uninitializeDefaultDomain calls it only while cexitOwed is set and clears cexitOwed right
    /// after, so a second uninitializeDefaultDomain skips it.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void _cexit();

    /// <summary>
    /// C++ runtime terminate, which ends the process abnormally; nothing after the call runs.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void terminate();

    /// <summary>
    /// CRT pointer encoding, applied to the exit-list blocks in _initatexit_m and
    /// _initatexit_app_domain. The result must go back through _decode_pointer before it can be
    /// dereferenced.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* _encode_pointer(void* a0);

    /// <summary>
    /// Inverse of _encode_pointer, needed before any code walks the lists held in __onexitbegin_m
    /// and __onexitend_m or in __onexitbegin_app_domain and __onexitend_app_domain.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* _decode_pointer(void* a0);

    /// <summary>
    /// Encoded form of null, so an encoded slot can be compared with this rather than with zero.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* _encoded_null();

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int __FrameUnwindFilter(_EXCEPTION_POINTERS* a0);

    /// <summary>
    /// ThisCall: a0 is the object the native method acts on, passed in ECX on x86, and every
    /// ThisCall import below follows the same rule. ts has three overloads, chosen by the second
    /// argument: none, sbyte* or XString*.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* ts(XString* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int tt(XString* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int tu(XString* a0);

    /// <summary>
    /// rt uses this to turn its second string into an sbyte* before comparing it with tw.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe sbyte* tv(XString* a0);

    /// <summary>
    /// rs and rt compare this result with 0 and return opposite truth values for the same result.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int tw(XString* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe sbyte tx(XString* a0, int a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static int ty();

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XRuntimeClass* tz(XObject* a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* ua(uint a0);

    /// <summary>
    /// sn uses the returned value as the element count when bit 0 of the archive's flag word at
    /// offset 24 is set.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe uint ub(XArchive* a0);

    /// <summary>
    /// sn passes the element count stored at offset 8 of its object when that flag bit is clear.
    /// The count is cast from int to uint, so a negative count arrives as a large unsigned number.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void uc(XArchive* a0, uint a1);

    /// <summary>
    /// Win32 ShellExecuteA with ANSI strings: a0 is the owner window, a1 the verb, a2 the file, a3
    /// the parameters, a4 the directory and a5 the show command. The returned HINSTANCE is only a
    /// status: values above 32 mean success, and 32 or below are error codes.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe HINSTANCE__* ShellExecuteA(HWND__* a0, sbyte* a1, sbyte* a2, sbyte* a3, sbyte* a4, int a5);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void ud(XTrip* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void ue(XTrip* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void uf(XTrip* a0, XString* a1, int a2, XString* a3);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int ug(XHttpRequest* a0, XBuffer* a1, XEventListener* a2, int a3);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void uh(XHttpRequest* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XHttpRequest* ui(XHttpRequest* a0, XString* a1, XHttpMethod a2, XBufferRef* a3);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* uj(XString* a0, XString* a1);

    /// <summary>
    /// Cdecl imports such as this one take no implicit object, so a0 is an ordinary first argument
    /// here and not an instance pointer.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* convertCoordinate(XString* a0, XString* a1, XString* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* uk(XItem* a0, XString* a1, XString* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int ul(XTrip* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void um(XTopo* a0, XItem* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* un(XString* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* uo(XItem* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XItem* up(XTrip* a0, sbyte* a1);

    /// <summary>
    /// uq, exportSelectedRoutes through connectAutomatic take only the GpsManager object and return
    /// int; uw also takes an XBuffer*. A call to the wrong name still compiles, because their types
    /// match.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int uq(GpsManager* a0);

    /// <summary>
    /// The bool comes back as one byte (UnmanagedType.U1). Default bool marshalling reads a
    /// four-byte Win32 BOOL, which would pick up stray high bytes from a one-byte native bool. ut,
    /// uu and yd use the same rule.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe bool ur(CMarkup* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe bool ut(CMarkup* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe bool uu(CMarkup* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void uv(XBuffer* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void uw(GpsManager* a0, XBuffer* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int exportSelectedRoutes(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int exportAllRoutes(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int exportSelectedWaypoints(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int exportAllWaypoints(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int exportMap(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int importTracks(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int importRoutes(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int importWaypoints(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int connectManual(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int connectAutomatic(GpsManager* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe GpsManager* constructGpsManager(GpsManager* a0);

    /// <summary>
    /// Cdecl accessor with no arguments; its result has the type that the GpsManager ThisCall
    /// imports above take as their object argument.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe GpsManager* getGpsManager();

    /// <summary>
    /// vj is overloaded on its second parameter: sbyte* here and a single sbyte further down. A
    /// byte pointer selects this form and a value cast to sbyte selects the other.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vj(XString* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void TopoMessageBoxSetHwnd(HWND__* a0);

    /// <summary>
    /// CRT exit: runs exit-time handlers, then ends the process with the given code; nothing after
    /// the call runs.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void exit(int a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vl(XTopo* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void vm(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* vn(XTEServer* a0, XString* a1);

    /// <summary>
    /// The pointer parameters after the two doubles must point at caller-owned storage of the
    /// declared types. In unsafe C#, the address of a local can be passed directly, while the
    /// address of a field of a managed object needs a fixed statement.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* formatUtm(XString* a0, double a1, double a2, int* a3, sbyte* a4, double* a5, double* a6);

    /// <summary>
    /// Same parameter layout as formatLatitude below: two strings, one double, then three double*
    /// and one sbyte*, all with the same caller-owned storage rule as formatUtm.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* formatLongitude(XString* a0, XString* a1, double a2, double* a3, double* a4, double* a5, sbyte* a6);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* formatLatitude(XString* a0, XString* a1, double a2, double* a3, double* a4, double* a5, sbyte* a6);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* vo(XTopo* a0, XString* a1, XString* a2, XString* a3);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vp(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vq(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vr(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vs(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vt(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* vu(XItem* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* vv(XTopo* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* getOSSerialNumber(XString* a0);

    /// <summary>
    /// cancelTripShare, vx, loginBegin and xa each take an XTEServer* and one int and return int,
    /// so only the name tells them apart at a call site.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int cancelTripShare(XTEServer* a0, int a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vx(XTEServer* a0, int a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe sbyte* vy(double a0, double a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vz(XTEServer* a0, XString* a1, XString* a2, XString* a3, XString* a4, XString* a5, double a6, double a7);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int loginBegin(XTEServer* a0, int a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* wb(XURL* a0, XString* a1, XString* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* wc(XString* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int wd(XURL* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void we(XURL* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XURL* wf(XURL* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int loginContinue(XTEServer* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int wh(XTEServer* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wi(XTopo* a0, XString* a1, double a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void useSymbols(XTopo* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wk(sbyte* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wl(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wm(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wn(XTrip* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void setCurrentObject(XTrip* a0, XItem* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int wp(XItem* a0, int a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void pushRouteTool(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void pushTextTool(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void pushWaypointTool(XTrip* a0);

    /// <summary>
    /// readTRP, readKML and readTPO share the shape (sbyte*, XTrip*), and exportTRP below matches
    /// it; readGPX instead takes the XTrip* first, then an XString* and four ints.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int readTRP(sbyte* a0, XTrip* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int readKML(sbyte* a0, XTrip* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int readGPX(XTrip* a0, XString* a1, int a2, int a3, int a4, int a5);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int readTPO(sbyte* a0, XTrip* a1);

    /// <summary>
    /// wt and wu have identical signatures, so the types do not stop a caller from using one in
    /// place of the other.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wt(XTrip* a0, sbyte* a1, double a2, double a3, int a4, int a5);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wu(XTrip* a0, sbyte* a1, double a2, double a3, int a4, int a5);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int TopoMessageBox(sbyte* a0, sbyte* a1, uint a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int wv(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* ww(XString* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wx(XString* a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int exportTRP(sbyte* a0, XTrip* a1);

    /// <summary>
    /// wy, wz, xb and xc take only the server object and return nothing.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wy(XTEServer* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wz(XTEServer* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int xa(XTEServer* a0, int a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XPrintInfo* getXPrintInfo();

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xb(XTEServer* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xc(XTEServer* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void addSelectedTracks(XTopo* a0, XItem* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void deleteSelectedTracks(XTopo* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void deleteSelectedTrips(XTopo* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xg(XTrip* a0, XItem* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XItem* findObject(XTopo* a0, sbyte* a1);

    /// <summary>
    /// Second vj overload, taking one sbyte as a character rather than a pointer to one.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int vj(XString* a0, sbyte a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xi(XTrip* a0, XString* a1);

    /// <summary>
    /// Second of three wi overloads on (XTopo*, XString*, X), where X is double, XString* or int.
    /// C# picks by the third argument: wi(t, s, 5) binds to the int form, wi(t, s, 5.0) to the
    /// double form, and a float converts to double.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wi(XTopo* a0, XString* a1, XString* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xj(XTrip* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void removeTripContents(XTrip* a0, int a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XItem* xl(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* xm(XItem* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XItem* xn(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void flattenDestinations(XTrip* a0);

    /// <summary>
    /// Reads a value out of a block that GetFileVersionInfoA has filled. a2 receives a pointer into
    /// that block rather than a copy, so the block must stay allocated while the value is in use;
    /// a3 receives its length.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int VerQueryValueA(void* a0, sbyte* a1, void** a2, uint* a3);

    /// <summary>
    /// Fills a3 with the version resource. a2 is the buffer size, normally the value from
    /// GetFileVersionInfoSizeA, and the buffer (for example from malloc) must be at least that
    /// large.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int GetFileVersionInfoA(sbyte* a0, uint a1, uint a2, void* a3);

    /// <summary>
    /// CRT malloc returns null when the request cannot be met. Its memory goes back through free,
    /// not through delete or Marshal.FreeHGlobal.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* malloc(uint a0);

    /// <summary>
    /// Returns 0 when the file has no version resource or cannot be read, in which case
    /// GetFileVersionInfoA has nothing to read; a1 receives a value the API ignores.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe uint GetFileVersionInfoSizeA(sbyte* a0, uint* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int xp(Update* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xq(Update* a0, XString* a1, XString* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xr(Update* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe Update* xs(Update* a0, XString* a1, XString* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* xt(XString* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* xu(XString* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int xv(XString* a0, sbyte a1);

    /// <summary>
    /// Writes the module path into a1, at most a2 characters, and returns the number copied; a
    /// result equal to a2 means the path was cut short. A null a0 names the executable of the
    /// current process.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe uint GetModuleFileNameA(HINSTANCE__* a0, sbyte* a1, uint a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void xw(TracerClient* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe TracerClient* xx(TracerClient* a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* xy(void* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int xz(XTopo* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void wi(XTopo* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XTopo* ya(XTopo* a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XTopo* getXTopo();

    /// <summary>
    /// C library floor on a double; Math.Floor gives the same result in managed code.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static double floor(double a0);

    /// <summary>
    /// C library fabs; Math.Abs on a double gives the same result.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static double fabs(double a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* yb(CMarkup* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void yc(CMarkup* a0, CMarkup* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    [return: MarshalAs(UnmanagedType.U1)]
    public extern static unsafe bool yd(CMarkup* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void ye(XBuffer* a0);

    /// <summary>
    /// yf overloads: int second argument here and sbyte* further down. A literal 0 always selects
    /// this one, because C# never converts an integer literal to a pointer.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XBuffer* yf(XBuffer* a0, int a1);

    /// <summary>
    /// A bare null second argument would be ambiguous between this sbyte* overload and the XString*
    /// one below, so such a call needs a cast; yk and zi have the same pair.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* ts(XString* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void yg(void* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe uint yh(XArchive* a0, void* a1, uint a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void yi(XArchive* a0, void* a1, uint a2);

    /// <summary>
    /// CRT free; pairs only with malloc.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void free(void* a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* @new(uint a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void delete(void* a0);

    /// <summary>
    /// rk calls this with the current count as the index, so the new element goes at the end.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void yj(XStringArray* a0, int a1, sbyte* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* yk(XString* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* yk(XString* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void yl(XString* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* ts(XString* a0, XString* a1);

    /// <summary>
    /// rj calls this with 0 and -1.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void ym(XStringArray* a0, int a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int ptrArrayGetSize(XPtrArray* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void* ptrArrayGetAt(XPtrArray* a0, int a1);

    /// <summary>
    /// addRequestHandler adds a handler pointer through this, treating the server object itself as
    /// the array.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int ptrArrayAdd(XPtrArray* a0, void* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int yq(XString* a0, sbyte* a1);

    /// <summary>
    /// Single-argument rv, which tb calls on each of the three XTime values in an XFileStatus; the
    /// two-argument rv defined below is a separate overload that copies one XTime into another.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XTime* rv(XTime* a0);

    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged | MethodImplOptions.PreserveSig)]
    public extern static unsafe void* yr(XBuffer* a0, uint a1);

    /// <summary>
    /// Winsock inet_ntoa returns dotted text in a per-thread buffer that the next call overwrites,
    /// so the text must be copied before the next call.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe sbyte* inet_ntoa(in_addr a0);

    /// <summary>
    /// Blocks until a connection arrives on listening socket a0. a1 and a2 receive the peer address
    /// and its length, a2 must hold the size of a1 on entry, and failure returns INVALID_SOCKET,
    /// with all bits set.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe uint accept(uint a0, sockaddr* a1, int* a2);

    /// <summary>
    /// a1 is the backlog of pending connections. Returns 0 on success and SOCKET_ERROR (-1) on
    /// failure, with the cause available from WSAGetLastError.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static int listen(uint a0, int a1);

    /// <summary>
    /// sx and http_server_shutdown both pass serverSocket here. Closing a socket makes an accept
    /// blocked on it in another thread return with an error.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static int closesocket(uint a0);

    /// <summary>
    /// a1 points to a socket address of length a2, which is 16 bytes for an IPv4 sockaddr_in;
    /// returns 0 on success.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int bind(uint a0, sockaddr* a1, int a2);

    /// <summary>
    /// a1 is the level and a2 the option; a3 and a4 give the option bytes and their count.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int setsockopt(uint a0, int a1, int a2, sbyte* a3, int a4);

    /// <summary>
    /// Converts a 32-bit value from host order to network (big-endian) byte order; on little-endian
    /// x86 the four bytes are reversed.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static uint htonl(uint a0);

    /// <summary>
    /// Parses leading decimal digits, so atoi of "8080abc" gives 8080. It returns 0 when there are
    /// no digits, so a 0 result cannot be told apart from a failed parse.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int atoi(sbyte* a0);

    /// <summary>
    /// 16-bit host-to-network swap: on x86, htons(80) yields 0x5000, which is 20480 when read back
    /// as a host number.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static ushort htons(ushort a0);

    /// <summary>
    /// Returns a socket handle as uint, or INVALID_SOCKET (all bits set) on failure. WSAStartup
    /// must have succeeded first.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static uint socket(int a0, int a1, int a2);

    /// <summary>
    /// Returns a hostent in per-thread storage owned by Winsock, or null on failure; the next call
    /// on the same thread reuses that storage.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe hostent* gethostbyname(sbyte* a0);

    /// <summary>
    /// Writes the local host name into a0, at most a1 bytes, and returns 0 on success.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int gethostname(sbyte* a0, int a1);

    /// <summary>
    /// Error code of the last failed Winsock call on this thread; read it straight after the
    /// failing call, before any other Winsock call.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static int WSAGetLastError();

    /// <summary>
    /// May send fewer than a2 bytes. It returns the number actually sent, or SOCKET_ERROR (-1), so
    /// a full send needs a loop over the remainder.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int send(uint a0, sbyte* a1, int a2, int a3);

    /// <summary>
    /// C strtok writes terminators into a0 and keeps its place in hidden state: the first call
    /// passes the string and later calls pass null to continue. Interleaving two tokenizations on
    /// one thread mixes their positions.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe sbyte* strtok(sbyte* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void ys(XTopo* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* getVersion(XString* a0);

    /// <summary>
    /// Returns the bytes received, 0 when the peer closed the connection gracefully, or
    /// SOCKET_ERROR (-1). The data is not null-terminated, so a0 needs one spare byte if it is to
    /// be used as a string.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int recv(uint a0, sbyte* a1, int a2, int a3);

    /// <summary>
    /// yt and zb below share the signature (XBuffer*, int, int) returning int, as yw and yx share
    /// (XTrip*, XString*).
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int yt(XBuffer* a0, int a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int yu(XBuffer* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int yv(sbyte* a0, XFileStatus* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* yw(XTrip* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* yx(XTrip* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int yz(XTrip* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int za(XTrip* a0, XString* a1, XBuffer* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int zb(XBuffer* a0, int a1, int a2);

    /// <summary>
    /// zc is overloaded by arity: three arguments returning int here, and four, including an
    /// XOSRecord**, returning XBuffer* further down.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int zc(XObjectStore* a0, XString* a1, XBuffer* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XBuffer* yf(XBuffer* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int jasper(XBuffer* a0, XBuffer* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XBuffer* zc(XObjectStore* a0, XString* a1, XEventListener* a2, XOSRecord** a3);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int zd(XString* a0, sbyte* a1, sbyte* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* ze(XURL* a0, XString* a1, int a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int zf(XURL* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int zg(XTrip* a0, XURL* a1, XBuffer* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zh(XURL* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zi(XString* a0, XString* a1, XString* a2);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zj(XURL* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zk(XURL* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zl(XURL* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void zm(XBuffer* a0, int a1);

    /// <summary>
    /// strstr at the end of this class forwards both of its pointers to this.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe sbyte* zx(sbyte* a0, sbyte* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zn(XTopo* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void zo(XObjectStore* a0);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void zp(XObjectStore* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XObjectStore* zq(XObjectStore* a0, XString* a1, int a2, int a3, int a4);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zr(XTopo* a0, XString* a1);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XString* zi(XString* a0, XString* a1, sbyte* a2);

    [DllImport("native", CallingConvention = CallingConvention.Cdecl
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static void zs();

    /// <summary>
    /// Must succeed before any other Winsock import is used. a0 is the requested version with the
    /// major number in the low byte and the minor in the high byte, so 0x0202 asks for 2.2; returns
    /// 0 on success.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.StdCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int WSAStartup(ushort a0, WSAData* a1);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe void zt(XPtrArray* a0);

    [DllImport("native", CallingConvention = CallingConvention.ThisCall
        , CharSet = CharSet.None, ExactSpelling = false
        , PreserveSig = true, SetLastError = true, BestFitMapping = true
        , ThrowOnUnmappableChar = false)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe XPtrArray* zu(XPtrArray* a0, int a1);

    /// <summary>
    /// True once __native_dllmain_reason holds anything other than the all-ones value that marks it
    /// as unset. The U1 return attribute gives native callers a one-byte bool, as on the other bool
    /// helpers here.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInDllMain()
    {
        return __native_dllmain_reason != 0xFFFFFFFF;
    }
    /// <summary>
    /// Exact test for a recorded value of 1. isInProcessDetach tests 0, and isSafeForManagedCode
    /// treats every value other than these two as a case of its own.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInProcessAttach()
    {
        return __native_dllmain_reason == 1u;
    }
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInProcessDetach()
    {
        return __native_dllmain_reason == 0u;
    }
    /// <summary>
    /// The same unset test as isInDllMain, applied to __native_vcclrit_reason.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isInVcclrit()
    {
        return __native_vcclrit_reason != 0xFFFFFFFF;
    }
    /// <summary>
    /// True when the dllmain reason is unset, when the vcclrit reason is set, or when the dllmain
    /// reason is neither 1 nor 0. Trace: reason 1 with vcclrit unset gives false; reason 1 with
    /// vcclrit set gives true; reason 2 gives true from the last clause.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool isSafeForManagedCode()
    {
        return __native_dllmain_reason == 0xFFFFFFFF || __native_vcclrit_reason != 0xFFFFFFFF || (__native_dllmain_reason != 1u && __native_dllmain_reason != 0u);
    }
    /// <summary>
    /// Ignores cookie and always returns 0.
    /// </summary>
    internal static unsafe int doNothing(void* cookie)
    {
        GC.KeepAlive(int.MaxValue);
        return 0;
    }
    /// <summary>
    /// True in two cases: loadedThroughDllMain() holds while processInitialized is false, or
    /// loadedThroughVcclrit() holds while domainInitialized is false and native start-up is still
    /// __uninitialized. uninitializeDefaultDomain clears processInitialized and domainInitialized
    /// and can reset the start-up state, after which either case can become true again.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool needsInitialization()
    {
        if ((loadedThroughDllMain() && !processInitialized) || (loadedThroughVcclrit() && !domainInitialized && __native_startup_state == __enative_startup_state.__uninitialized))
            return true; else
            return false;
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
    /// This method and the six below each put one fixed-address field back to its zero value.
    /// Clearing unloadEnabled this way makes domainUnload ignore unload events, and clearing
    /// unloadLatch re-arms domainUnload's once-only latch.
    /// </summary>
    internal static void ignoreUnloadEvents()
    {
        unloadEnabled = 0;
    }
    internal static void rearmUnloadLatch()
    {
        unloadLatch = 0;
    }
    internal static void pu()
    {
        du = false;
    }
    internal static void pv()
    {
        ec = 0;
    }
    internal static void pw()
    {
        dx = 0;
    }
    internal static void px()
    {
        ef = 0;
    }
    internal static void py()
    {
        ds = 0;
    }
    /// <summary>
    /// Stores this stage's failure text in the support handle before calling setUpDefaultDomain, so
    /// if setUpDefaultDomain throws, the text that initializeModule reads back with getMessage
    /// names this stage rather than the generic load message.
    /// </summary>
    internal static unsafe void initializeDefaultAppDomain(CrtImplementationDetails.LanguageSupport* support)
    {
        setMessage((StringHandle*)support, (string)("The C++ module failed to load while attempting to initialize the default appdomain.\n"));
        setUpDefaultDomain();
    }
    /// <summary>
    /// Same pattern: the message is set first, then domainUnload is handed to registerUnloadHandler
    /// as an EventHandler, so a throw from registerUnloadHandler is reported with this registration
    /// message.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void registerUnloadEvents(CrtImplementationDetails.LanguageSupport* support)
    {
        setMessage((StringHandle*)support, (string)("The C++ module failed to load during registration for the unload events.\n"));
        registerUnloadHandler(new EventHandler(domainUnload));
    }
    /// <summary>
    /// Runs _app_exit_callback; cleanupAfterFailure uses this as its cleanup step.
    /// </summary>
    internal static void callAppExitCallback()
    {
        _app_exit_callback();
    }
    /// <summary>
    /// Same shape as doNothing, and the cookie is likewise ignored. It runs _exit_callback and
    /// clears processInitialized; only if cexitOwed is set does it run _cexit, return start-up to
    /// __uninitialized and clear cexitOwed, so a repeat call skips that block. domainInitialized is
    /// cleared last, and the result is always 0.
    /// </summary>
    internal static unsafe int uninitializeDefaultDomain(void* cookie)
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
    /// Unload handler passed to registerUnloadHandler by registerUnloadEvents. The reliability
    /// attributes let the runtime prepare this method before it is needed, as code that runs during
    /// unload requires.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [PrePrepareMethod]
    internal static void domainUnload(object source, EventArgs arguments)
    {
        // unloadEnabled must be nonzero, and only the first caller to swap unloadLatch from 0 to 1
        // gets in; later notifications for the same domain see 1 and do nothing.
        if (unloadEnabled != 0 && Interlocked.Exchange(ref unloadLatch, 1) == 0)
        {
            // domainCount counts the domains that finished loading, and only the decrement that
            // reaches 0 runs onLastDomainUnloaded. With domainCount at 2, the first unload leaves 1
            // and skips onLastDomainUnloaded; the second leaves 0 and calls onLastDomainUnloaded
            // after _app_exit_callback.
            bool lastAppDomain = Interlocked.Decrement(ref domainCount) == 0;
            _app_exit_callback();
            if (lastAppDomain)
                onLastDomainUnloaded();
        }
    }
    /// <summary>
    /// Undo path for initializeModule once domainCount has been raised. It mirrors domainUnload by
    /// decrementing domainCount, running callAppExitCallback and calling onLastDomainUnloaded for
    /// the last domain. If that cleanup throws, reportCleanupFailure receives both the original and
    /// the cleanup exception.
    /// </summary>
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    [DebuggerStepThrough]
    internal static unsafe void cleanupAfterFailure(CrtImplementationDetails.LanguageSupport* support, Exception innerException)
    {
        try
        {
            bool lastAppDomain = Interlocked.Decrement(ref domainCount) == 0;
            callAppExitCallback();
            if (lastAppDomain)
                onLastDomainUnloaded();
        }
        catch (Exception cleanupException)
        {
            reportCleanupFailure(innerException, cleanupException);
        }
        catch
        {
            reportCleanupFailure(innerException, null);
        }
    }
    /// <summary>
    /// Main load sequence: write the generic failure text into the support handle, raise
    /// domainCount, then run runLoadSteps. Any exception is reported through reportLoadFailure with
    /// whatever text is stored at that moment, which later stages such as
    /// initializeDefaultAppDomain or registerUnloadEvents may have replaced.
    /// </summary>
    [DebuggerStepThrough]
    [ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
    internal static unsafe void initializeModule(CrtImplementationDetails.LanguageSupport* support)
    {
        bool executed = false;
        // Marks the try block as a constrained region, so the runtime prepares its handlers before
        // entering it.
        RuntimeHelpers.PrepareConstrainedRegions();
        try
        {
            setMessage((StringHandle*)support, (string)("The C++ module failed to load.\n"));
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
            }
            finally
            {
                // The increment and the executed flag sit in the finally of an empty try inside a
                // constrained region, where a thread abort cannot separate them. executed is
                // therefore true exactly when domainCount was raised, and cleanupAfterFailure only
                // undoes an increment that happened.
                Interlocked.Increment(ref domainCount);
                executed = true;
            }
            runLoadSteps(support);
        }
        catch (Exception underlyingException)
        {
            // Unwind the count only if it was raised; otherwise domainCount would drop below the
            // number of loaded domains and onLastDomainUnloaded could run too early.
            if (executed)
                cleanupAfterFailure(support, underlyingException);
            // getMessage returns whichever message was stored last before the failure.
            reportLoadFailure(getMessage((StringHandle*)support), underlyingException);
        }
        catch
        {
            if (executed)
                cleanupAfterFailure(support, null);
            reportLoadFailure(getMessage((StringHandle*)support), (Exception)null);
        }
    }
    /// <summary>
    /// Allocates the support block's GCHandle through allocMessageHandle and returns the same
    /// pointer. setMessage and getMessage work on the block only after this call and until
    /// destroyLanguageSupport frees the handle.
    /// </summary>
    internal static unsafe CrtImplementationDetails.LanguageSupport* constructLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
    {
        allocMessageHandle((StringHandle*)support);
        return support;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot, so any later setMessage or getMessage on the block
    /// throws.
    /// </summary>
    internal static unsafe void destroyLanguageSupport(CrtImplementationDetails.LanguageSupport* support)
    {
        freeMessageHandle((StringHandle*)support);
    }
    [DebuggerStepThrough]
    internal static unsafe StringHandle* allocMessageHandle(StringHandle* storage)
    {
        // GCHandle.Alloc(null) gives a Normal handle with no target; setMessage sets the target
        // later. Its value is kept as a 32-bit int in the first four bytes of storage.
        IntPtr handle = (IntPtr)GCHandle.Alloc(null);
        *(int*)storage = handle.ToInt32();
        return storage;
    }
    /// <summary>
    /// Rebuilds the GCHandle from the stored int, frees it and writes 0 back. A second
    /// freeMessageHandle on the same storage finds 0, and converting a zero IntPtr to a GCHandle
    /// throws InvalidOperationException.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void freeMessageHandle(StringHandle* handleStorage)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)handleStorage);
        handle.Free();
        *(int*)handleStorage = 0;
    }
    /// <summary>
    /// Replaces the target of the stored handle with value, so only the last string stored
    /// survives; earlier text is dropped. Returns data so calls can be chained.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe StringHandle* setMessage(StringHandle* data, string value)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)data);
        handle.Target = value;
        return data;
    }
    /// <summary>
    /// Returns the handle's target as a string; the result is null if nothing has been stored since
    /// allocMessageHandle.
    /// </summary>
    internal static unsafe string getMessage(StringHandle* data)
    {
        GCHandle handle = (GCHandle)new IntPtr(*(int*)data);
        return (string)handle.Target;
    }
    /// <summary>
    /// Registers resetProgress with _atexit_m_appdomain through a managed function pointer.
    /// </summary>
    internal static unsafe void registerProgressReset()
    {
        _atexit_m_appdomain((delegate*<void>)&resetProgress);
    }
    /// <summary>
    /// Calls markInitialized only when isInitialized reports false, then asks isInitialized again,
    /// so the result reflects the state after at most one attempt at set-up.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    [DebuggerStepThrough]
    internal static bool ensureInitialized()
    {
        if(!isInitialized())
            markInitialized();
        return isInitialized();
    }
    /// <summary>
    /// When ensureInitialized succeeds, allocates a 128-byte unmanaged block and stores its encoded
    /// address in both __onexitbegin_m and __onexitend_m, so begin equals end and the list is
    /// empty. It then sets the capacity __exit_list_size_m to 32, which is 128 bytes divided by
    /// 4-byte pointers in the 32-bit layout used here, and returns 1; otherwise it returns 0.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_m()
    {
        bool cond = true;
        int result = 0;
        if(ensureInitialized() == cond)
        {
            // AllocHGlobal throws OutOfMemoryException rather than returning zero, which is why no
            // zero check follows; this method does not free the block.
            IntPtr tmp = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_m = (delegate*<void>*)_encode_pointer(tmp.ToPointer());
            __onexitend_m = __onexitbegin_m;
            __exit_list_size_m = 32;
            result = 1;
        }
        return result;
    }
    /// <summary>
    /// Same set-up for the appdomain list, but it returns 1 even when ensureInitialized fails, and
    /// in that case leaves the list fields untouched.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe int _initatexit_app_domain()
    {
        bool cond = true;
        if(ensureInitialized() == cond)
        {
            IntPtr tmp = System.Runtime.InteropServices.Marshal.AllocHGlobal(128);
            __onexitbegin_app_domain = (delegate*<void>*)_encode_pointer(tmp.ToPointer());
            __onexitend_app_domain = __onexitbegin_app_domain;
            __exit_list_size_app_domain = 32;
        }
        return 1;
    }
    /// <summary>
    /// Zeroes the handle slot of nativeThis before passing it and value to storeObjectHandle, so
    /// storeObjectHandle starts from an empty slot and not from whatever the native memory held.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void initObjectHandle(CrtImplementationDetails.ObjectHandle* nativeThis, object value)
    {
        *(int*)nativeThis = 0;
        storeObjectHandle(nativeThis, value);
    }
    /// <summary>
    /// Reads the 32-bit handle value in data. A nonzero value returns the GCHandle itself, boxed as
    /// a ValueType, not the handle's target; a zero slot returns null.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe ValueType getObjectHandle(CrtImplementationDetails.ObjectHandle* data)
    {
        uint handleAsInt = (uint)(*(int*)data);
        if (handleAsInt != 0)
        {
            IntPtr handle = new IntPtr(handleAsInt);
            return (ValueType)GCHandle.FromIntPtr(handle);
        }
        return null;
    }
    /// <summary>
    /// Handle of the module that defines CrtImplementationDetails.ThisModule; resolveMethodToken
    /// resolves method tokens against it.
    /// </summary>
    [DebuggerStepThrough]
    internal static ModuleHandle getThisModuleHandle()
    {
        return typeof(CrtImplementationDetails.ThisModule).Module.ModuleHandle;
    }
    /// <summary>
    /// Treats the pointer value as a metadata token, resolves it to a method of this module and
    /// returns that method's native entry point. A value that is not a method token of this module
    /// makes ResolveMethodHandle throw.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe delegate*<void*> resolveMethodToken(delegate*<void*> methodToken)
    {
        IntPtr functionAddr;
        RuntimeMethodHandle methodHandle = getThisModuleHandle().ResolveMethodHandle((int)methodToken);
        functionAddr = methodHandle.GetFunctionPointer();
        return (delegate*<void*>)functionAddr.ToPointer();
    }
    /// <summary>
    /// Forwards to ym with the arguments 0 and -1.
    /// </summary>
    internal static unsafe void rj(XStringArray* pStringArray)
    {
        ym(pStringArray, 0, -1);
    }
    /// <summary>
    /// Uses the int at offset 8 of the array as the index passed to yj and returns it; with 3
    /// stored there, the element goes in at index 3 and 3 is returned.
    /// </summary>
    internal static unsafe int rk(XStringArray* pStringArray, sbyte* newElement)
    {
        int index = *(int*)((byte*)pStringArray + 8);
        yj(pStringArray, index, newElement);
        return index;
    }
    /// <summary>
    /// Returns the int at byte offset 12 of the list.
    /// </summary>
    internal static unsafe int rl(XPtrList* _this_arg)
    {
        return *(int*)((byte*)_this_arg + 12);
    }
    /// <summary>
    /// Returns the pointer at offset 4, which serves as the starting position for rn.
    /// </summary>
    internal static unsafe __POSITION* rm(XPtrList* _this_arg)
    {
        return (__POSITION*)*(int*)((byte*)_this_arg + 4);
    }
    /// <summary>
    /// One iteration step: takes the node the position refers to, moves the position to the node's
    /// first field (its link to the next node), and returns the address 8 bytes into the node,
    /// where the stored pointer sits. Typical loop: pos = rm(list); while pos is not null, p =
    /// rn(list, &amp;pos).
    /// </summary>
    internal static unsafe void** rn(XPtrList* _this_arg, __POSITION** rPosition)
    {
        XPtrList.XNode* state = (XPtrList.XNode*)*(int*)rPosition;
        *(int*)rPosition = *(int*)state;
        return (void**)((byte*)state + 8);
    }
    /// <summary>
    /// Returns its argument unchanged.
    /// </summary>
    internal static unsafe XObject* ro(XObject* _this_arg)
    {
        return _this_arg;
    }
    /// <summary>
    /// Empty body; calls have no effect, as with rq below.
    /// </summary>
    internal static unsafe void rp(XObject* _this_arg)
    {
    }
    internal static unsafe void rq(XObject* _this_arg, XArchive* ar)
    {
    }
    internal static unsafe void rr(void* pointer)
    {
        delete(pointer);
    }
    /// <summary>
    /// True exactly when tw returns 0.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rs(XString* s1, sbyte* s2)
    {
        return tw(s1, s2) == 0;
    }
    /// <summary>
    /// Converts s2 with tv and is true when tw returns nonzero, the opposite test to rs.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static unsafe bool rt(XString* s1, XString* s2)
    {
        return tw(s1, tv(s2)) != 0;
    }
    /// <summary>
    /// Assignment helper: copies the 8-byte value and returns the destination so assignments can
    /// chain; rv below does the same for XTime.
    /// </summary>
    [SpecialName()]
    internal static unsafe XTimeSpan* ru(XTimeSpan* _this_arg, XTimeSpan* timeSpanSrc)
    {
        *(long*)_this_arg = *(long*)timeSpanSrc;
        return _this_arg;
    }
    [SpecialName()]
    internal static unsafe XTime* rv(XTime* _this_arg, XTime* timeSrc)
    {
        *(long*)_this_arg = *(long*)timeSrc;
        return _this_arg;
    }
    /// <summary>
    /// Returns 1 when bit 0 of the int at offset 24 is clear and 0 when it is set; a flag word of 2
    /// gives 1 and 3 gives 0. sn and sr branch on the same bit.
    /// </summary>
    internal static unsafe int rw(XArchive* _this_arg)
    {
        return ~(*(int*)((byte*)_this_arg + 24)) & 1;
    }
    /// <summary>
    /// Returns the destination without copying anything from dcSrc.
    /// </summary>
    [SpecialName()]
    internal static unsafe XDumpContext* ry(XDumpContext* _this_arg, XDumpContext* dcSrc)
    {
        return _this_arg;
    }
    /// <summary>
    /// Placement form: ignores size and returns _Where, so construction happens in memory the
    /// caller already owns.
    /// </summary>
    internal static unsafe void* @new(uint size, void* _Where)
    {
        return _Where;
    }
    /// <summary>
    /// Placement counterpart of delete; does nothing.
    /// </summary>
    internal static unsafe void delete(void* _this_arg, void* p)
    {
    }
    /// <summary>
    /// Returns the pointer stored at offset 8.
    /// </summary>
    internal static unsafe void* rz(XBufferRef* _this_arg)
    {
        return (void*)*(int*)((byte*)_this_arg + 8);
    }
    /// <summary>
    /// Keeps the current position at offset 36, clears the child position at 40, and sets the flag
    /// at 48 to 1 when the position is nonzero and to 0 otherwise. sh writes the same fields and
    /// the parent as well.
    /// </summary>
    internal static unsafe void sc(CMarkup* _this_arg)
    {
        int iPos = *(int*)((byte*)_this_arg + 36);
        *(int*)((byte*)_this_arg + 40) = 0;
        int value = iPos != 0 ? 1 : 0;
        *(int*)((byte*)_this_arg + 48) = value;
    }
    /// <summary>
    /// Zeroes the eight ints of an ElemPos and returns it. The 32 bytes match the per-element size
    /// that sn and sr transfer; sg below does the same without returning.
    /// </summary>
    internal static unsafe CMarkup.ElemPos* sf(CMarkup.ElemPos* _this_arg)
    {
        *(int*)_this_arg = 0;
        *(int*)((byte*)_this_arg + 4) = 0;
        *(int*)((byte*)_this_arg + 8) = 0;
        *(int*)((byte*)_this_arg + 12) = 0;
        *(int*)((byte*)_this_arg + 16) = 0;
        *(int*)((byte*)_this_arg + 20) = 0;
        *(int*)((byte*)_this_arg + 24) = 0;
        *(int*)((byte*)_this_arg + 28) = 0;
        return _this_arg;
    }
    internal static unsafe void sg(CMarkup.ElemPos* _this_arg)
    {
        *(int*)_this_arg = 0;
        *(int*)((byte*)_this_arg + 4) = 0;
        *(int*)((byte*)_this_arg + 8) = 0;
        *(int*)((byte*)_this_arg + 12) = 0;
        *(int*)((byte*)_this_arg + 16) = 0;
        *(int*)((byte*)_this_arg + 20) = 0;
        *(int*)((byte*)_this_arg + 24) = 0;
        *(int*)((byte*)_this_arg + 28) = 0;
    }
    /// <summary>
    /// Stores parent, current and child positions at offsets 32, 36 and 40 and derives the flag at
    /// 48 from iPos: iPos 7 gives 1 and iPos 0 gives 0.
    /// </summary>
    internal static unsafe void sh(CMarkup* _this_arg, int iPosParent, int iPos, int iPosChild)
    {
        *(int*)((byte*)_this_arg + 32) = iPosParent;
        *(int*)((byte*)_this_arg + 36) = iPos;
        *(int*)((byte*)_this_arg + 40) = iPosChild;
        int value = iPos != 0 ? 1 : 0;
        *(int*)((byte*)_this_arg + 48) = value;
    }
    /// <summary>
    /// Returns the destination; other is ignored.
    /// </summary>
    internal static unsafe IManagedEventDispatch* sj(IManagedEventDispatch* _this_arg, IManagedEventDispatch* other)
    {
        return _this_arg;
    }
    /// <summary>
    /// Writes or reads back the element table, depending on bit 0 of the archive flags at offset
    /// 24. With the bit clear, uc receives the count from offset 8 and yi gets count × 32 bytes
    /// from the table at offset 4. With it set, ub's result goes to sp with -1 and yh fills the
    /// table; 5 elements move 160 bytes.
    /// </summary>
    internal static unsafe void sn(ElemPosArray* _this_arg, XArchive* ar)
    {
        if ((0 == (*(int*)((byte*)ar + 24) & 1)))
        {
            // The count goes out before the elements, so the other branch has it, and sp runs,
            // before the block is read.
            uc(ar, (uint)(*(int*)((byte*)_this_arg + 8)));
        }
        else
        {
            uint nCount = ub(ar);
            sp(_this_arg, (int)(nCount), -1);
        }
        // Read only now, after sp, so the transfer uses whatever count and table pointer sp left
        // in place.
        int nCount1 = *(int*)((byte*)_this_arg + 8);
        CMarkup.ElemPos* pElements = (CMarkup.ElemPos*)*(int*)((byte*)_this_arg + 4);
        if ((0 == (*(int*)((byte*)ar + 24) & 1)))
        {
            yi(ar, (void*)(pElements), (uint)(nCount1 * 32));
        }
        else
        {
            yh(ar, (void*)(pElements), (uint)(nCount1 * 32));
        }
    }
    internal static unsafe void sq(CMarkup.ElemPos* pElements, int nCount)
    {
    }
    /// <summary>
    /// The same block transfer as the second half of sn, for a table and count the caller supplies.
    /// nCount × 32 is computed as int, so counts above 67,108,863 overflow before the uint cast.
    /// </summary>
    internal static unsafe void sr(XArchive* ar, CMarkup.ElemPos* pElements, int nCount)
    {
        if ((0 == (*(int*)((byte*)ar + 24) & 1)))
        {
            yi(ar, (void*)(pElements), (uint)(nCount * 32));
        }
        else
        {
            yh(ar, (void*)(pElements), (uint)(nCount * 32));
        }
    }
    /// <summary>
    /// Returns the int at offset 4.
    /// </summary>
    internal static unsafe int st(XBufferRef* _this_arg)
    {
        return *(int*)((byte*)_this_arg + 4);
    }
    /// <summary>
    /// Tears down the internal server. If gXIS is set, it runs stopServer on it, deletes it and
    /// clears gXIS, so a repeat call skips that part. The socket in serverSocket is closed on every
    /// call, whether or not gXIS was set.
    /// </summary>
    internal static unsafe void sx()
    {
        if (null != gXIS)
        {
            XInternalServer* pServer = gXIS;
            // stopServer runs on the object while its memory is still allocated; delete follows.
            stopServer(gXIS);
            delete((void*)(pServer));
            gXIS = null;
        }
        closesocket(serverSocket);
    }
    /// <summary>
    /// Deleting-destructor shape: always runs stopServer, frees the object only when bit 0 of
    /// _free_flags is set, and returns the original pointer, which must not be dereferenced after a
    /// free.
    /// </summary>
    internal static unsafe void* sy(XInternalServer* _this_arg, uint _free_flags)
    {
        stopServer(_this_arg);
        if ((0 != (_free_flags & 1)))
        {
            delete((void*)(_this_arg));
        }
        return (void*)(_this_arg);
    }
    /// <summary>
    /// Calls the single-argument rv on the three 8-byte XTime values at offsets 0, 8 and 16 of the
    /// status and returns the status.
    /// </summary>
    internal static unsafe XFileStatus* tb(XFileStatus* _status)
    {
        rv((XTime*)(_status));
        rv((XTime*)((byte*)_status + 8));
        rv((XTime*)((byte*)_status + 16));
        return _status;
    }
    /// <summary>
    /// Empty body; requestId is ignored.
    /// </summary>
    internal static unsafe void tc(XInternalServer* _this_arg, int requestId)
    {
    }
    /// <summary>
    /// Adds obj through ptrArrayAdd, using the server object itself as the XPtrArray, so that array
    /// must sit at offset 0 of the server.
    /// </summary>
    internal static unsafe void addRequestHandler(XInternalServer* _this_arg, XRequestHandler* obj)
    {
        ptrArrayAdd((XPtrArray*)(_this_arg), (void*)(obj));
    }
    /// <summary>
    /// Closes serverSocket only; unlike sx, it leaves gXIS and its server object alone.
    /// </summary>
    internal static void http_server_shutdown()
    {
        closesocket(serverSocket);
    }
    /// <summary>
    /// Stores a new empty GCHandle value in the holder's first four bytes. The overload below
    /// stores a handle to p1 instead.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe FormHandle* tf(FormHandle* nativeThis)
    {
        IntPtr nativeThisHandle = (IntPtr)GCHandle.Alloc(null);
        *(int*)nativeThis = nativeThisHandle.ToInt32();
        return nativeThis;
    }
    internal static unsafe FormHandle* tf(FormHandle* nativeThis, System.Windows.Forms.Form p1)
    {
        // A Normal handle to p1 keeps the Form reachable until tg frees it, even if no other
        // managed reference remains.
        IntPtr nativeThisHandle = (IntPtr)GCHandle.Alloc(p1);
        *(int*)nativeThis = nativeThisHandle.ToInt32();
        return nativeThis;
    }
    /// <summary>
    /// Frees the handle and zeroes the slot; the Form becomes collectable once nothing else
    /// references it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void tg(FormHandle* nativeThis)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)nativeThis);
        gcHandle.Free();
        *(int*)nativeThis = 0;
    }
    /// <summary>
    /// Copy-assignment: reads the Form from source's handle and makes it the target of this
    /// holder's own handle. Both holders then refer to the same Form, but each still frees only its
    /// own handle, and both must already hold allocated handles.
    /// </summary>
    internal static unsafe FormHandle* th(FormHandle* nativeThis, FormHandle* source)
    {
        GCHandle sourceHandle = (GCHandle)new IntPtr(*(int*)source);
        System.Windows.Forms.Form tmp = (System.Windows.Forms.Form)sourceHandle.Target;
        GCHandle data = (GCHandle)new IntPtr(*(int*)nativeThis);
        data.Target = tmp;
        return nativeThis;
    }
    /// <summary>
    /// Same handle pattern as tf and tg, for a WebBrowser holder; ti leaves the target null until
    /// something sets it.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe WebBrowserHandle* ti(WebBrowserHandle* nativeThis)
    {
        IntPtr nativeThisHandle = (IntPtr)GCHandle.Alloc(null);
        *(int*)nativeThis = nativeThisHandle.ToInt32();
        return nativeThis;
    }
    /// <summary>
    /// Frees the WebBrowser holder's handle and writes 0 back, as tg does for Forms.
    /// </summary>
    [DebuggerStepThrough]
    internal static unsafe void tj(WebBrowserHandle* nativeThis)
    {
        GCHandle gcHandle = (GCHandle)new IntPtr(*(int*)nativeThis);
        gcHandle.Free();
        *(int*)nativeThis = 0;
    }
    /// <summary>
    /// Returns the holder's target cast to WebBrowser; a null target gives null, and a target of
    /// another type throws InvalidCastException.
    /// </summary>
    internal static unsafe System.Windows.Forms.WebBrowser tk(WebBrowserHandle* holderStorage)
    {
        GCHandle holder = (GCHandle)new IntPtr(*(int*)holderStorage);
        return (System.Windows.Forms.WebBrowser)holder.Target;
    }
    /// <summary>
    /// Form counterpart of tk, with the same null and cast behaviour.
    /// </summary>
    internal static unsafe System.Windows.Forms.Form tl(FormHandle* holderStorage)
    {
        GCHandle holder = (GCHandle)new IntPtr(*(int*)holderStorage);
        return (System.Windows.Forms.Form)holder.Target;
    }
    /// <summary>
    /// Named after the C function but implemented by forwarding both pointers to zx.
    /// </summary>
    internal static unsafe sbyte* strstr(sbyte* _Str, sbyte* _SubStr)
    {
        return zx(_Str, _SubStr);
    }
}
