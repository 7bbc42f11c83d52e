namespace garvino.dm.deviceapi
{
	/// <summary>
	/// The request to save a note.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public sealed class SaveNoteEvent : SrsControllerEvent
	{
		public SaveNoteEvent(object source) : base(source)
		{
		}
	}
}
