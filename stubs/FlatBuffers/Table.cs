// Hands on to Google.FlatBuffers: the generated code writes bb and bb_pos, which the package's
// Table keeps read-only, so this Table holds them and reads through the package's.
using System;
using Google.FlatBuffers;

namespace FlatBuffers
{
    public struct Table
    {
        public int bb_pos;
        public ByteBuffer bb;

        Google.FlatBuffers.Table Read { get { return new Google.FlatBuffers.Table(bb_pos, bb); } }

        public int __offset(int vtableOffset) { return Read.__offset(vtableOffset); }
        public string __string(int offset) { return Read.__string(offset); }
        public int __vector_len(int offset) { return Read.__vector_len(offset); }
        public int __vector(int offset) { return Read.__vector(offset); }
        public ArraySegment<byte>? __vector_as_arraysegment(int offset) { return Read.__vector_as_arraysegment(offset); }
        public T[] __vector_as_array<T>(int offset) where T : struct { return Read.__vector_as_array<T>(offset); }
    }
}
