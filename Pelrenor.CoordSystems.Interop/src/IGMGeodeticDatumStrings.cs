/*
 * Declares a COM string collection that is read through Count and Item and enumerated through
 * GetEnumerator. The custom marshaler turns the COM enumerator into an IEnumerator, so foreach
 * works over the wrapper.
 */
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.CoordSystems.Interop
{
  [Guid("26634521-E0E5-4471-8C00-26E6D360D9B0")]
  [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FHidden)]
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [DefaultMember("Item")]
  public interface IGMGeodeticDatumStrings
  {
    [DispId(3)]
    int Count
    {
      [MethodImpl(MethodImplOptions.InternalCall)]
      get;
    }

    /// <summary>
    /// Each string comes back as a BSTR, which the marshaller converts and frees. Which values of
    /// index are valid depends on the COM side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.BStr)]
    string Item([In] int index);

    /// <summary>
    /// EditorBrowsable only hides this method from IntelliSense; foreach still finds it.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    IEnumerator GetEnumerator();
  }
}
