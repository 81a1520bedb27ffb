/*
 * Adds refurbishing from a data package to the inherited flashing events.
 */
using Nokia.CareSuite.DataPackages;

namespace ElmeNia.Connectivity.Castor
{
    public interface IRefurbish : IFlashing
    {
        void StartRefurbishAsync(DataPackageInfo dataPackage);
    }
}
