/*
 * Declares the firewall rule collection as a COM interface that also serves as a .NET IEnumerable.
 * Add takes a rule as a COM interface pointer. GetEnumerator uses dispatch ID -4, and its result
 * passes through EnumeratorToEnumVariantMarshaler, which wraps the COM enumerator so foreach can
 * walk the rules.
 */
namespace NetFwTypeLib {
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    // Generated from typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08
    // from file: C:\WINDOWS\system32\netfwpub.dll

    #pragma warning disable 108 // new keyword hiding
    #pragma warning disable 114 // new keyword hiding

    [ComImport()]
    [TypeIdentifier()]
    [Guid("9C4C6277-5027-441E-AFAE-CA1F542DA009")]
    public interface INetFwRules : IEnumerable {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [DispId(2)]
        void Add([In()] [MarshalAs(UnmanagedType.Interface)] INetFwRule rule);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        [DispId(-4)]
        new IEnumerator GetEnumerator();
    }
}
