/*
 * Lets an object bind to an offset within a ByteBuffer and expose that buffer.
 */
namespace FlatBuffers
{
    /// @cond FLATBUFFERS_INTERNAL
    public interface IFlatbufferObject
    {
        void __init(int _i, ByteBuffer _bb);
        ByteBuffer ByteBuffer { get; }
    }
    /// @endcond
}
