/*
 * Pairs a ByteBuffer with a position that locates a FlatBuffers struct inside it.
 */
namespace FlatBuffers
{

    /// @cond FLATBUFFERS_INTERNAL
    public struct Struct
    {
        public int bb_pos;
        public ByteBuffer bb;
    }

    /// @endcond
}
