// Stand-in for the IKVM runtime: ikvm.runtime.Util (canonical java.lang.Class objects for .NET types),
// and the namespaces ikvm.lang and ikvm.internal, which the code only imports. Written for this project from its callers.
namespace ikvm.runtime
{
	public static partial class Util
	{
		public static java.lang.Class getClassFromTypeHandle(System.RuntimeTypeHandle handle)
		{
			return java.lang.Class.of(System.Type.GetTypeFromHandle(handle));
		}

		public static java.lang.Class getClassFromType(System.Type type) { return java.lang.Class.of(type); }

		public static java.lang.Class getClassFromObject(object obj)
		{
			if (obj == null) throw new java.lang.NullPointerException();
			return java.lang.Class.of(obj.GetType());
		}

		public static System.Type getInstanceTypeFromClass(java.lang.Class clazz) { return clazz.type; }
	}
}

namespace ikvm.lang
{
	/// <summary>Placeholder so that the namespace exists for `using ikvm.lang;`.</summary>
	public static partial class IkvmLangNamespace
	{
	}
}

namespace ikvm.@internal
{
	/// <summary>Placeholder so that the namespace exists for `using ikvm.@internal;`.</summary>
	public static partial class IkvmInternalNamespace
	{
	}
}
