/*
 * The map engine's native types that more than one part names, laid out as the native half lays
 * them out: each is an opaque block of its native size, with fields only where managed code names
 * them.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.VisualC;

/// <summary>
/// A point: latitude then longitude, in degrees.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct Coord
{
    public double lat;
    public double lon;
}

/// <summary>
/// Mask colour, each channel from 0 to 1.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 12)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct MVColor
{
    public float red;
    public float green;
    public float blue;
}

/// <summary>
/// The view's parameter block: the centre first, then what MVControl writes by name. The native
/// half keeps the tile scale and the zoom level after blend.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 72)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct MVParams
{
    public Coord center;
    public MVColor maskRGB;
    public int mgrid;
    public int qgrid;
    public int primary;
    public int alt;
    public double blend;
}

/// <summary>
/// A trip: the waypoints, routes, text and markers of the open document.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 1680)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XTrip
{
}

/// <summary>
/// The engine: its trip at +8, the trip-active flag at +1688, the online server at +1700 and the
/// sign-in state at +2232.
/// </summary>
[StructLayout(LayoutKind.Explicit, Size = 2240)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XTopo
{
    [FieldOffset(8)]
    public XTrip trip1;
}

/// <summary>
/// A waypoint, route, text, marker or track; its selected flag is the int at +72.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 80)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XItem
{
}

[StructLayout(LayoutKind.Sequential, Size = 104)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct GpsManager
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct TracerClient
{
}

/// <summary>
/// The view's controls; the popup word is the int at +772.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 776)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct MapViewControls
{
}

[StructLayout(LayoutKind.Sequential, Size = 56)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct CMarkup
{
    [StructLayout(LayoutKind.Sequential, Size = 32)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct ElemPos
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XPtrList
{
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    [MiscellaneousBits(64)]
    [DebugInfoInPDB]
    public struct XNode
    {
    }
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XArchive
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XObject
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XBuffer
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct __POSITION
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XTimeSpan
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XTime
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XDumpContext
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct IManagedEventDispatch
{
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XRuntimeClass
{
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XPrintInfo
{
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct XEventListener
{
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct HWND__
{
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[MiscellaneousBits(64)]
[DebugInfoInPDB]
public struct _EXCEPTION_POINTERS
{
}
