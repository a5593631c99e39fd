// Stand-in for the survey module, which is not in this program: starting its test writes to the log and goes back to the start page.
using System;
using System.Windows.Input;
using Dispatcher.Controls.Base;
using Utilities;

namespace Dispatcher.Commands
{
	/// <summary>
	/// Commands of the survey module (stand-in)
	/// </summary>
	public static class SurveyCommands
	{
		public static readonly ICommand StartTestCommand = new StartTest();

		private class StartTest : ICommand
		{
			public event EventHandler CanExecuteChanged
			{
				add { }
				remove { }
			}

			public bool CanExecute(object parameter)
			{
				return true;
			}

			public void Execute(object parameter)
			{
				Logger.Info("Запрошен тест опроса: модуль опросов в программе отсутствует");
				UIDispatcher.LoadPage("UIStart");
			}
		}
	}
}
