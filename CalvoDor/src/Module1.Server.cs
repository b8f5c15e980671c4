/*
 * The rest of Module1: the internal HTTP server that IXInternalServer starts and stops (gXIS,
 * serverSocket, http_server_startup, http_server_block_until_started, stopServer), and the module's
 * start-up state that the helpers in Module1.cs read. The server listens on loopback at the port
 * that CALVODOR_SERVER_PORT gives (8088 by default), accepts on a thread of its own, answers each
 * request through the handlers that addRequestHandler registered, else with 404 Not Found.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security;
using System.Threading;

[assembly: InternalsVisibleTo("Tests")]

internal partial class Module1
{
    /// <summary>
    /// The running server, or null.
    /// </summary>
    internal static unsafe XInternalServer* gXIS;

    /// <summary>
    /// The listening socket; INVALID_SOCKET (all bits set) while none is open, so closing it again
    /// does nothing.
    /// </summary>
    internal static uint serverSocket = uint.MaxValue;

    /// <summary>
    /// The thread that accepts and answers connections.
    /// </summary>
    internal static Thread serverThread;

    /// <summary>
    /// Starts the server: the object in gXIS, and a thread that opens serverSocket and accepts on
    /// it.
    /// </summary>
    internal static unsafe void http_server_startup()
    {
        if (gXIS != null)
            return;
        gXIS = (XInternalServer*)@new((uint)sizeof(XInternalServer));
        string setting = Environment.GetEnvironmentVariable("CALVODOR_SERVER_PORT");
        ushort port = (ushort)(string.IsNullOrEmpty(setting) ? 8088 : int.Parse(setting));
        XInternalServer* server = gXIS;
        serverThread = new Thread(() => serve(server, port));
        serverThread.IsBackground = true;
        serverThread.Start();
    }

    /// <summary>
    /// Returns once the server listens, or has failed to.
    /// </summary>
    internal static unsafe void http_server_block_until_started()
    {
        while (gXIS != null && *(int*)((byte*)gXIS + 16) == 0)
            Sleep(10);
    }

    /// <summary>
    /// Stops the server once it has started: sets its stop word, closes serverSocket, which ends
    /// the thread's accept, and waits for the thread.
    /// </summary>
    internal static unsafe void stopServer(XInternalServer* server)
    {
        http_server_block_until_started();
        *(int*)((byte*)server + 20) = 1;
        uint listener = serverSocket;
        serverSocket = uint.MaxValue;
        closesocket(listener);
        if (serverThread != null && serverThread != Thread.CurrentThread)
            serverThread.Join();
        serverThread = null;
    }

    private static unsafe void serve(XInternalServer* server, ushort port)
    {
        WSAData wsaData;
        sockaddr address;
        WSAStartup(0x202, &wsaData);
        uint listener = socket(2, 1, 6);    // AF_INET, SOCK_STREAM, IPPROTO_TCP
        *(ushort*)&address = 2;
        *(ushort*)((byte*)&address + 2) = htons(port);
        *(uint*)((byte*)&address + 4) = htonl(0x7F000001);     // 127.0.0.1
        if (listener == uint.MaxValue || bind(listener, &address, 16) != 0 || listen(listener, 8) != 0)
        {
            closesocket(listener);
            *(int*)((byte*)server + 16) = -1;
            return;
        }
        serverSocket = listener;
        *(int*)((byte*)server + 16) = 1;
        sbyte* buffer = (sbyte*)Marshal.AllocHGlobal(4096);
        while (*(int*)((byte*)server + 20) == 0)
        {
            uint client = accept(listener, null, null);
            if (client == uint.MaxValue)
                break;
            int length = recv(client, buffer, 4095, 0);
            if (length > 0)
            {
                buffer[length] = 0;
                answer(server, client, buffer);
            }
            closesocket(client);
        }
        Marshal.FreeHGlobal((IntPtr)buffer);
    }

    /// <summary>
    /// Answers the request on client and returns nonzero when the handler takes it.
    /// </summary>
    [DllImport("native", CallingConvention = CallingConvention.ThisCall, SetLastError = true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public extern static unsafe int handleRequest(XRequestHandler* a0, uint a1, sbyte* a2);

    /// <summary>
    /// Hands the request to the registered handlers in turn until one answers it; else sends 404
    /// Not Found.
    /// </summary>
    private static unsafe void answer(XInternalServer* server, uint client, sbyte* request)
    {
        for (int i = 0; i < ptrArrayGetSize((XPtrArray*)server); i++)
        {
            if (handleRequest((XRequestHandler*)ptrArrayGetAt((XPtrArray*)server, i), client, request) != 0)
                return;
        }
        string notFound = "HTTP/1.0 404 Not Found\r\nContent-Type: text/plain\r\nContent-Length: 10\r\nConnection: close\r\n\r\nNot Found\n";
        IntPtr response = Marshal.StringToHGlobalAnsi(notFound);
        send(client, (sbyte*)response, notFound.Length, 0);
        Marshal.FreeHGlobal(response);
    }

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
    /// processInitialized: the per-process part is set up; domainInitialized: the per-domain part;
    /// cexitOwed: _cexit is owed; initialized: markInitialized has run.
    /// </summary>
    [FixedAddressValueType()]
    internal static bool processInitialized, domainInitialized, cexitOwed, initialized;
    /// <summary>
    /// Number of application domains that loaded the module.
    /// </summary>
    [FixedAddressValueType()]
    internal static int domainCount;
    /// <summary>
    /// The module's exit table: capacity, start and end, encoded as __onexitbegin_app_domain is.
    /// </summary>
    [FixedAddressValueType()]
    internal static uint __exit_list_size_m;
    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitbegin_m;
    [FixedAddressValueType()]
    internal static unsafe delegate*<void>* __onexitend_m;

    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool loadedThroughDllMain()
    {
        return isInDllMain();
    }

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
    internal static unsafe void runLoadSteps(CrtImplementationDetails.LanguageSupport* support)
    {
        initializeDefaultAppDomain(support);
        registerUnloadEvents(support);
        domainInitialized = true;
    }

    /// <summary>
    /// The last domain has gone: the process-wide exit callbacks run.
    /// </summary>
    internal static unsafe void onLastDomainUnloaded()
    {
        uninitializeDefaultDomain(null);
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
        py();
        pv();
        pw();
        px();
    }

    /// <summary>
    /// Stores a new GC handle to value in the slot's first four bytes.
    /// </summary>
    internal static unsafe void storeObjectHandle(CrtImplementationDetails.ObjectHandle* nativeThis, object value)
    {
        *(int*)nativeThis = ((IntPtr)GCHandle.Alloc(value)).ToInt32();
    }

    /// <summary>
    /// Gives the element array room for count 32-byte elements at +4 and sets its count at +8.
    /// </summary>
    internal static unsafe void sp(ElemPosArray* _this_arg, int count, int growBy)
    {
        *(int*)((byte*)_this_arg + 4) = (int)Marshal.AllocHGlobal(count * 32).ToInt64();
        *(int*)((byte*)_this_arg + 8) = count;
    }

    /// <summary>
    /// Runs the callbacks that _atexit_m_appdomain registered, last first.
    /// </summary>
    internal static unsafe void _app_exit_callback()
    {
        runExitTable(ref __onexitbegin_app_domain, ref __onexitend_app_domain);
    }

    /// <summary>
    /// Runs the module's own exit table, last first.
    /// </summary>
    internal static unsafe void _exit_callback()
    {
        runExitTable(ref __onexitbegin_m, ref __onexitend_m);
    }

    /// <summary>
    /// Calls the entries of an encoded exit table from the last to the first, then empties it.
    /// </summary>
    internal static unsafe void runExitTable(ref delegate*<void>* begin, ref delegate*<void>* end)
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
    internal static unsafe void _atexit_m_appdomain(delegate*<void> function)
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
