/*
 * Lists boot-mode failure codes and the boot modes themselves. The unchecked casts let the error
 * literals above int.MaxValue be stored as negative int values.
 */
namespace Nokia.ProductApi.HardwareTest
{
	// DERIVED TYPES DEFINED IN THIS FILE
	// EnumBootModeErrors
	// EnumBootMode

	public enum EnumBootModeErrors
	{
		BOOTMODE_E_FAILED = unchecked((int)0x840F0B00),
		BOOTMODE_E_INVALID_COMMAND = unchecked((int)0x840F0B01),
		BOOTMODE_E_INVALID_MODE = unchecked((int)0x840F0B02),
		BOOTMODE_E_INVALID_SYSTEM = unchecked((int)0x840F0B03),
		BOOTMODE_E_WRONG_RESPONSE = unchecked((int)0x840F0B04),
		BOOTMODE_E_WRONG_COMMAND_RESPONSE = unchecked((int)0x840F0B05),
		BOOTMODE_E_WRONG_BOOTMODE_RESPONSE = unchecked((int)0x840F0B06),
	}
	/// <summary>
	/// Boot modes.
	/// </summary>
	public enum EnumBootMode
	{
		/// <summary>
		/// The modes run without gaps from 0x00 to 0x06, so any value in that range casts to a
		/// named member.
		/// </summary>
		eBootModeNormal = 0x00,
		eBootModeUpdate = 0x01,
		eBootModeProduction = 0x02,
		eBootModeProductionPanel = 0x03,
		eBootModeProductionFlali = 0x04,
		eBootModeProductionFinui = 0x05,
		eBootModeProductionLabel = 0x06,
	}
}
