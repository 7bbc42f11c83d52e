namespace quaraRel.Testing
{
	/// <summary>
	/// Defines the state of a student's response.
	/// </summary>
	public enum ResponseState
	{
		/// <summary>
		/// Listed first, so this is the default value.
		/// </summary>
		Invalid,

		Valid
	};
}
