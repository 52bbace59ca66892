/*
 * Defines two cdecl delegate types that native code can invoke to pass text and integer progress
 * values.
 */
using System.Runtime.InteropServices;

namespace UpdatorGUI3
{
    /// <summary>
    /// With cdecl, the native caller clears the arguments, so both sides must use this convention.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void UpdatorMessageEventHandler(string message);

    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    internal delegate void UpdatorProgressEventHandler(string action, int globalPercent, int currentPercent);
}
