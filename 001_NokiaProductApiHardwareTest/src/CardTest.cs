using System;

namespace Nokia.ProductApi.HardwareTest
{
	// DERIVED TYPES DEFINED IN THIS FILE
	// EnumCardTestTypes
	// EnumCardDriveType

	/// <summary>
	/// Types of available MMC testing.
	/// </summary>
	public enum EnumCardTestTypes
	{
		/// <summary>
		/// No test
		/// </summary>
		eCardTestTypeNone = 0x00,
		/// <summary>
		/// Perform SOS test (read, write data to sectors).
		/// </summary>
		eCardTestTypeSos = 0x01,
		/// <summary>
		/// Performs file test (read, write data to a test file).
		/// </summary>
		eCardTestTypeFile = 0x02
	}

	/// <summary>
	/// MMC Drive types.
	/// </summary>
	public enum EnumCardDriveType
	{
		/// <summary>
		/// User data
		/// </summary>
		eCardDriveTypeUser = 0x00,
		/// <summary>
		/// Memory card
		/// </summary>
		eCardDriveTypeMemcard = 0x01,
		/// <summary>
		/// System data
		/// </summary>
		eCardDriveTypeSystem = 0x03,
		/// <summary>
		/// Personal product manager
		/// </summary>
		eCardDriveTypePpm = 0x04,
		/// <summary>
		/// USB mass storage
		/// </summary>
		eCardDriveTypeUsbMassStorage = 0x05,
		/// <summary>
		/// System in eMMC
		/// </summary>
		eCardDriveTypeSystemEMMC = 0x08,
		/// <summary>
		/// Storage in eMMC
		/// </summary>
		eCardDriveTypeStorageEMMC = 0x09,
		/// <summary>
		/// Driver is undefined.
		/// </summary>
		eCardDriveTypeUndefined = 0xFF
	}
}
