/*
 * Declares a boxed value that can be read and replaced as an object.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace org.apache.commons.lang.mutable
{
	public interface Mutable
	{
		object getValue();

		void setValue(object value);
	}
}
