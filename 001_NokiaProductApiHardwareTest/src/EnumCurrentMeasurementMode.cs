/*
 * Current measurement targets: vibra, Rx/Tx bands, sleep, lights and break, numbered
 * consecutively.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumCurrentMeasurementMode
{
    eCurrentMeasurementModeVibra = 1,
    eCurrentMeasurementModeRx900,
    eCurrentMeasurementModeRx1800,
    eCurrentMeasurementModeRx1900,
    eCurrentMeasurementModeTx900,
    eCurrentMeasurementModeTx1800,
    eCurrentMeasurementModeTx1900,
    eCurrentMeasurementModeSleepReset,
    eCurrentMeasurementModeSleepPoweroff,
    eCurrentMeasurementModeLightsKbd,
    eCurrentMeasurementModeLightsDisplay,
    eCurrentMeasurementModeBreak,
    eCurrentMeasurementModeRx850,
    eCurrentMeasurementModeTx850,
    eCurrentMeasurementModeWcdmaRx,
    eCurrentMeasurementModeWcdmaTx
}
