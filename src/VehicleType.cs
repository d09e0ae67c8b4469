/*
 * Enum listing five vehicle kinds, each a plain value with no data.
 */
namespace Frogger
{
    public enum VehicleType
    {
        HotRod,
        HotRod2,
        Tractor,
        BigRig,
        Car
    }
}
