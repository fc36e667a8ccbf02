// Stand-in for the C++ standard library types the camera's native SDK hands to 007 (std::string
// as a block of native characters).
namespace std
{
    /// <summary>A native, zero-terminated character string as the SDK passes it to a handler.</summary>
    public unsafe struct NativeBlock
    {
        sbyte* data_;

        public NativeBlock(sbyte* data)
        {
            data_ = data;
        }

        public sbyte* c_str()
        {
            return data_;
        }
    }
}
