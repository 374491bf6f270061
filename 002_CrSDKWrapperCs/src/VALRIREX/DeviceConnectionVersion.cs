/*
 * Connection version as a uint enum without named members; OnConnected receives it.
 */
namespace VALRIREX
{
    public enum DeviceConnectionVersion : uint
    {
    }
}
