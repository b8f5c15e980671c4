/*
 * Binds MVControl to the map engine's native routines: centring the view parameters, working out
 * the tile scale, fetching the engine's one XTopo and clearing its trip's point selection.
 */
using System;
using System.Security;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal class Module1
{
    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void moveCenter(MVParams* p0, Coord p1);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void calcTileScale(MVParams* p0);

    [DllImport("native", CallingConvention=CallingConvention.Cdecl, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe XTopo* getXTopo();

    [DllImport("native", CallingConvention=CallingConvention.ThisCall, SetLastError=true)]
    [SuppressUnmanagedCodeSecurity()]
    [MethodImpl(MethodImplOptions.Unmanaged)]
    public static extern unsafe void resetMapPointSelection(XTrip* p0, Int32 p1);
}
