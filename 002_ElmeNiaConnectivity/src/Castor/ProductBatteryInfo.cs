/*
 * A read-only pair of a charging flag and a battery level, which the adapters fill as a fraction.
 */
namespace ElmeNia.Connectivity.Castor
{
    public class ProductBatteryInfo
    {
        public ProductBatteryInfo(bool charging, float level)
        {
            Charging = charging;
            Level = level;
        }

        public bool Charging { get; private set; }

        public float Level { get; private set; }
    }
}
