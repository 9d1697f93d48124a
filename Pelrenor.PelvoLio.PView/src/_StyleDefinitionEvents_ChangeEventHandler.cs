/*
 * Parameterless void delegate type whose signature matches the Change callback.
 */
namespace Pelrenor.PelvoLio.PView
{
    using System.Runtime.InteropServices;


    [ComVisible(false)]
    public delegate void _StyleDefinitionEvents_ChangeEventHandler();
}
