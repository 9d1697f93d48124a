/*
 * Declares a creatable COM class for a legend. Constructing it with new creates the native object
 * by its CLSID, and each extern method is forwarded to that object. Its events are raised through
 * the _ILegendEvents source interface.
 */
using Pelrenor.PelvoLio.PView;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PView
{
    [ComImport, Guid("C78A2622-9165-11CF-BED2-08003601E3E7"), TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("Pelrenor.PelvoLio.PView._ILegendEvents\0\0")]
    public class LegendClass : _DGMLegend, Legend, _ILegendEvents_Event
    {
        /// <summary>
        /// Returns the copy as a Legend interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743831)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Legend Copy();
        /// <summary>
        /// Fit is hidden from type library browsers but remains callable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743832), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Fit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743833), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        public virtual extern void Refresh();
    }
}
