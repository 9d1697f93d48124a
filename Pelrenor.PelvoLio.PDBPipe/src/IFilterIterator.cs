/*
 * Declares a COM interface that reports a filter's plan as a VARIANT and measures cost; both cost
 * arguments go by reference, so the callee may read and overwrite them.
 */
namespace Pelrenor.PelvoLio.PDBPipe
{
    using System;
    using System.Runtime.InteropServices;

    [ComImport, Guid("097133DE-9D72-11D5-9283-0000E22B9EF0"), TypeLibType(0x1110)]
    public interface IFilterIterator
    {
        [DispId(1)]
        object ShowPlan { [TypeLibFunc(0x40)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        [TypeLibFunc(0x40)]
        void MeasureCost([In, Out] ref int plCount, [In, Out] ref double pdTime);
    }
}
