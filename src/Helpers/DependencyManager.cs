using System;
using System.Collections.Generic;

namespace Dispatcher.Helpers
{
	/// <summary>
	/// The services of the program, registered at the start
	/// </summary>
	public static class DependencyManager
	{
		#region Fields

		private static readonly Dictionary<Type, object> _instances = new Dictionary<Type, object>();

		#endregion Fields

		public static void Register<T>(T instance)
		{
			_instances[typeof(T)] = instance;
		}

		/// <summary>
		/// The registered instance, default(T) when nothing is registered
		/// </summary>
		public static T Resolve<T>()
		{
			object instance;
			return _instances.TryGetValue(typeof(T), out instance) ? (T)instance : default(T);
		}
	}
}
