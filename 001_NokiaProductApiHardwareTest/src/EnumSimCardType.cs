/*
 * SIM card category, numbered from 0 to 5 in order.
 */
namespace Nokia.ProductApi.HardwareTest;

public enum EnumSimCardType
{
    eSimCardNormal,
    eSimCardTypeApproval,
    eSimCardTest,
    eSimCardUnknown,
    eSimCardNormalSpeFacility,
    eSimCardTypeApprovalSpeFacility
}
