using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;


namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// Interface which is common to access collections.
    /// </summary>
    [ComImport, Guid("3BD80880-7126-11CF-8357-08003601E5F9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface _IGCollection : IEnumerable
    {
        #region IEnumerable

        /// <summary>
        /// Returns an enumerator over the objects in the collection.
        /// </summary>
        /// <returns>An IEnumerator object.</returns>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();
        #endregion
    }


    /// <summary>
    /// A user collection object which behaves like VB collections objects only it is persistable.
    /// </summary>
    [ComImport, Guid("05F57EB0-720B-11CF-8357-08003601E5F9"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FHidden)]
    public interface _IGDynaCollection : _IGCollection
    {
        /// <summary>
        /// Specifies how many elements are in the collection.
        /// </summary>
        [DispId(1610743808)]
        short Count { [DispId(1610743808)] get; }

        /// <summary>
        /// Returns an enumerator over the objects in the collection.
        /// </summary>
        /// <returns>An IEnumerator object.</returns>
        [DispId(-4), TypeLibFunc(TypeLibFuncFlags.FHidden)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
        new IEnumerator GetEnumerator();

        /// <summary>
        /// Adds the object specified in the Object parameter to the collection.
        /// </summary>
        /// <param name="Object">The IDispatch object to add to the collection.</param>
        [DispId(1610809344)]
        void Append([In, MarshalAs(UnmanagedType.IDispatch)]object Object);

        /// <summary>
        /// Removes a value with the specified key from the Collection object.
        /// </summary>
        /// <param name="Name">String expression that specifies the name of the object to delete.</param>
        [DispId(1610809345)]
        void Delete([In,MarshalAs(UnmanagedType.BStr)]string Name);
    }
}
