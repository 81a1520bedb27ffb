/*
 * Describes a connected product: connection check, adaptation name, product and battery
 * information, and access to its refurbish and recovery interfaces.
 */
using Nokia.CareSuite.Connectivity;

namespace ElmeNia.Connectivity.Castor
{
    public interface IProduct
    {
        bool CheckIsConnected();

        string AdaptationName();
        ProductInfo Info();

        ProductBatteryInfo BatteryInfo();

        IRefurbish RefurbishInterface();
        IRecover RecoveryInterface();
    } 
}
