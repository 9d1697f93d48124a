/*
 * Declares a managed wrapper for a COM collection class whose methods have no managed bodies: the
 * runtime forwards each call to the underlying COM object and matches it by DispId. Items go in
 * through Append, come out through Remove, and are walked through GetEnumerator, which lets a
 * foreach loop run over the COM object's own enumerator.
 */
namespace Pelrenor.PelvoLio.PView {

    /// <summary>
    /// The GUID is the class identifier the runtime uses to create the COM object when this class
    /// is constructed, so it must match the registered COM class.
    /// </summary>
    [System.Runtime.InteropServices.GuidAttribute("097134DD-9D72-11D5-9283-0000E22B9EF0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public class AnimationPropertiesClass : _AnimationProperties, AnimationProperties, System.Collections.IEnumerable {

        /// <summary>
        /// DispId -4 is the standard new-enumerator member, and the custom marshaler wraps the COM
        /// enumerator it returns as an IEnumerator, which is what IEnumerable needs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.InteropServices.TypeLibFuncAttribute(System.Runtime.InteropServices.TypeLibFuncFlags.FHidden)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern System.Collections.IEnumerator GetEnumerator();

        /// <summary>
        /// vBeforeIndex is sent as a VARIANT and is optional, so a C# caller may omit it and
        /// Type.Missing is passed in its place.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void Append([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] AnimationProperty pAnimationProperty, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.Optional()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vBeforeIndex);

        /// <summary>
        /// vIndex is a VARIANT, so the compiler does not check which index types are accepted; only
        /// the COM object does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern AnimationProperty Remove([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Struct)] object vIndex);
    }
}
