// Stand-in for the IKVM runtime: java.lang.reflect and java.lang.annotation as this project calls them,
// on .NET reflection. Annotations are the .NET custom attributes that implement
// java.lang.annotation.Annotation. Written for this project from its callers.
using System.Reflection;

namespace java.lang.reflect
{
	public partial class AccessibleObject : java.lang.Object
	{
		private bool accessible;

		public virtual bool isAccessible() { return accessible; }

		/// <summary>
		/// Only stores the flag; Field.get, Field.set and newInstance never read it, so private
		/// members are reached and final fields set without it, where Java throws
		/// IllegalAccessException.
		/// </summary>
		public virtual void setAccessible(bool flag) { accessible = flag; }
	}

	public partial class Field : AccessibleObject
	{
		private readonly FieldInfo field;

		internal Field(FieldInfo field) { this.field = field; }

		public virtual string getName() { return field.Name; }

		public virtual java.lang.Class getType() { return java.lang.Class.of(field.FieldType); }

		/// <summary>
		/// Only the public, private, protected, static and final bits are reported; Java also
		/// reports volatile (64) and transient (128).
		/// </summary>
		public virtual int getModifiers()
		{
			int m = field.IsPublic ? 1 : field.IsPrivate ? 2 : (field.IsFamily || field.IsFamilyOrAssembly) ? 4 : 0;
			if (field.IsStatic) m |= 8;
			if (field.IsInitOnly || field.IsLiteral) m |= 16;
			return m;
		}

		public virtual object get(object obj)
		{
			if (obj == null && !field.IsStatic) throw new java.lang.NullPointerException();
			try
			{
				return field.GetValue(obj);
			}
			catch (global::System.ArgumentException e)
			{
				throw new java.lang.IllegalArgumentException(e.Message);
			}
		}

		public virtual void set(object obj, object value)
		{
			if (obj == null && !field.IsStatic) throw new java.lang.NullPointerException();
			if (value == null && field.FieldType.IsValueType) throw new java.lang.IllegalArgumentException("Can not set " + field.FieldType.Name + " field " + field.Name + " to null value");
			try
			{
				field.SetValue(obj, value);
			}
			catch (global::System.Exception e) when (e is global::System.ArgumentException || e is global::System.FieldAccessException)
			{
				throw new java.lang.IllegalArgumentException(e.Message);
			}
		}

		public virtual java.lang.annotation.Annotation[] getDeclaredAnnotations() { return java.lang.Class.annotationsOf(field); }

		public virtual java.lang.annotation.Annotation getAnnotation(java.lang.Class annotationClass)
		{
			if (annotationClass == null) throw new java.lang.NullPointerException();
			return java.lang.Class.findAnnotation(field, annotationClass);
		}
	}

	public partial class Constructor : AccessibleObject
	{
		private readonly ConstructorInfo constructor;

		internal Constructor(ConstructorInfo constructor) { this.constructor = constructor; }

		/// <summary>An exception thrown by the constructor body arrives as InvocationTargetException.</summary>
		public virtual object newInstance(params object[] initargs)
		{
			try
			{
				return constructor.Invoke(initargs ?? new object[0]);
			}
			catch (TargetInvocationException e)
			{
				throw new InvocationTargetException(e.InnerException);
			}
			catch (global::System.Exception e) when (e is global::System.ArgumentException || e is TargetParameterCountException)
			{
				throw new java.lang.IllegalArgumentException(e.Message);
			}
		}
	}

	public partial class Modifier : java.lang.Object
	{
		public static bool isStatic(int mod) { return (mod & 8) != 0; }
	}

	public partial class InvocationTargetException : java.lang.Exception
	{
		public InvocationTargetException(global::System.Exception target) : base(null, target) { }
	}
}

namespace java.lang.annotation
{
	public partial interface Annotation
	{
	}

	[global::System.AttributeUsage(global::System.AttributeTargets.All)]
	public partial class RetentionAttribute : global::System.Attribute
	{
		public RetentionAttribute(object[] definition) { }
	}
}
