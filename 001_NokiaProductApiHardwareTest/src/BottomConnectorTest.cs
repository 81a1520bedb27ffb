namespace Nokia.ProductApi.HardwareTest
{
	// DERIVED TYPES DEFINED IN THIS FILE
	// EnumBottomConnectorTestErrors
	// EnumBottomConnectorTestId
	// EnumBottomConnectorTestId2
	// EnumBottomConnectorTestResult
	// EnumBottomConnectorResult

	/// <summary>
	/// HW Test Bottom Connector errors.
	/// </summary>
	public enum EnumBottomConnectorTestErrors
	{
		/// <summary>
		/// Bottom connector errors run from 0x840F0E00 to 0x840F0E12 with no gaps.
		/// </summary>
		BOTTOMCONNECTORTEST_E_NULL_POINTER = unchecked((int)0x840F0E00),
		BOTTOMCONNECTORTEST_E_RESPONSE_MESSAGE = unchecked((int)0x840F0E01),
		BOTTOMCONNECTORTEST_E_FAIL_DIGITAL_CONNECTION = unchecked((int)0x840F0E02),
		BOTTOMCONNECTORTEST_E_FAIL_PORT_CONNECTION = unchecked((int)0x840F0E03),
		BOTTOMCONNECTORTEST_E_FAILED_TO_SET_TEST_MODE = unchecked((int)0x840F0E04),
		BOTTOMCONNECTORTEST_E_INVALID_TEST_ID = unchecked((int)0x840F0E05),
		BOTTOMCONNECTORTEST_E_INVALID_COMMAND_ID = unchecked((int)0x840F0E06),
		BOTTOMCONNECTORTEST_E_TEST_FAIL = unchecked((int)0x840F0E07),
		BOTTOMCONNECTORTEST_E_FAILED_TO_GET_TEST_RESULTS = unchecked((int)0x840F0E08),
		BOTTOMCONNECTORTEST_E_INVALID_TEST_RESULT = unchecked((int)0x840F0E09),
		BOTTOMCONNECTORTEST_E_INVALID_SB_ID = unchecked((int)0x840F0E0A),
		BOTTOMCONNECTORTEST_E_INVALID_PARAMETER = unchecked((int)0x840F0E0B),
		BOTTOMCONNECTORTEST_E_ANOTHER_TEST_ON = unchecked((int)0x840F0E0C),
		BOTTOMCONNECTORTEST_E_TEST_NOT_ACTIVE = unchecked((int)0x840F0E0D),
		BOTTOMCONNECTORTEST_E_WRONG_NUMBER_OF_SUBBBLOCKS = unchecked((int)0x840F0E0E),
		BOTTOMCONNECTORTEST_E_TEST_BUSY = unchecked((int)0x840F0E0F),
		BOTTOMCONNECTORTEST_E_TEST_TIMEOUT = unchecked((int)0x840F0E10),
		BOTTOMCONNECTORTEST_E_TEST_POWER_ON_TIMEOUT = unchecked((int)0x840F0E11),
		BOTTOMCONNECTORTEST_E_FEATURE_NOT_SUPPORTED = unchecked((int)0x840F0E12),
	}
	/// <summary>
	/// Bottom Connector test identifiers.
	/// </summary>
	public enum EnumBottomConnectorTestId
	{
		/// <summary>
		/// USB test to check detection.
		/// </summary>
		eUsbTestAttached = 0,
		/// <summary>
		/// USB advanced test.
		/// </summary>
		eUsbTestAdvanced = 1,
		/// <summary>
		/// Accessory interface.
		/// </summary>
		eAccessoryInterface = 2,
		/// <summary>
		/// The USB mode ids are single bits in the 0x1000 and 0x2000 groups, while 0 to 2 are plain
		/// test ids.
		/// </summary>
		eUsbModeSeInitIntLoopback = 0x1001,
		eUsbModeSeInitExtLoopback = 0x1002,
		eUsbModeSeOePinExtLoopback = 0x1004,
		eUsbModeSePullupenPinExtLoopback = 0x1008,
		eUsbModeUsbSuspendPinIntLoopBack = 0x2001,
		eUsbModeUsbVorcvPinIntDataHigh = 0x2002,
		eUsbModeUsbVorcvPinIntDataLow = 0x2004,
	}

	/// <summary>
	/// Bottom Connector test identifiers.
	/// </summary>
	public enum EnumBottomConnectorTestId2
	{
		/// <summary>
		/// USB test to check detection.
		/// </summary>
		eBottomConnectorTestId2Attached = 0,
		/// <summary>
		/// USB advanced test.
		/// </summary>
		eBottomConnectorTestId2Advanced = 1,
		/// <summary>
		/// Accessory interface.
		/// </summary>
		eBottomConnectorTestId2AccessoryInterface = 2,
		/// <summary>
		/// 0x1005 to 0x1007 are not single bits, unlike the ids before them, so these values are
		/// not flags.
		/// </summary>
		eBottomConnectorTestId2VbusOnAciPin = 0x1001,
		eBottomConnectorTestId2TransceiverDrive = 0x1002,
		eBottomConnectorTestId2TransceiverReceive = 0x1004,
		eBottomConnectorTestId2OtgVbusOn = 0x1005,
		eBottomConnectorTestId2OtgVbusOff = 0x1006,
		eBottomConnectorTestId2OtgVbusPin = 0x1007,
		eBottomConnectorTestId2ChargerDetection = 0x1008,
	}

	/// <summary>
	/// Bottom Connector test results.
	/// </summary>
	public enum EnumBottomConnectorTestResult
	{
		/// <summary>
		/// Tests pass.
		/// </summary>
		eBottomConnectorTestResultPass = 0,
		/// <summary>
		/// Tests fail.
		/// </summary>
		eBottomConnectorTestResultFail = 1,		
		/// <summary>
		/// Values from 2 upward are specific failure kinds; callers checking only Pass against Fail
		/// should treat any nonzero value as failure.
		/// </summary>
		eBottomConnectorTestResultDigitalFail = 2,
		eBottomConnectorTestResultVoutFail = 3,
		eBottomConnectorTestResultVbusFail = 4,
		eBottomConnectorTestResultDataLineFail = 5,
		eBottomConnectorTestResultIdPinGrounded = 6,
		eBottomConnectorTestResultIdPinFloating = 7,
	};

	/// <summary>
	/// USB test results.
	/// </summary>
	public enum EnumBottomConnectorResult
	{
		/// <summary>
		/// Values 5 to 11 follow the order of the USB mode ids in EnumBottomConnectorTestId.
		/// </summary>
		eBottomConnectorResultSuccess = 0,
		eBottomConnectorResultUsbFail = 1,
		eBottomConnectorResultUsbDigitalFail = 2,
		eBottomConnectorResultUsbVoutFail = 3,
		eBottomConnectorResultAccessoryFail = 4,
		eBottomConnectorUsbSemodeInitLoopbackFail = 5,
		eBottomConnectorUsbSeModeInitExtLoopBackFail = 6,
		eBottomConnectorUsbSeModeOePinExtLoopbackFail = 7,
		eBottomConnectorUsbSeModePullupenPinExtLoopbackFail = 8,
		eBottomConnectorUsbUsbModeSuspendPinIntLoopBackFail = 9,
		eBottomConnectorUsbModeVorcvPinIntDataHighFail = 10,
		eBottomConnectorUsbModeVorcvPinIntDataLowFail = 11,
	}
}
