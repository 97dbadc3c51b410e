/*
 * Declares the COM interface used to read the Windows Firewall policy: the active profile types
 * and the rule collection. TypeIdentifier marks it for type equivalence, so it matches any other
 * declaration with the same GUID. Each DispId fixes the dispatch slot of its member.
 */
namespace NetFwTypeLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    // Generated from typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08
    // typelib.name: Microsoft Windows Firewall Settings Common 1.0 Type Library

    #pragma warning disable 108 // new keyword hiding
    #pragma warning disable 114 // new keyword hiding

    [ComImport()]
    [Guid("98325047-C671-4174-8D81-DEFCD3F03186")]
    [TypeIdentifier()]
    public interface INetFwPolicy2 {
        [DispId(1)]
        int CurrentProfileTypes {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            get;
        }
        [DispId(7)]
        INetFwRules Rules {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(7)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
}
