/*
 * Declares the numeric codes used in ambient light sensor testing: failure results, sensor
 * manufacturer and hardware identifiers, value selectors and server types. The types hold only
 * constants and no behaviour, so comparisons and casts work on the integer values, not the names,
 * and those numbers must stay unchanged.
 */
namespace Nokia.ProductApi.HardwareTest
{
	// DERIVED TYPES DEFINED IN THIS FILE
	// EnumAmbientLightSensorErrors
	// EnumAmbientLightSensorManufacturerId
	// EnumAmbientLightSensorHwType
	// EnumAmbientLightSensorValue
	// EnumAmbientLightSensorServerType

	public enum EnumAmbientLightSensorErrors
	{
		/// <summary>
		/// Each error constant needs unchecked because its literal is above int.MaxValue, and the
		/// cast wraps it to a negative int, so the high bit that marks a failing HRESULT is set.
		/// All members share their upper bytes and count up one by one from the ...00 member to the
		/// ...12 member.
		/// </summary>
		AMBIENTLIGHTSENSOR_E_NULL_POINTER = unchecked((int)0x840F1200),
		AMBIENTLIGHTSENSOR_E_PARAM_INVALID = unchecked((int)0x840F1201),
		AMBIENTLIGHTSENSOR_E_CALIBRATION_NOT_ACTIVE = unchecked((int)0x840F1202),
		AMBIENTLIGHTSENSOR_E_CALIBRATION_ACTIVE = unchecked((int)0x840F1203),
		AMBIENTLIGHTSENSOR_E_CALIBRATION_NOT_RUN = unchecked((int)0x840F1204),
		AMBIENTLIGHTSENSOR_E_REF_LEVEL_NOT_SET = unchecked((int)0x840F1205),
		AMBIENTLIGHTSENSOR_E_SERVER_FAIL = unchecked((int)0x840F1206),
		AMBIENTLIGHTSENSOR_E_NOT_SUPPORTED = unchecked((int)0x840F1207),
		AMBIENTLIGHTSENSOR_E_INVALID_RESP_MSG = unchecked((int)0x840F1208),
		AMBIENTLIGHTSENSOR_E_WRONG_RESP_MSG = unchecked((int)0x840F1209),
		AMBIENTLIGHTSENSOR_E_CALIBRATION_VALUE_NOT_SET = unchecked((int)0x840F120A),
		AMBIENTLIGHTSENSOR_E_WRONG_INTERFACE_VERSION = unchecked((int)0x840F120B),
		AMBIENTLIGHTSENSOR_E_VALUE_NOT_FOUND = unchecked((int)0x840F120C),
		AMBIENTLIGHTSENSOR_E_REFERENCEVALUE_TYPE_NOT_SUPPORTED = unchecked((int)0x840F120D),
		AMBIENTLIGHTSENSOR_E_WRITE_ONLY_CALIBRATIONCOEFFIENT_SUPPORTED = unchecked((int)0x840F120E),
		AMBIENTLIGHTSENSOR_E_SUBBLOCK_MISSING = unchecked((int)0x840F120F),
		AMBIENTLIGHTSENSOR_E_ILLEGAL_CONFIGURATION = unchecked((int)0x840F1210),
		AMBIENTLIGHTSENSOR_E_SERVER_TYPE_UNKNOWN = unchecked((int)0x840F1211),
		AMBIENTLIGHTSENSOR_E_MANUFACTURER_ID_UNKNOWN = unchecked((int)0x840F1212),
	}

	public enum EnumAmbientLightSensorManufacturerId
	{
		eAmbientLightSensorManufacturerIdNone = 0,
		/// <summary>
		/// The manufacturer numbers skip 2, so a member's position in the list is not its value.
		/// </summary>
		eAmbientLightSensorManufacturerIdRohm = 1,
		eAmbientLightSensorManufacturerIdOsram = 3,
		eAmbientLightSensorManufacturerIdCitizen = 4,
		eAmbientLightSensorManufacturerIdLiteOn = 5,
	}

	public enum EnumAmbientLightSensorHwType
	{
		eAmbientLightSensorHwTypeNotSupported = 0,
		eAmbientLightSensorHwTypeCharlie = 1,
		eAmbientLightSensorHwTypePoliwag = 2,
		eAmbientLightSensorHwTypeGreymon = 3,
		eAmbientLightSensorHwTypePupumon = 4,
		eAmbientLightSensorHwTypeDipro = 0xFE, // 254 decimal
	}

	public enum EnumAmbientLightSensorValue
	{
		eAmbientLightSensorValueIlluminance = 0,
		eAmbientLightSensorValueRaw = 1,
		eAmbientLightSensorValueIPhoto = 2,
		eAmbientLightSensorValueChannel0 = 3,
		eAmbientLightSensorValueChannel1 = 4,
		eAmbientLightSensorValueCalibrationCoefficient = 5,
		eAmbientLightSensorValueResistorCoefficient = 6,
		eAmbientLightSensorValueCalibrationCoefficient2 = 7,
		eAmbientLightSensorValueRef = 10,
		eAmbientLightSensorValueStartLevel = 0x1000, // 4096 decimal
	}

	public enum EnumAmbientLightSensorServerType
	{
		/// <summary>
		/// The nonzero server types are 1, 2 and 4, which are distinct bits, but the enum has no
		/// [Flags] attribute, so a combined value such as 6 prints from ToString as a bare number.
		/// </summary>
		eAmbientLightSensorTypeNone = 0,
		eAmbientLightSensorTypeSos = 1,
		eAmbientLightSensorTypeSensor = 2,
		eAmbientLightSensorTypeLight = 4,
	}
}
