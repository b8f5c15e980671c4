/*
 * The native types that only CalvoDor names, each an opaque block of its native size, the Winsock
 * types that the internal server fills in by byte offset, and the C++/CLI runtime's own start-up
 * types (namespace CrtImplementationDetails, the holders StringHandle, FormHandle and
 * WebBrowserHandle, __enative_startup_state).
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

/// <summary>
/// The online trip library's client, inside the XTopo at +1700.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 532)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XTEServer
{
}

/// <summary>
/// The internal web server: its request handlers (an XPtrArray) at +0, then the started word at
/// +16 (1 listening, -1 failed) and the stop word at +20.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XInternalServer
{
}

/// <summary>
/// A request handler of the internal server; handleRequest asks it to answer a request.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XRequestHandler
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XPtrArray
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XURL
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XObjectStore
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct Update
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XStringArray
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XHttpRequest
{
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XFileStatus
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XBufferRef
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XOSRecord
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct HINSTANCE__
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct hostent
{
}

[StructLayout(LayoutKind.Sequential, Size = 408)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct WSAData
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct sockaddr
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct in_addr
{
}

/// <summary>
/// Element array moved by sn: the element table at +4 and the count at +8.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct ElemPosArray
{
}

/// <summary>
/// Holder of one GC handle, kept as a 32-bit int in its first four bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct StringHandle
{
}

/// <summary>
/// Holder of one GC handle, kept as a 32-bit int in its first four bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct FormHandle
{
}

/// <summary>
/// Holder of one GC handle, kept as a 32-bit int in its first four bytes.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct WebBrowserHandle
{
}

internal enum XHttpMethod
{
    Get,
    Post
}

internal enum __enative_startup_state
{
    __uninitialized,
    __initializing,
    __initialized
}

namespace CrtImplementationDetails
{
    internal class Progress
    {
        internal enum State
        {
            NotStarted,
            Started,
            Completed
        }
    }

    internal class ThisModule
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct LanguageSupport
    {
    }

    [StructLayout(LayoutKind.Sequential, Size = 4)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct ObjectHandle
    {
    }
}
