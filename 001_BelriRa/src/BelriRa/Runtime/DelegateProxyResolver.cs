using System;
using System.Reflection;

namespace BelriRa.Runtime
{
	internal class DelegateProxyResolver
	{
		internal delegate void ObjectCallback(object o);

		internal static Module CurrentModule;

		static DelegateProxyResolver()
		{
            CurrentModule = typeof(DelegateProxyResolver).Assembly.ManifestModule;
        }

		internal static void InitializeDelegates(int typemdt)
		{
			// Adds a fixed offset to typemdt to form the token resolved here.
			Type t = CurrentModule.ResolveType(33554432 + typemdt);
			FieldInfo[] fields = t.GetFields();
			foreach (FieldInfo fieldInfo in fields)
			{
				// Each field must map to a static method, found by offsetting the field's own
				// token.
				MethodInfo method = (MethodInfo)CurrentModule.ResolveMethod(fieldInfo.MetadataToken + 100663296);
				fieldInfo.SetValue(null, Delegate.CreateDelegate(t, method));
			}
		}
	}
}
