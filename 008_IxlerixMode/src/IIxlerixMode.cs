/*
 * Contract for querying, switching, restarting and powering off the device mode.
 */
namespace Ixlerix.Mode
{
    public interface IIxlerixMode
    {
        void Initialize();

        void ModeChange(ProductMode targetMode);

        void PowerOff();

        ProductMode ModeQuery();

        void Restart();
    }
}
