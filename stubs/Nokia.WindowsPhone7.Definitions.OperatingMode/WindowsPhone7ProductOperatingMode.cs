// Stand-in for Nokia.WindowsPhone7.Definitions.OperatingMode: operating modes of a Windows Phone 7 (Wezen) phone.
namespace Nokia.WindowsPhone7.Definitions.OperatingMode
{
    public enum WindowsPhone7ProductOperatingMode
    {
        Unknown,
        Normal,
        Flash
    }
}
