// Stand-in: declaration of the GIS host's (PelvoLio) Application COM type with the members the toolbar installer
// calls; the first commit does not hold it. The host is not rebuilt: this only lets the installer compile, and it works
// only against the host's registered server. It follows the embedded host types beside it, but the first commit
// gives neither its IID nor its DispIds: the Guid is the new one the loader's stand-in uses, and the members
// carry no DispId. Like the members beside it, each is PreserveSig: a failing HRESULT raises no exception.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PelvoLio
{
    [Guid("5B0E2C51-3D7A-4F0E-9C61-2F4E1A8B7D01"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Application
    {
        bool Visible { [MethodImpl(MethodImplOptions.PreserveSig)] set; }
        MenuBars MenuBars { [MethodImpl(MethodImplOptions.PreserveSig)] get; }
        object Categories { [MethodImpl(MethodImplOptions.PreserveSig)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
        ToolBars ToolBars { [MethodImpl(MethodImplOptions.PreserveSig)] get; }
        string Path { [MethodImpl(MethodImplOptions.PreserveSig)] get; }
        [MethodImpl(MethodImplOptions.PreserveSig)] void BeginProgressBar();
        [MethodImpl(MethodImplOptions.PreserveSig)] void BeginInterruptProcessing();
        [MethodImpl(MethodImplOptions.PreserveSig)] void BeginWaitCursor();
        [MethodImpl(MethodImplOptions.PreserveSig)] void SetProgressBarRange(int nMin, int nMax);
        [MethodImpl(MethodImplOptions.PreserveSig)] void SetProgressBarPosition(int nPosition);
        [MethodImpl(MethodImplOptions.PreserveSig)] void SetStatusBar(string bstrText, int nValue);
        [MethodImpl(MethodImplOptions.PreserveSig)] void PollInterrupt();
        [MethodImpl(MethodImplOptions.PreserveSig)] void EndWaitCursor();
        [MethodImpl(MethodImplOptions.PreserveSig)] void EndProgressBar();
        [MethodImpl(MethodImplOptions.PreserveSig)] void EndInterruptProcessing();
        [MethodImpl(MethodImplOptions.PreserveSig)] void Quit();
    }
}
