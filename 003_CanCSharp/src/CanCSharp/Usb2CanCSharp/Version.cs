/*
 * A compile-time constant, so referencing assemblies embed 183 until they are rebuilt.
 */
namespace CanCSharp.Usb2CanCSharp 
{
    public static class Version 
    {
        public const int CANCSHARP_API_VERSION = 183;
    }
}
