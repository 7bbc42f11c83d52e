namespace garvino.dm.deviceapi
{
	/// <summary>
	/// A control request from a handheld controller; the source must be non-null, as EventObject
	/// requires.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public class SrsControllerEvent : java.util.EventObject
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SrsControllerEvent(object source) : base(source)
		{
		}
	}
}
