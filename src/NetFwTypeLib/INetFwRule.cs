/*
 * Declares the firewall rule COM interface and the two enums its Action and Direction properties
 * use. Each property maps to a fixed dispatch ID. Strings cross the COM boundary as BSTRs, and
 * setters mark their values as In. Through these, a rule's name, protocol, local ports, direction,
 * enabled state and action can be read and written.
 */
namespace NetFwTypeLib {
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    // Generated from typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08
    // from file: C:\WINDOWS\system32\netfwpub.dll

    #pragma warning disable 108 // new keyword hiding
    #pragma warning disable 114 // new keyword hiding

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_ACTION_")]
    public enum NET_FW_ACTION_ {

        /// <summary>
        /// The action enum has no explicit values, so it starts at 0: BLOCK is 0, ALLOW is 1 and
        /// MAX is 2.
        /// </summary>
        NET_FW_ACTION_BLOCK,

        NET_FW_ACTION_ALLOW,

        NET_FW_ACTION_MAX,
    }

    // Generated from typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08
    // from file: C:\WINDOWS\system32\netfwpub.dll
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_RULE_DIRECTION_")]
    public enum NET_FW_RULE_DIRECTION_ {

        /// <summary>
        /// Direction starts at 1, so IN is 1, OUT is 2 and MAX is 3. A field of this type left at
        /// its default value 0 matches no named member.
        /// </summary>
        NET_FW_RULE_DIR_IN = 1,

        NET_FW_RULE_DIR_OUT,

        NET_FW_RULE_DIR_MAX,
    }

    // Generated from typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08
    // from file: C:\WINDOWS\system32\netfwpub.dll

    [ComImport()]
    [Guid("AF230D27-BABA-4E42-ACED-F524F22CFCE2")]
    [TypeIdentifier()]
    public interface INetFwRule {
        [DispId(1)]
        string Name {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(1)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(1)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Protocol is declared as a plain int, so the caller supplies the numeric protocol code
        /// directly.
        /// </summary>
        [DispId(5)]
        int Protocol {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(5)]
            [param: In()]
            set;
        }
        /// <summary>
        /// LocalPorts is carried as text rather than as a number, in both the getter and the
        /// setter.
        /// </summary>
        [DispId(6)]
        string LocalPorts {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [DispId(6)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(6)]
            [param: MarshalAs(UnmanagedType.BStr)]
            [param: In()]
            set;
        }
        /// <summary>
        /// Direction and Action are typed with the enums above, so the numbers that cross COM
        /// follow those enum definitions.
        /// </summary>
        [DispId(11)]
        NET_FW_RULE_DIRECTION_ Direction {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(11)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(11)]
            [param: In()]
            set;
        }
        [DispId(14)]
        bool Enabled {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(14)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(14)]
            [param: In()]
            set;
        }
        [DispId(18)]
        NET_FW_ACTION_ Action {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(18)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [DispId(18)]
            [param: In()]
            set;
        }
    }
}
