namespace Nokia.ProductApi.HardwareTest
{
	// DERIVED TYPES DEFINED IN THIS FILE
	// EnumAccessoryTestAction
	// EnumAccessoryConnectionState
	// EnumAccessoryConnectorType
	// EnumAccessoryLine
	// EnumAccessoryLineState
	// EnumAccessoryMode
	// EnumAccessoryTestMode
	// EnumAccessoryModeErrors

	public enum EnumAccessoryTestAction
	{
		/// <summary>
		/// Values are sparse (2, 3 and 5 are absent); the numbers are sent as they are, so do not
		/// renumber them.
		/// </summary>
		eAccessoryTestActionEnableMicBias = 0,
		eAccessoryTestActionDisableMicBias = 1,
		eAccessoryTestActionHookInterrupt = 4,
		eAccessoryTestActionEnableAVEciCtrl = 6,
		eAccessoryTestActionDisableAVEciCtrl = 7,
		eAccessoryTestActionEnableAVMicBias2 = 8,
		eAccessoryTestActionDisableAVMicBias2 = 9,
		eAccessoryTestActionEnableTvOut = 10,
		eAccessoryTestActionDisableTvOut = 11,
		eAccessoryTestActionEnableUsbDetect = 12,
		eAccessoryTestActionDisableUsbDetect = 13,
		eAccessoryTestActionSimulatePlugConnect = 14,
		eAccessoryTestActionSimulatePlugDisconnect = 15,
		eAccessoryTestActionEnableNahjPinOrder = 16,
		eAccessoryTestActionDisableNahjPinOrder = 17,
	}

	public enum EnumAccessoryConnectionState
	{
		eAccessoryConnectionStateOff = 0,
		eAccessoryConnectionStateOn = 1,
	}

	/// <summary>
	/// The connector type numbering starts at 1, not 0.
	/// </summary>
	public enum EnumAccessoryConnectorType
	{
		eAccessoryConnectorNokiaAv = 1,
		eAccessoryConnectorTypeUsb = 2,
	}

	public enum EnumAccessoryLine
	{
		/// <summary>
		/// Line and line-state values are sparse device codes, not indexes.
		/// </summary>
		eAccessoryLineHook = 2,
		eAccessoryLineAci = 3,
		eAccessoryLineAVPlug = 5,
	}

	public enum EnumAccessoryLineState
	{
		eAccessoryLineStateHigh = 5,
		eAccessoryLineStateLow = 6,
	}

	public enum EnumAccessoryMode
	{
		/// <summary>
		/// Values 0 to 2 are states, not accessory modes.
		/// </summary>
		eAccessoryModeNotConnected = 0x00000000,
		eAccessoryModeUnsupportedConnection = 0x00000001,
		eAccessoryModeNotReady = 0x00000002,

		/* Supported accessory modes */
		eAccessoryModeTeletype = 0x00000004,

		/* Cable HiFi */
		eAccessoryModeCableDlr3 = 0x00000008,

		/* Headset HiFi without mic */
		eAccessoryModeHeadsetHdc9 = 0x00000010,

		/* Headset HiFi with mic */
		eAccessoryModeHeadsetHdc5 = 0x00000011,

		/* Loopset HiFi without mic */
		eAccessoryModeLoopsetLPS1 = 0x00000020,

		/* Loopset HiFi with mic */
		eAccessoryModeLoopsetLPS3 = 0x00000021,

		/* PHF only (without charger) */
		eAccessoryModePphf = 0x00000040,

		/* PHF only (with charger and wired headset mic1 ) */
		eAccessoryModePphfExtMic = 0x00000041,

		/* Car enclosure (without charger) */
		eAccessoryModeCarHfu2 = 0x00000080,

		/* Car enclosure (with charger and wired microphone ) */
		eAccessoryModeCarHfu2t = 0x00000081,
	}

	public enum EnumAccessoryTestMode
	{
		/// <summary>
		/// On is 0 and Off is 1; do not treat this as a bool.
		/// </summary>
		eAccessoryTestModeOn = 0,
		eAccessoryTestModeOff = 1,
	}

	public enum EnumAccessoryModeErrors
	{
		/// <summary>
		/// All HRESULTs here share 0x840F16xx; the low byte numbers the error.
		/// </summary>
		ACCESSORYMODE_E_NULL_POINTER = unchecked((int)0x840F1600),
		ACCESSORYMODE_E_PARAM_INVALID = unchecked((int)0x840F1601),
		ACCESSORYMODE_E_INDICATION_CHANGE = unchecked((int)0x840F1602),
		ACCESSORYMODE_E_INDICATIONS_NOT_STARTED = unchecked((int)0x840F1603),
		ACCESSORYMODE_E_FAILED = unchecked((int)0x840F1604),
		ACCESSORYMODE_E_NOT_VALID = unchecked((int)0x840F1605),
		ACCESSORYMODE_E_WRONG_ACCMODE_RESPONSE = unchecked((int)0x840F1606),
	}
}
