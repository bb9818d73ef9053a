/*
 * Declares managed views of two Shell COM interfaces, a folder and its collection of items, so
 * .NET code can call them through COM interop. Calling Folder.Items yields a FolderItems, which
 * callers can walk with foreach. CopyHere hands an item to the folder. Both interfaces carry GUID
 * and TypeIdentifier attributes, so the runtime treats them as equivalent to other definitions
 * with the same GUID.
 */
using System;
using System.Collections;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Shell32 {
    /// <summary>
    /// ComImport and the GUID bind this interface to the existing COM interface. DefaultMember
    /// makes Title the default member.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("BBCBDE60-C3FF-11CE-8350-444553540000")]
    [System.Reflection.DefaultMemberAttribute("Title")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface Folder {
        
        /// <summary>
        /// Dispatch ID 0 is the COM default value, which matches the DefaultMember attribute, and
        /// the BSTR result is marshalled to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0)]
        string Title {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [System.Runtime.InteropServices.DispIdAttribute(0)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            get;
        }
        
        /// <summary>
        /// Calls go by these dispatch IDs, so each ID must match the COM type library.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743812)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        FolderItems Items();
        
        /// <summary>
        /// Both arguments are marshalled as VARIANTs, and vOptions may be omitted.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743816)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void CopyHere(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                    object vItem, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OptionalAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
                    object vOptions);
    }

    /// <summary>
    /// Inherits IEnumerable so that foreach can walk the items through GetEnumerator below.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("744129E0-CBE5-11CE-8350-444553540000")]
    [System.Runtime.InteropServices.TypeIdentifierAttribute()]
    public interface FolderItems : System.Collections.IEnumerable {

        /// <summary>
        /// Dispatch ID -4 is the standard COM new-enumerator ID. The custom marshaler wraps the
        /// returned IEnumVARIANT as a managed IEnumerator, and new hides the inherited
        /// GetEnumerator.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-4)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, Cust" +
            "omMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
    }

}
