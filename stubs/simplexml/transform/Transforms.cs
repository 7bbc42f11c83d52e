// Stand-in for the missing parts of the Simple XML library (org.simpleframework.xml.transform), written
// for this project from its callers (Transformer, DefaultMatcher, PrimitiveMatcher): the Matcher and
// Transform interfaces, the matchers DefaultMatcher asks, and one transform per primitive type and String.
// Values are written in Java's text (true/false, 50.0) and read with Java's rules; bad text raises
// InvalidFormatException.
namespace org.simpleframework.xml.transform
{
	using System.Globalization;

	public interface Matcher
	{
		Transform match(object type);
	}

	public interface Transform
	{
		object read(string value);

		string write(object value);
	}

	/// <summary>
	/// The Persister's own matcher: it adds nothing, so DefaultMatcher's stock matchers decide.
	/// </summary>
	internal sealed class EmptyMatcher : java.lang.Object, Matcher
	{
		public Transform match(object type)
		{
			return null;
		}
	}

	/// <summary>
	/// java.lang.String (System.String) is the only non-primitive value type; other classes are objects.
	/// </summary>
	internal sealed class PackageMatcher : java.lang.Object, Matcher
	{
		public Transform match(object type)
		{
			return type == ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle) ? new StringTransform() : null;
		}
	}

	/// <summary>
	/// No annotated field is an array, so arrays have no transform.
	/// </summary>
	internal sealed class ArrayMatcher : java.lang.Object, Matcher
	{
		public ArrayMatcher(Matcher parent)
		{
		}

		public Transform match(object type)
		{
			return null;
		}
	}

	internal abstract class ValueTransform : java.lang.Object, Transform
	{
		public object read(string value)
		{
			try
			{
				return parse(value);
			}
			catch (System.Exception e) when (e is System.FormatException || e is System.OverflowException)
			{
				throw new InvalidFormatException(e, "Invalid value '%s'", value);
			}
		}

		public virtual string write(object value)
		{
			System.IFormattable number = value as System.IFormattable;
			return number != null ? number.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
		}

		protected abstract object parse(string text);
	}

	internal sealed class StringTransform : ValueTransform
	{
		protected override object parse(string text) { return text; }
	}

	internal sealed class IntegerTransform : ValueTransform
	{
		protected override object parse(string text) { return int.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture); }
	}

	internal sealed class LongTransform : ValueTransform
	{
		protected override object parse(string text) { return long.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture); }
	}

	internal sealed class ShortTransform : ValueTransform
	{
		protected override object parse(string text) { return short.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture); }
	}

	/// <summary>
	/// A Java byte is signed; it is held in a System.Byte.
	/// </summary>
	internal sealed class ByteTransform : ValueTransform
	{
		protected override object parse(string text) { return unchecked((byte)sbyte.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture)); }

		public override string write(object value) { return value is byte ? unchecked((sbyte)(byte)value).ToString(CultureInfo.InvariantCulture) : base.write(value); }
	}

	internal sealed class BooleanTransform : ValueTransform
	{
		protected override object parse(string text) { return string.Equals(text, "true", System.StringComparison.OrdinalIgnoreCase); }

		public override string write(object value) { return value is bool ? ((bool)value ? "true" : "false") : base.write(value); }
	}

	internal sealed class DoubleTransform : ValueTransform
	{
		protected override object parse(string text) { return double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture); }

		public override string write(object value) { return value is double ? java.lang.Double.toString((double)value) : base.write(value); }
	}

	/// <summary>
	/// Written through the shortest decimal text of the float, so 0.1f gives 0.1 as in Java.
	/// </summary>
	internal sealed class FloatTransform : ValueTransform
	{
		protected override object parse(string text) { return float.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture); }

		public override string write(object value)
		{
			return value is float ? java.lang.Double.toString(double.Parse(((float)value).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture)) : base.write(value);
		}
	}

	internal sealed class CharacterTransform : ValueTransform
	{
		protected override object parse(string text)
		{
			if (text.Length != 1) throw new System.FormatException();
			return text[0];
		}
	}
}
