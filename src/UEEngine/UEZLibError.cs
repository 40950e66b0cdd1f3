/*
 * Result code for the zlib calls; GZ_OK is its only value.
 */
namespace UEEngine
{
    public enum UEZLibError
    {
        GZ_OK,
    }
}
