/*
 * Declares a read-only COM collection of strings with a count, an indexed Item lookup and an
 * enumerator. Item results cross as BSTRs and become managed strings. GetEnumerator uses the
 * custom marshaler to wrap the COM IEnumVARIANT in a .NET IEnumerator, so foreach works over the
 * wrapper.
 */
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.CoordSystems.Interop
{
  [Guid("5EC78DA4-C8EB-490A-8910-13675559DD75")]
  [ComImport]
  [DefaultMember("Item")]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FHidden)]
  public interface IGMEllipsoidStrings
  {
    [DispId(3)]
    int Count
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Item([In] int index);

    [EditorBrowsable(EditorBrowsableState.Never)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
  }
}
