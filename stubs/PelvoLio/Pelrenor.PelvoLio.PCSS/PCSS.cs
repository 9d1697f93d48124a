// Stands in for the declarations of the host's coordinate system services type library that this part lacks.
// Every Guid here is new, standing in for the host's.
using System;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PCSS
{
	/// <summary>
	/// These enums have no members in this stub, so a value can only be made by a cast, and a
	/// default value is 0.
	/// </summary>
	public enum CSPointConstants { }
	public enum CSGeodeticDatumConstants { }
	public enum CSDatumTransformationModelConstants { }
	public enum CSDatumTransformationDirectionConstants { }
	public enum CSTransDirectionConstants { }

	[ComImport, Guid("9DA291DC-43F3-4747-B2EC-36E4699AD138")]
	public interface BursaWolf { }

	[ComImport, Guid("24130BAF-7712-4B5A-83F2-0DE3A24152F4")]
	public interface ComplexPolynomial { }

	[ComImport, Guid("0E6A49CA-CD21-4A7F-9080-848158C633CC")]
	public interface MultipleRegression { }

	[ComImport, Guid("A384FE71-66B2-40A1-B095-89193CF96EE4")]
	public interface SecondDegreePolynomial { }

	[ComImport, Guid("9FC57828-6F24-472D-9807-B2CC2032E71E")]
	public interface StandardMolodensky { }

	[ComImport, Guid("65E53EB2-D6B3-4D41-93BF-454A70827A8E"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DGMStringCollection { }

	[ComImport, Guid("F7DA63D1-13D2-493B-9396-39E3CF50F08F")]
	public interface UnitAndFormatSpec { }

	[ComImport, Guid("AC13E5DF-AFF4-4B22-B3F1-5B7DB8A88B02")]
	public interface ProjSpace { }

	[ComImport, Guid("F6FCDADA-4204-4C96-9387-DEAFC6DB43BA")]
	public interface GeogSpace { }

	[ComImport, Guid("7E63615E-C4AB-4BD4-AAD0-784610185BB2")]
	public interface PaperSpace { }

	[ComImport, Guid("947E6617-217C-47B6-AE94-460DEA33EB4F")]
	public interface SingleParameterConstraint { }

	[ComImport, Guid("5981F1D8-AF7E-4054-B251-25BFB3D2DC1A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DGMSingleParameterConstraints { }

	[ComImport, Guid("5981F1D8-AF7E-4054-B251-25BFB3D2DC1A"), CoClass(typeof(SingleParameterConstraintsClass))]
	public interface SingleParameterConstraints : DGMSingleParameterConstraints { }

	[ComImport, Guid("0727EB1F-C569-49B6-B979-F0C93C143562")]
	public interface Link { }

	[ComImport, Guid("C7A7AE08-1697-48A4-9231-8A9A7FEB246C"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DGMDatumTransformation
	{
		CSDatumTransformationModelConstants ModelTypeVal { get; set; }
		string ModelTypeStr { get; set; }
		CSGeodeticDatumConstants ForwardInputSpaceGeodeticDatumVal { get; set; }
		string ForwardInputSpaceGeodeticDatumStr { get; set; }
		CSGeodeticDatumConstants ForwardOutputSpaceGeodeticDatumVal { get; set; }
		string ForwardOutputSpaceGeodeticDatumStr { get; set; }
		CSDatumTransformationDirectionConstants Direction { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		BursaWolf BursaWolf { get; }
		ComplexPolynomial ComplexPolynomial { get; }
		MultipleRegression MultipleRegression { get; }
		SecondDegreePolynomial SecondDegreePolynomial { get; }
		StandardMolodensky StandardMolodensky { get; }
		DGMStringCollection DatumTransModelTypeStrings { get; }
		DGMStringCollection GeodeticDatumStrings { get; }
		void CopyTo(DGMDatumTransformation DatumTransformationDest);
		void IsTransformationValid(CSPointConstants InputPointType, int InputSpaceID, CSPointConstants OutputPointType, int OutputSpaceID, out bool IsValid);
		void TransformPoints(CSPointConstants InputPointType, int InputSpaceID, CSPointConstants OutputPointType, int OutputSpaceID, int Count, ref Array Points);
		void TransformPoint(CSPointConstants InputPointType, int InputSpaceID, CSPointConstants OutputPointType, int OutputSpaceID, ref double X, ref double Y, ref double Z);
	}

	[ComImport, Guid("5BE87872-A2CD-4B0B-8143-409A838F9FE1"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DGMDatumTransformation2
	{
		CSDatumTransformationModelConstants ModelTypeVal { get; set; }
		string ModelTypeStr { get; set; }
		CSGeodeticDatumConstants ForwardInputSpaceGeodeticDatumVal { get; set; }
		string ForwardInputSpaceGeodeticDatumStr { get; set; }
		CSGeodeticDatumConstants ForwardOutputSpaceGeodeticDatumVal { get; set; }
		string ForwardOutputSpaceGeodeticDatumStr { get; set; }
		CSDatumTransformationDirectionConstants Direction { get; set; }
		string Name { get; set; }
		string Description { get; set; }
		BursaWolf BursaWolf { get; }
		ComplexPolynomial ComplexPolynomial { get; }
		MultipleRegression MultipleRegression { get; }
		SecondDegreePolynomial SecondDegreePolynomial { get; }
		StandardMolodensky StandardMolodensky { get; }
		DGMStringCollection DatumTransModelTypeStrings { get; }
		DGMStringCollection GeodeticDatumStrings { get; }
		void CopyTo(DGMDatumTransformation DatumTransformationDest);
		void IsTransformationValid(CSPointConstants InputPointType, int InputSpaceID, CSPointConstants OutputPointType, int OutputSpaceID, out bool IsValid);
		void TransformPoints(CSPointConstants InputPointType, int InputSpaceID, CSPointConstants OutputPointType, int OutputSpaceID, int Count, ref Array Points);
		void TransformPoint(CSPointConstants InputPointType, int InputSpaceID, CSPointConstants OutputPointType, int OutputSpaceID, ref double X, ref double Y, ref double Z);
		string UserSuppliedConfigurationParameters { get; set; }
	}

	/// <summary>
	/// Empty in this stub. Code holding a DatumTransformation, which derives only from this
	/// interface, can call none of the members that DGMDatumTransformation2 declares, such as
	/// ModelTypeVal or TransformPoint.
	/// </summary>
	[ComImport, Guid("C9BF3501-7C10-4D00-BD69-132AD0B91B7A"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface DGMDatumTransformation3 { }

	[ComImport, Guid("C9BF3501-7C10-4D00-BD69-132AD0B91B7A"), CoClass(typeof(DatumTransformationClass))]
	public interface DatumTransformation : DGMDatumTransformation3 { }
}
