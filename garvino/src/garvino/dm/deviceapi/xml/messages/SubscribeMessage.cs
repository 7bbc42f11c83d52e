/*
 * Binds the subscribe XML element to a client message that always reports itself as guaranteed,
 * and initializes the base message class before this one.
 */
using ikvm.@internal;
using ikvm.lang;

namespace garvino.dm.deviceapi.xml.messages
{
	/// <summary>
	/// With strict off, Simple XML ignores unmatched elements and attributes instead of failing.
	/// </summary>
	[global::org.simpleframework.xml.Root(strict = false, name = "subscribe")]
	[global::IKVM.Attributes.SourceFile(null)]
	public class SubscribeMessage : global::garvino.dm.deviceapi.xml.messages.ClientMessage
	{
		[global::IKVM.Attributes.HideFromJava]
		static SubscribeMessage()
		{
			global::garvino.dm.deviceapi.xml.messages.ClientMessage.EnsureClassInitialized();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscribeMessage()
		{
		}
		
		public virtual bool isGuaranteedMessage()
		{
			return true;
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureClassInitialized()
		{
		}
	}
}
