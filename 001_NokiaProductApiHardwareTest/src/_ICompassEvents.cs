/*
 * Defines a dispatch event interface whose single callback delivers a heading as a double, plus
 * its handler delegate.
 */
using System;
using System.Runtime.InteropServices;

namespace Nokia.ProductApi.HardwareTest
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("033509B7-65C6-44DF-8ED0-722949DA4C9B"), TypeLibType(TypeLibTypeFlags.FDispatchable), ComImport]
    public interface _ICompassEvents
    {
        [PreserveSig, DispId(1)]
        void OnHeading([In] double dHeading);
    }

    /// <summary>
    /// This is managed-only (ComVisible(false)); handlers receive the same double the callback
    /// passes.
    /// </summary>
    [ComVisible(false)]
    public delegate void _ICompassEvents_OnHeadingEventHandler([In] double dHeading);
}
