namespace garvino.dm.deviceapi
{
	/// <summary>
	/// Carries one keypad join to listeners; the source must be non-null, as EventObject requires.
	/// </summary>
	[global::IKVM.Attributes.SourceFile(null)]
	public class JoinEvent : java.util.EventObject
	{
		/// <summary>
		/// Null until setJoin is called.
		/// </summary>
		private garvino.dm.deviceapi.xml.IJoin join;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JoinEvent(object source) : base(source)
		{
		}

		public virtual void setJoin(garvino.dm.deviceapi.xml.IJoin ij)
		{
			join = ij;
		}

		public virtual garvino.dm.deviceapi.xml.IJoin getJoin()
		{
			return join;
		}
	}
}
