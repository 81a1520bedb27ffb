namespace ElmeNia.Logics.ErrorHandling
{
	/// <summary>
	/// The errors a state can finish with.
	/// </summary>
	public static class Error
	{
		public enum ErrorCode
		{
			/// <summary>
			/// The selected server needs a user name and password and none were given.
			/// </summary>
			LoginNeeded,

			/// <summary>
			/// The server refused the credentials or could not be reached.
			/// </summary>
			ConnectionFailed
		}
	}
}
