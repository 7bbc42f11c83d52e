/*
 * A PersistenceException subtype whose two constructors pass the message text, its argument list
 * and, in the second, a cause unchanged to the base class.
 */
using System;
using System.Runtime.CompilerServices;
namespace org.simpleframework.xml.core
{
	
	
	
	
	public class AttributeException:PersistenceException
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeException(System.String text, params System.Object[] list):base(text, list)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AttributeException(System.Exception cause, System.String text, params System.Object[] list):base(cause, text, list)
		{
		}
	}
}
