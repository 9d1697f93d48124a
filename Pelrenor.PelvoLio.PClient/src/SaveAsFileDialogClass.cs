namespace Pelrenor.PelvoLio.PClient
{
    using System.Runtime.InteropServices;

    // 
    // This file contains the following class wrapper definitions:
    //
    // SaveAsFileDialogClass = class
    // 

    // 
    // CoClass:   SaveAsFileDialogClass
    // Guid:      E921BA27-2E62-11D0-826F-080036FE2802
    //

    /// <summary>
    /// 
    ///             Object DGMSaveAsFileDialog
    ///         
    /// </summary>
    [Guid("E921BA27-2E62-11D0-826F-080036FE2802")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType((short)18)]
    [ComImport()]
    public class SaveAsFileDialogClass : _DGMSaveAsFileDialog, SaveAsFileDialog
    {

        /// <summary>
        /// 
        ///             Shows the file Save As dialog box.
        ///         
        /// </summary>
        [DispId(0x6002000e)]
        public virtual extern void Show();
    }
}
