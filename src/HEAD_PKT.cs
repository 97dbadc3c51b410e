/*
 * Packed heads that start the request and reply packets: 7 bytes for a request and 8 for a reply.
 * The sequence number sits at offset 4 and 2 respectively, and the length is kept as two raw
 * bytes.
 */
using System.Runtime.InteropServices;

namespace NetConfig
{
	public class HEAD_PKT
	{
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _REQ_HEAD_T
		{
			public byte _HEAD;
			public byte _TYPE;
			public byte _COMMAND;
			public byte _PARAM;
			public byte _SEQ_NO;
			public fixed byte _LENGTH[2];
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _RSP_HEAD_T
		{
			public byte _HEAD;
			public byte _TYPE;
			public byte _SEQ_NO;
			public byte _MESSAGE;
			public byte _PARAM;
			public byte _FLAG;
			public fixed byte _LENGTH[2];
		}
	}
}
