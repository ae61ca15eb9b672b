// Hands on to Google.FlatBuffers' builder under the names that the generated code calls.
namespace FlatBuffers
{
    public class FlatBufferBuilder : Google.FlatBuffers.FlatBufferBuilder
    {
        public FlatBufferBuilder(int initialSize) : base(initialSize) { }

        public void StartObject(int numfields) { StartTable(numfields); }
        public int EndObject() { return EndTable(); }
    }
}
