// Stand-in for Nokia.ProductApi.EnergyManagement (COM): charging state and battery bar of a product.
namespace Nokia.ProductApi.EnergyManagement
{
    public interface EnergyManagement
    {
        IEnergyManagementCharging EnergyManagementCharging { get; }
    }

    public interface IEnergyManagementCharging
    {
    }

    public interface IEnergyManagementCharging5 : IEnergyManagementCharging
    {
        EnumEnergyManagementChargerStatus GetChargerStatus();

        BatteryBar GetBatteryBar();
    }

    public enum EnumEnergyManagementChargerStatus
    {
        NotCharging,
        Charging
    }

    public sealed class BatteryBar
    {
        public BatteryBar(int maximum, int remaining)
        {
            Maximum = maximum;
            Remaining = remaining;
        }

        public int Maximum { get; private set; }

        public int Remaining { get; private set; }
    }
}
