using System.Collections.Generic;
using System.Linq;
using ElmeNia.Connectivity.Castor;
using ElmeNia.Connectivity.Castor.FireServer;
using Nokia.CareSuite.FiRe;
using Nokia.Enterprise.Repository;

namespace ElmeNia.Logics.InternetConnection
{
	/// <summary>
	/// The firmware server connection as the login step sees it: the server configurations of the
	/// engine's <see cref="FireConfigurator"/> by name, the credentials and the credential check.
	/// </summary>
	public class FireConnectionLogic
	{
		readonly CastorEngine castorEngine;
		Credential credential = Credential.Empty;

		public FireConnectionLogic(CastorEngine castorEngine)
		{
			this.castorEngine = castorEngine;
		}

		/// <summary>
		/// The channel can be switched only when the configurations were read from usergroups.cfg.
		/// </summary>
		public bool ChannelCanBeChanged
		{
			get { return Configurator.InitializedFromFile; }
		}

		/// <summary>
		/// True once a connection check has passed.
		/// </summary>
		public bool IsConnectionEstablished { get; private set; }

		/// <summary>
		/// True when both a user name and a password were set for the current configuration.
		/// </summary>
		public bool AreCredentialsSet
		{
			get { return !string.IsNullOrEmpty(credential.UserName) && !string.IsNullOrEmpty(credential.Password); }
		}

		FireConfigurator Configurator
		{
			get { return castorEngine.FireConfigurator; }
		}

		public IList<string> GetServerConfigurationNames()
		{
			return Configurator.ServerConfigurations.Select(configuration => configuration.Name).ToList();
		}

		public int GetServerConfigurationCount()
		{
			return Configurator.ServerConfigurations.Count;
		}

		/// <summary>
		/// The name of the current configuration; null when there is none.
		/// </summary>
		public string GetSelectedConfigurationName()
		{
			var current = Configurator.CurrentServerConfiguration;
			return current == null ? null : current.Name;
		}

		public bool CredentialsNeededToLogin(string fireServerName)
		{
			var configuration = FindConfiguration(fireServerName);
			return configuration != null && configuration.AuthenticationRequired;
		}

		public string GetFireServerUserNameSettings()
		{
			return Settings.Properties.Settings.Default.FireServerUserName;
		}

		/// <summary>
		/// Switches to the configuration of that name without credentials and saves the choice, so
		/// the next start selects it again. An unknown name changes nothing.
		/// </summary>
		public void SetNewServerConfigurationBy(string fireServerName)
		{
			var configuration = FindConfiguration(fireServerName);
			if (configuration == null) {
				return;
			}

			credential = Credential.Empty;
			Configurator.SetServerConfiguration(configuration, credential);

			var settings = Settings.Properties.Settings.Default;
			settings.SelectedFireServerConfiguration = Configurator.ServerConfigurations.IndexOf(configuration);
			settings.Save();
		}

		/// <summary>
		/// Applies the credentials to the current configuration and saves the user name (never the
		/// password).
		/// </summary>
		public void SetCredentials(string userName, string password)
		{
			credential = new Credential(userName, password);
			Configurator.SetServerConfiguration(Configurator.CurrentServerConfiguration, credential);

			var settings = Settings.Properties.Settings.Default;
			settings.FireServerUserName = userName;
			settings.Save();
		}

		/// <summary>
		/// Checks the current configuration and credentials with the server; throws when refused.
		/// </summary>
		public void CheckConnection()
		{
			castorEngine.FirmwareRepositoryManager.CheckFireConnection();
			IsConnectionEstablished = true;
		}

		ServerConfiguration FindConfiguration(string name)
		{
			return Configurator.ServerConfigurations.FirstOrDefault(configuration => configuration.Name == name);
		}
	}
}
