namespace NetFwTypeLib {
    using System.Runtime.InteropServices;


    // From typelib GUID: 58fbcf7c-e7a9-467c-80b3-fc65e8fcca08 (netfwpub.dll), written as the
    // generated files beside it, with the members this program uses.

    [TypeIdentifier("58fbcf7c-e7a9-467c-80b3-fc65e8fcca08", "NetFwTypeLib.NET_FW_IP_PROTOCOL_")]
    public enum NET_FW_IP_PROTOCOL_ {

        NET_FW_IP_PROTOCOL_UDP = 17,
    }
}
