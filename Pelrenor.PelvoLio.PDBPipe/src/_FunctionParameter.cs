using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.CustomMarshalers;

namespace Pelrenor.PelvoLio.PDBPipe
{

	/// <summary>
    /// Represents a parameter which should be passed to a query function.
	/// </summary>
	[ComImport, Guid("53B99985-E7E7-11D4-A39A-080036872004"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible), DefaultMember("Value")]
	public interface _FunctionParameter
    {
        /// <summary>
        /// Moves the enumerator to the next function parameter.
        /// </summary>
        [DispId(7)]
        void MoveNext();

        /// <summary>
        /// Resets the enumerator to its initial state.
        /// </summary>
        [DispId(8)]
        void Reset();

        /// <summary>
        /// Asserts that any stored parameters are valid.
        /// </summary>
        [DispId(9)]
        void Validate();

        /// <summary>
        /// Disables or turns off evaluation of the current function object.
        /// </summary>
        [DispId(10),TypeLibFunc(TypeLibFuncFlags.FHidden)]
        void DisableEvaluation();
    }
}
