namespace Pelrenor.PelvoLio.PCSS
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	
	/// <summary>
	/// The Pelrenor.PelvoLio.PCSS.DatumTransformationClass type represents the COM coclass DatumTransformation.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("0F02BC00-CBCA-11D0-AFC5-08003601E529"), ClassInterface(ClassInterfaceType.None)]
	public class DatumTransformationClass : DGMDatumTransformation3, DatumTransformation, DGMDatumTransformation2, DGMDatumTransformation
	{
		// Summary:
		//     Copies the properties of the current datum transformation into the transformation
		//     object supplied as the input parameter.
		//
		// Parameters:
		//   DatumTransformationDest:
		//     Instance of DGMDatumTransformation object to copy to.
		[MethodImpl(MethodImplOptions.InternalCall), DispId(0x60020019)]
		public virtual extern void CopyTo([In, MarshalAs(UnmanagedType.Interface)] DGMDatumTransformation DatumTransformationDest);
		
		//
		// Summary:
		//     Determines if the current transformation definition can be used for the transformation
		//     indicated by the input point types and coordinate system identifiers.
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//
		//   InputSpaceID:
		//     The geodetic space for the input points.
		//
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//
		//   OutputSpaceID:
		//     The geodetic space for the output points.
		//
		//   IsValid:
		//     Returns true if the transformation indicated by the input parameters is valid,
		//     false if not.
		[DispId(0x6002001A), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void IsTransformationValid([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, out bool IsValid);
		
		//
		// Summary:
		//     Applies the current datum transformation to the input points.
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//
		//   InputSpaceID:
		//     The geodetic space for the input points.
		//
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//
		//   OutputSpaceID:
		//     The geodetic space for the output points.
		//
		//   Points:
		//     An array of coordinates in x, y, z format and corresponding to the input PointType
		//     parameter.
		//
		// Remarks:
		//     The transformed output coordinates are written to the Points array.
		[DispId(0x6002001B), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void TransformPoints([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] int Count, [In, Out] ref Array Points);
		
		//
		// Summary:
		//     Transforms a single set of input point coordinates from the indicated input space
		//     to the output space
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//   InputSpaceID:
		//     The geodetic space for the input point.
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//   OutputSpaceID:
		//     The geodetic space for the output point.
		//   X:
		//     X coordinate.
		//   Y:
		//     Y coordinate.
		//   Z:
		//     Z coordinate.
		[DispId(0x6002001C), MethodImpl(MethodImplOptions.InternalCall)]
		public virtual extern void TransformPoint([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In, Out] ref double X, [In, Out] ref double Y, [In, Out] ref double Z);
		
		// Summary:
		// Behavior of transformation.
		extern CSDatumTransformationModelConstants DGMDatumTransformation2.ModelTypeVal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// Behavior of transformation.
		extern string DGMDatumTransformation2.ModelTypeStr { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// The geodetic datum being transformed from.
		extern CSGeodeticDatumConstants DGMDatumTransformation2.ForwardInputSpaceGeodeticDatumVal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// The geodetic datum being transformed from.
		extern string DGMDatumTransformation2.ForwardInputSpaceGeodeticDatumStr { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// The geodetic datum being transformed to.
		extern CSGeodeticDatumConstants DGMDatumTransformation2.ForwardOutputSpaceGeodeticDatumVal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// The geodetic datum being transformed to.
		extern string DGMDatumTransformation2.ForwardOutputSpaceGeodeticDatumStr { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// The direction of the transformation (forward or inverse).
		extern CSDatumTransformationDirectionConstants DGMDatumTransformation2.Direction { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// The name of the datum transformation.
		extern string DGMDatumTransformation2.Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// The description of the datum transformation.
		extern string DGMDatumTransformation2.Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// Object to define parameters of a Bursa-Wolf transformation.
		extern BursaWolf DGMDatumTransformation2.BursaWolf { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Complex Polynomial transformation.
		extern ComplexPolynomial DGMDatumTransformation2.ComplexPolynomial { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Multiple Regression transformation.
		extern MultipleRegression DGMDatumTransformation2.MultipleRegression { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Second Degree Polynomial transformation.
		extern SecondDegreePolynomial DGMDatumTransformation2.SecondDegreePolynomial { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Standard Molodensky transformation.
		extern StandardMolodensky DGMDatumTransformation2.StandardMolodensky { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Collection of strings of datum transformation model types.
		extern DGMStringCollection DGMDatumTransformation2.DatumTransModelTypeStrings { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Collection of strings of geodetic datums used in transformations.
		extern DGMStringCollection DGMDatumTransformation2.GeodeticDatumStrings { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Copies the properties of the current datum transformation into the transformation
		// object supplied as the input parameter.
		//
		// Parameters:
		//   DatumTransformationDest:
		//     Instance of DGMDatumTransformation object to copy to.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation2.CopyTo([In, MarshalAs(UnmanagedType.Interface)] DGMDatumTransformation DatumTransformationDest);

		
		//
		// Summary:
		//     Determines if the current transformation definition can be used for the transformation
		//     indicated by the input point types and coordinate system identifiers.
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//
		//   InputSpaceID:
		//     The geodetic space for the input points.
		//
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//
		//   OutputSpaceID:
		//     The geodetic space for the output points.
		//
		//   IsValid:
		//     Returns true if the transformation indicated by the input parameters is valid,
		//     false if not.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation2.IsTransformationValid([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, out bool IsValid);

		
		//
		// Summary:
		//     Applies the current datum transformation to the input points.
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//
		//   InputSpaceID:
		//     The geodetic space for the input points.
		//
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//
		//   OutputSpaceID:
		//     The geodetic space for the output points.
		//
		//   Points:
		//     An array of coordinates in x, y, z format and corresponding to the input PointType
		//     parameter.
		//
		// Remarks:
		//     The transformed output coordinates are written to the Points array.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation2.TransformPoints([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] int Count, [In, Out] ref Array Points);

		
		//
		// Summary:
		//     Transforms a single set of input point coordinates from the indicated input space
		//     to the output space
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//   InputSpaceID:
		//     The geodetic space for the input point.
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//   OutputSpaceID:
		//     The geodetic space for the output point.
		//   X:
		//     X coordinate.
		//   Y:
		//     Y coordinate.
		//   Z:
		//     Z coordinate.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation2.TransformPoint([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In, Out] ref double X, [In, Out] ref double Y, [In, Out] ref double Z);

		
		// Summary:
		// String defining configuration options for the transformation.
		extern string DGMDatumTransformation2.UserSuppliedConfigurationParameters { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// Behavior of transformation.
		extern CSDatumTransformationModelConstants DGMDatumTransformation.ModelTypeVal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// Behavior of transformation.
		extern string DGMDatumTransformation.ModelTypeStr { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// The geodetic datum being transformed from.
		extern CSGeodeticDatumConstants DGMDatumTransformation.ForwardInputSpaceGeodeticDatumVal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// The geodetic datum being transformed from.
		extern string DGMDatumTransformation.ForwardInputSpaceGeodeticDatumStr { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}
		
		// Summary:
		// The geodetic datum being transformed to.
		extern CSGeodeticDatumConstants DGMDatumTransformation.ForwardOutputSpaceGeodeticDatumVal { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// The geodetic datum being transformed to.
		extern string DGMDatumTransformation.ForwardOutputSpaceGeodeticDatumStr { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// The direction of the transformation (forward or inverse).
		extern CSDatumTransformationDirectionConstants DGMDatumTransformation.Direction { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set;}

		// Summary:
		// The name of the datum transformation.
		extern string DGMDatumTransformation.Name { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// The description of the datum transformation.
		extern string DGMDatumTransformation.Description { [return: MarshalAs(UnmanagedType.BStr)] [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set;}

		// Summary:
		// Object to define parameters of a Bursa-Wolf transformation.
		extern BursaWolf DGMDatumTransformation.BursaWolf { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Complex Polynomial transformation.
		extern ComplexPolynomial DGMDatumTransformation.ComplexPolynomial { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Multiple Regression transformation.
		extern MultipleRegression DGMDatumTransformation.MultipleRegression { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Second Degree Polynomial transformation.
		extern SecondDegreePolynomial DGMDatumTransformation.SecondDegreePolynomial { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Object to define parameters of a Standard Molodensky transformation.
		extern StandardMolodensky DGMDatumTransformation.StandardMolodensky { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Collection of strings of datum transformation model types.
		extern DGMStringCollection DGMDatumTransformation.DatumTransModelTypeStrings { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Collection of strings of geodetic datums used in transformations.
		extern DGMStringCollection DGMDatumTransformation.GeodeticDatumStrings { [return: MarshalAs(UnmanagedType.Interface)] [MethodImpl(MethodImplOptions.InternalCall)] get;}

		// Summary:
		// Copies the properties of the current datum transformation into the transformation
		// object supplied as the input parameter.
		//
		// Parameters:
		//   DatumTransformationDest:
		//     Instance of DGMDatumTransformation object to copy to.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation.CopyTo([In, MarshalAs(UnmanagedType.Interface)] DGMDatumTransformation DatumTransformationDest);

		
		//
		// Summary:
		//     Determines if the current transformation definition can be used for the transformation
		//     indicated by the input point types and coordinate system identifiers.
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//
		//   InputSpaceID:
		//     The geodetic space for the input points.
		//
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//
		//   OutputSpaceID:
		//     The geodetic space for the output points.
		//
		//   IsValid:
		//     Returns true if the transformation indicated by the input parameters is valid,
		//     false if not.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation.IsTransformationValid([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, out bool IsValid);

		
		//
		// Summary:
		//     Applies the current datum transformation to the input points.
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//
		//   InputSpaceID:
		//     The geodetic space for the input points.
		//
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//
		//   OutputSpaceID:
		//     The geodetic space for the output points.
		//
		//   Points:
		//     An array of coordinates in x, y, z format and corresponding to the input PointType
		//     parameter.
		//
		// Remarks:
		//     The transformed output coordinates are written to the Points array.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation.TransformPoints([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In] int Count, [In, Out] ref Array Points);

		
		//
		// Summary:
		//     Transforms a single set of input point coordinates from the indicated input space
		//     to the output space
		//
		// Parameters:
		//   InputPointType:
		//     The type of point the transformation is expected to receive.
		//   InputSpaceID:
		//     The geodetic space for the input point.
		//   OutputPointType:
		//     The type of point the transformation is expected to output.
		//   OutputSpaceID:
		//     The geodetic space for the output point.
		//   X:
		//     X coordinate.
		//   Y:
		//     Y coordinate.
		//   Z:
		//     Z coordinate.
		[MethodImpl(MethodImplOptions.InternalCall)]
		extern void DGMDatumTransformation.TransformPoint([In] CSPointConstants InputPointType, [In] int InputSpaceID, [In] CSPointConstants OutputPointType, [In] int OutputSpaceID, [In, Out] ref double X, [In, Out] ref double Y, [In, Out] ref double Z);
	}
}
