/*
 * The native types that only GLMapView names, each an opaque block of its native size, and the
 * C++/CLI runtime's own start-up types (namespace CrtImplementationDetails, the holder
 * StringHandle, __enative_startup_state).
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

/// <summary>
/// The native map view: the printing flag at +0, the print-profile word at +4, the flash word at
/// +24; the native half keeps its MVParams and MapViewControls after them.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 512)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XGLMapView
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XMapStringToPtr
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct HDC__
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XImage
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct HGLRC__
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct pthread_mutex_t_
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct pthread_mutexattr_t_
{
}

[StructLayout(LayoutKind.Sequential, Size = 40)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct tagPIXELFORMATDESCRIPTOR
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XFileDownload
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct TileManager
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct RouteScale
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct RouteComponent
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct Route
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct AlternateViewInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct DRect
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
internal struct XRect
{
}

/// <summary>
/// Element array moved by pf: the element table at +4 and the count at +8.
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

internal enum XImageFileFormat
{
    Tiff,
    Jpeg,
    Png,
    Bmp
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

namespace GLMapView
{
    /// <summary>
    /// Arguments of a map capture; they start with the map's name as an XString.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    internal struct CTMArgs
    {
    }
}
