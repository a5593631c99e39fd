using Dispatcher.Modules;
using Interfaces.CashValidator;

namespace Dispatcher.Context
{
	/// <summary>
	/// The modules and devices of the kiosk, made once
	/// </summary>
	public static class ModuleContext
	{
		#region Props

		public static RemoteController RemoteController { get; } = new RemoteController();

		public static PaymentsReceiver PaymentsReceiver { get; } = new PaymentsReceiver();

		public static ICashValidator CashValidator { get; } = new CashValidator();

		public static Settings Settings { get; } = new Settings();

		#endregion Props
	}
}
