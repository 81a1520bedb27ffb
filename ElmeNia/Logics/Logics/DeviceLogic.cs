using System.Collections.Generic;
using Nokia.Enterprise.Repository.Firmware;

namespace ElmeNia.Logics
{
	/// <summary>
	/// What the program knows of the connected devices: the variant package (VPL) info read from
	/// the firmware server for each connection.
	/// </summary>
	public class DeviceLogic
	{
		readonly Dictionary<string, VariantPackageInfo> vplInfoByConnection = new Dictionary<string, VariantPackageInfo>();

		/// <summary>
		/// VPL info comes from the selected server, so another server or login makes it stale.
		/// </summary>
		public void ClearVPLInfoForAllConnectedDevices()
		{
			lock (vplInfoByConnection) {
				vplInfoByConnection.Clear();
			}
		}
	}
}
