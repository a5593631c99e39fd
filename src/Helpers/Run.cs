using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace Dispatcher.Helpers
{
	/// <summary>
	/// Runs actions on the thread pool and on the UI thread
	/// </summary>
	public static class Run
	{
		public static void OnBackgroundThread(Action action)
		{
			ThreadPool.QueueUserWorkItem(state => action());
		}

		/// <summary>
		/// Invokes the action on the owner's dispatcher, or the application's when owner is null
		/// </summary>
		public static void InvokeOnUiThread(DispatcherObject owner, Action action)
		{
			(owner?.Dispatcher ?? Application.Current.Dispatcher).Invoke(action);
		}
	}
}
