namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The request to select a verbal question.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public sealed class SelectVerbalQuestionEvent : SrsControllerEvent
	{
		public SelectVerbalQuestionEvent(object source) : base(source)
		{
		}
	}
}
