using System;
using System.Reflection;
using NLua;

namespace LuaRegister
{
	/// <summary>
	/// Lua 以 name 呼叫此方法
	/// </summary>
	public class CSFunctionAttribute : Attribute
	{
		public string name;

		public CSFunctionAttribute(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// 把 type 中標了 [CSFunction] 的靜態方法註冊到 lua
		/// </summary>
		public static void Register(Lua lua, Type type)
		{
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Static))
			{
				CSFunctionAttribute attribute = method.GetCustomAttribute<CSFunctionAttribute>();
				if (attribute != null)
				{
					lua.RegisterFunction(attribute.name, null, method);
				}
			}
		}
	}
}
