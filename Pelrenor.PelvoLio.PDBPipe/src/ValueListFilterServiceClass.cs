using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PDBPipe
{
    /// <summary>
    /// Class that implements the value list filter service.
    /// </summary>
    [ComImport,
    Guid("7E84B333-AC6C-4049-90E8-2D434A50967C"),
    TypeLibType(TypeLibTypeFlags.FCanCreate | TypeLibTypeFlags.FHidden),
    ClassInterface(ClassInterfaceType.None)]
    public class ValueListFilterServiceClass : IValueListFilterService, ValueListFilterService
    {
        #region IValueListFilterService
        /// <summary>
        /// Called to allow a service to save stuff so that it can be persisted with 
        /// the service owner
        /// </summary>
        /// <param name="pIExtendedPropertySet">extended property set donated by an object.</param>
        /// <returns>whether state was saved</returns>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743809)]
        public virtual extern bool OnSave([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);

        /// <summary>
        /// Called to allow a service to restore it's state
        /// </summary>
        /// <param name="pIExtendedPropertySet">extended property set that originated from another object</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743810)]
        public virtual extern void OnLoad([In, MarshalAs(UnmanagedType.Interface)] ExtendedPropertySet pIExtendedPropertySet);

        /// <summary>
        /// called when all filtering is to be forgetten...service should close
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743811)]
        public virtual extern void OnClose();

        /// <summary>
        /// Called when a complete pass is about to be made
        /// to allow for initialization
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743812)]
        public virtual extern void OnBeginCompletePass();

        /// <summary>
        /// Called when the complete pass is finished
        /// to allow for completion
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743813)]
        public virtual extern void OnEndCompletePass();

        /// <summary>
        /// allows for recordset qualification
        /// </summary>
        /// <param name="pInputGRecordset">the initial recordset</param>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743814)]
        public virtual extern void ValidateInputs([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);

        /// <summary>
        /// implementation of IValueListFilterService.EvaluateRecord
        /// </summary>
        /// <param name="pInputGRecordset">recordset containing those fields to the filtered
        ///     against.</param>
        /// <returns>true if the record should be preserved, false otherwise.</returns>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610743815)]
        public virtual extern bool EvaluateRecord([In, MarshalAs(UnmanagedType.Interface)] GRecordset pInputGRecordset);
        #endregion

    }

}
