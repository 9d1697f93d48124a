/*
 * Delegate type for a handler that receives a legend entry as a COM interface; C# requires every
 * handler to assign the out flag.
 */
namespace Pelrenor.PelvoLio.PView
{
    using System.Runtime.InteropServices;


    [ComVisible(false)]
    public delegate void _ILegendEvents_BeforeLegendEntryRemoveEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] LegendEntry pobjLegendEntry, out bool pvbCancel);
}
