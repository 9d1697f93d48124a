/*
 * Declares COM dispatch interfaces and one enum that let managed code drive a host's command, menu
 * and toolbar object model by late binding. Every interface is IDispatch-based, so each call is
 * routed by its DispId through IDispatch::Invoke. Only the DispIds, the parameter marshalling and
 * the GUIDs must match the server; the order of members does not matter. Navigation runs from
 * collection to item: MenuBars.Item yields a MenuBar, whose MenuItems hold MenuItem objects, and
 * ToolBars.Add yields a ToolBar, whose ToolBarButtons hold ToolBarButton objects. The
 * TypeIdentifier attributes mark these as embedded, type-equivalent declarations, so the runtime
 * matches them with same-identity types declared in other assemblies.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Pelrenor.PelvoLio.PelvoLio
{
    /// <summary>
    /// The scope and identifier given to TypeIdentifier let the runtime treat this enum as
    /// equivalent to an enum with the same pair in another assembly.
    /// </summary>
    [TypeIdentifier("76836dc1-ab3b-11cf-83df-0800364aff01", "Pelrenor.PelvoLio.PelvoLio.InitialDockingConstants")]
    public enum InitialDockingConstants
    {
        gmDockTop = 10240,
        gmDockBottom = 33280,
        gmDockLeft = 5120,
        gmDockRight = 16640,
        /// <summary>
        /// gmDockNoAlign is 0, so it is also the value of default(InitialDockingConstants) and of
        /// any unset field of this type.
        /// </summary>
        gmDockNoAlign = 0
    }

    [Guid("D8172C18-6296-11D1-BC6B-080036D10B03"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Category
    {
        /// <summary>
        /// Typed as object and marshalled as a bare IDispatch, so the caller must cast it to an
        /// interface such as Commands; the cast queries the COM object for that interface's GUID
        /// and throws InvalidCastException if the object does not support it.
        /// </summary>
        [DispId(2)]
        object Commands
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(2)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }

    [Guid("D8172C1A-6296-11D1-BC6B-080036D10B03"), DefaultMember("Item"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Categories
    {
        /// <summary>
        /// DispId -4 is DISPID_NEWENUM, and the server returns an IEnumVARIANT that the custom
        /// marshaler wraps as an IEnumerator. That makes foreach over a Categories object work by
        /// the GetEnumerator pattern, even though the interface does not implement IEnumerable. The
        /// marshaler is named by its full strong name and must resolve when the call is made.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [Guid("D8172C14-6296-11D1-BC6B-080036D10B03"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier]
    public interface Command
    {
        [DispId(1)]
        int CommandID
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(1)]
            get;
        }
        [DispId(3)]
        string ProgID
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    [DefaultMember("Item"), Guid("D8172C16-6296-11D1-BC6B-080036D10B03"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface Commands
    {
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [Guid("D8172C1E-6296-11D1-BC6B-080036D10B03"), DefaultMember("Item"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MenuItems
    {
        /// <summary>
        /// DispId 0 is the dispatch default member, matching DefaultMember("Item"); the result
        /// arrives as IDispatch and is cast to MenuItem on return.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        MenuItem Item(int nIndex);

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(2)]
            get;
        }

        /// <summary>
        /// Both position arguments are optional VARIANTs; when a C# caller omits one, Type.Missing
        /// is passed and reaches the server as a missing-parameter VARIANT. The new entry comes
        /// back as an untyped IDispatch object rather than a MenuItem, so it needs a cast before
        /// its Name can be used.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [In] int nCommandID, [In] int nLevel, [In] int nFlag, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vBeforeIndex, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vAfterIndex);

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(5)]
        void Remove(int nIndex);
    }

    [TypeIdentifier, Guid("D8172C1C-6296-11D1-BC6B-080036D10B03"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface MenuItem
    {
        [DispId(6)]
        string Name
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
            // Getter and setter share DispId 6; the dispatch call tells them apart as property-get
            // versus property-put, and the assigned string is passed as a BSTR.
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
            [param: MarshalAs(UnmanagedType.BStr)]
            set;
        }
    }

    [Guid("D8172C20-6296-11D1-BC6B-080036D10B03"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface MenuBar
    {
        [DispId(4)]
        MenuItems MenuItems
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(4)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(5)]
        void ResetAll();

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
        void Update();
    }

    [DefaultMember("Item"), Guid("D8172C22-6296-11D1-BC6B-080036D10B03"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, ComImport]
    public interface MenuBars
    {
        /// <summary>
        /// vIndex is sent as a VARIANT, so a number or a string can be passed unchanged and the
        /// server decides how to resolve it.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        MenuBar Item([MarshalAs(UnmanagedType.Struct), In] object vIndex);
    }

    [Guid("D8172C34-6296-11D1-BC6B-080036D10B03"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeIdentifier, ComImport]
    public interface ToolBar
    {
        [DispId(3)]
        string Name
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(3)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
        [DispId(4)]
        ToolBarButtons ToolBarButtons
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(4)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        [DispId(5)]
        bool BuiltIn
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(5)]
            get;
        }
        [DispId(6)]
        bool Visible
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
            get;
            // bool members on a dispatch interface travel as VARIANT_BOOL, so true is sent as -1
            // rather than 1.
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(6)]
            set;
        }
    }

    [TypeIdentifier, Guid("D8172C38-6296-11D1-BC6B-080036D10B03"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ToolBarButton
    {
        [DispId(3)]
        int CommandID
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(3)]
            get;
        }
        [DispId(4)]
        bool BuiltInCommand
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(4)]
            get;
        }
    }

    [DefaultMember("Item"), Guid("D8172C36-6296-11D1-BC6B-080036D10B03"), TypeIdentifier, ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ToolBarButtons
    {
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(0)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        ToolBarButton Item(int nIndex);

        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.PreserveSig), DispId(2)]
            get;
        }

        /// <summary>
        /// Unlike MenuItems.Add, the result is already typed as ToolBarButton, so no cast is
        /// needed; omitted position arguments are passed as Type.Missing in the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(4)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        ToolBarButton Add(int nCommandID, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vBeforeIndex, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vAfterIndex);

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(5)]
        void Remove(int nIndex);

        /// <summary>
        /// Lets foreach walk ToolBarButtons in the same way as Categories, alongside the Count and
        /// Item pair for access by index.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }

    [TypeIdentifier, Guid("D8172C32-6296-11D1-BC6B-080036D10B03"), DefaultMember("Item"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), ComImport]
    public interface ToolBars
    {
        /// <summary>
        /// vInitialDockedPosition is an optional VARIANT; a boxed InitialDockingConstants value is
        /// marshalled as its underlying int, and omitting the argument sends a missing-parameter
        /// VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(7)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        ToolBar Add([In, MarshalAs(UnmanagedType.BStr)] string bstrName, [Optional, In, MarshalAs(UnmanagedType.Struct)] object vInitialDockedPosition);

        /// <summary>
        /// Takes a VARIANT index like MenuBars.Item, whereas MenuItems.Remove and
        /// ToolBarButtons.Remove take a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig), DispId(8)]
        void Remove([MarshalAs(UnmanagedType.Struct), In] object vIndex);

        [MethodImpl(MethodImplOptions.PreserveSig), DispId(-4)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        IEnumerator GetEnumerator();
    }
}
