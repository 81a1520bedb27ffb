/*
 * Defines the compass failure codes and the status values that a calibration run reports. The
 * error constants need unchecked casts because their literals exceed int.MaxValue, which leaves
 * them negative as int.
 */
namespace Nokia.ProductApi.HardwareTest
{
	// DERIVED TYPES DEFINED IN THIS FILE
	// EnumCompassErrors
	// EnumCompassCalibrationStatus

	public enum EnumCompassErrors
	{
		/// <summary>
		/// The codes are not contiguous: after the ...1809 member they resume at ...1810. A member
		/// can therefore not be worked out from the previous one by adding one.
		/// </summary>
		COMPASS_E_NOT_IMPLEMENTED = unchecked((int)0x840F1800),
		COMPASS_E_POINTER = unchecked((int)0x840F1801),
		COMPASS_E_PARAMETER = unchecked((int)0x840F1802),
		COMPASS_E_RESP_STATUS = unchecked((int)0x840F1803),
		COMPASS_E_NO_SUBBLOCK = unchecked((int)0x840F1804),
		COMPASS_E_SUBBLOCK_STATUS = unchecked((int)0x840F1805),
		COMPASS_E_CALIBRATION_ACTIVE = unchecked((int)0x840F1806),
		COMPASS_E_CALIBRATION_NOT_ACTIVE = unchecked((int)0x840F1807),
		COMPASS_E_RESP_SENSOR_FAIL = unchecked((int)0x840F1808),
		COMPASS_E_RESP_SENSOR_NO_SUPPORT = unchecked((int)0x840F1809),
		COMPASS_E_RESP_SENSOR_UNKNOWN_ERROR = unchecked((int)0x840F1810),
		COMPASS_E_RESP_SENSOR_NO_SET_DATA = unchecked((int)0x840F1811),
		COMPASS_E_RESP_SENSOR_NO_CAL_DATA = unchecked((int)0x840F1812),
		COMPASS_E_RESP_SENSOR_OLD_CAL_DATA = unchecked((int)0x840F1813),
		COMPASS_E_RESP_SENSOR_NOT_VAL_CAL_DATA = unchecked((int)0x840F1814),
		COMPASS_E_RESP_SENSOR_VALUE_CHANGE = unchecked((int)0x840F1815),
		COMPASS_E_RESP_SENSOR_VALUE_MON_RIGHT = unchecked((int)0x840F1816),
		COMPASS_E_RESP_SENSOR_VALUE_MON_LEFT = unchecked((int)0x840F1817),
		COMPASS_E_RESP_SENSOR_VALUE_MON_REACH = unchecked((int)0x840F1818),
		COMPASS_E_RESP_SENSOR_STANDBY = unchecked((int)0x840F1819),
		COMPASS_E_RESP_SENSOR_TIMEOUT = unchecked((int)0x840F1820),
		COMPASS_E_RESP_SENSOR_TILT = unchecked((int)0x840F1821),
		COMPASS_E_RESP_SENSOR_CAL_TOO_FAST = unchecked((int)0x840F1822),
		COMPASS_E_RESP_SENSOR_CAL_NOT_ROT = unchecked((int)0x840F1823),
	}

	/// <summary>
	/// Status codes of compass calibration process.
	/// </summary>
	public enum EnumCompassCalibrationStatus
	{
		/// <summary>
		/// Calibration successful.
		/// </summary>
		eCompassCalibrationOk = 0x00,
		/// <summary>
		/// Calibration failed somehow, no specific reason
		/// </summary>
		eCompassCalibrationFail = 0x01,

		/// <summary>
		/// The status values between 0x01 and 0x0B have no name. Casting such a number gives an
		/// enum whose ToString returns only the digits, so unnamed results need explicit handling.
		/// </summary>
		eCompassCalibrationTimeout = 0x0B,
		eCompassCalibrationTilt = 0x0C,
		eCompassCalibrationTooFast = 0x0D,
		eCompassCalibrationNoRotation = 0x0E,
		/// <summary>
		/// 0xFF sits at the top of the byte range, well apart from the failure reasons.
		/// </summary>
		eCompassCalibrationUserAbort = 0xFF,
	}
}
