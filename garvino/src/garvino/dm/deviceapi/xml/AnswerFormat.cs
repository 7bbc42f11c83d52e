namespace garvino.dm.deviceapi.xml
{
	/// <summary>
	/// How a question is answered on the keypad.
	/// Java-enum-like: one shared instance per value, compared by reference. ToString gives the
	/// name, which is what the XML carries.
	/// </summary>
	public sealed class AnswerFormat
	{
		public static readonly AnswerFormat ALPHA = new AnswerFormat("ALPHA");
		public static readonly AnswerFormat UNSUPPORTED = new AnswerFormat("UNSUPPORTED");

		private readonly string name;

		private AnswerFormat(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// True only for UNSUPPORTED: the keypad cannot take an answer to such a question.
		/// </summary>
		public bool isUnsupported()
		{
			return this == UNSUPPORTED;
		}

		public override string ToString()
		{
			return name;
		}
	}
}
