using ElmeNia.Connectivity.Castor;
using ElmeNia.Logics.InternetConnection;

namespace ElmeNia.Logics
{
	/// <summary>
	/// The program's logic: owns the connectivity engine and the logics the screens use.
	/// </summary>
	public class RecoveryToolLogic
	{
		readonly CastorEngine castorEngine = new CastorEngine();

		public FireConnectionLogic FireConnectionLogic { get; private set; }

		public MainMenuLogic MainMenuLogic { get; private set; }

		public DeviceLogic DeviceLogic { get; private set; }

		/// <summary>
		/// Starts the engine, then creates the logics over it (the server configurator exists only
		/// after the engine started).
		/// </summary>
		public void Start()
		{
			castorEngine.Start();

			FireConnectionLogic = new FireConnectionLogic(castorEngine);
			MainMenuLogic = new MainMenuLogic(FireConnectionLogic);
			DeviceLogic = new DeviceLogic();
		}

		public void Stop()
		{
			castorEngine.Stop();
		}
	}
}
