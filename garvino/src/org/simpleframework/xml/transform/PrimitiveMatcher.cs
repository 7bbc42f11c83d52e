/*
 * Chooses a Simple XML Transform for a primitive type by comparing the Class against each
 * wrapper's TYPE constant, covering int, boolean, long, double, float, short, byte and char.
 */
using java.lang;
using java.util;
using org.simpleframework.xml.transform;

namespace org.simpleframework.xml.transform
{
	internal sealed class PrimitiveMatcher : Object, Matcher
	{
		public PrimitiveMatcher()
		{
		}

		/// <summary>
		/// The interface entry point casts its argument to Class, so passing anything else throws
		/// InvalidCastException.
		/// </summary>
		Transform Matcher.match(object type)
		{
			return match((Class)type);
		}

		public Transform match(Class type)
		{
			Transform result;
			if (type == Integer.TYPE)
			{
				result = new IntegerTransform();
			}
			else
			{
				if (type == Boolean.TYPE)
				{
					result = new BooleanTransform();
				}
				else
				{
					if (type == Long.TYPE)
					{
						result = new LongTransform();
					}
					else
					{
						if (type == Double.TYPE)
						{
							result = new DoubleTransform();
						}
						else
						{
							if (type == Float.TYPE)
							{
								result = new FloatTransform();
							}
							else
							{
								if (type == Short.TYPE)
								{
									result = new ShortTransform();
								}
								else
								{
									if (type == Byte.TYPE)
									{
										result = new ByteTransform();
									}
									else
									{
										// Each call creates a new transform. Any non-primitive
										// type yields null, and that includes the wrapper classes,
										// which are not their TYPE constants.
										result = ((type == Character.TYPE) ? new CharacterTransform() : null);
									}
								}
							}
						}
					}
				}
			}
			return result;
		}
	}
}
