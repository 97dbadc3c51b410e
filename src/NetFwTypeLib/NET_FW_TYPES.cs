namespace NetFwTypeLib {
    using System.Runtime.InteropServices;


    // Generated from typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08
    // from file: C:\WINDOWS\system32\netfwpub.dll

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_PROFILE_TYPE2_")]
    public enum NET_FW_PROFILE_TYPE2_ {
    }

    // Generated from typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08
    // from file: C:\WINDOWS\system32\netfwpub.dll
    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
    public enum NET_FW_IP_PROTOCOL_ {

        NET_FW_IP_PROTOCOL_UDP = 17,
    }
}
