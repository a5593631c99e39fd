/*
 * Runs the login page of the service menu. The page has an on-screen keyboard, shows the
 * terminal's status, and decides how to authenticate. Key clicks build _login and _password in
 * fields, and the password box only ever shows bullets for that text. Enter picks an
 * authentication path from the stored service users and kiosk properties. A success opens the
 * service menu or a survey, and an error shows a warning and may return to the start page. On
 * load, the page fills in the version, ID, address, validator and printer labels. It signs in by
 * itself when the terminal has no certificate and no service users.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Dispatcher.Commands;
using Dispatcher.Context;
using Dispatcher.Controls;
using Dispatcher.Controls.Base;
using Dispatcher.Helpers;
using Interfaces.Authorizer;
using Interfaces.CashValidator;
using Interfaces.CashValidator.Enums;
using Interfaces.DB.Enums;
using Interfaces.Event;
using Interfaces.Printers;
using Interfaces.Printers.Enum;
using Garvifen.Dispatcher.Infrastructure.Providers;
using Utilities;
using Utilities.ExtensionHelpers;

namespace Dispatcher.ServiceMenu
{
	/// <summary>
	/// Method of the authentication service menu
	/// </summary>
	public partial class ServiceMenuAuthorization : ServiceMenuPage
	{
		#region Fields

		/// <summary>
		/// The box that receives keyboard input. Only BoxLogin or BoxPassword is expected here,
		/// because the key handlers compare against those two.
		/// </summary>
		private TextBox _activeTextBox;
		/// <summary>
		/// Brushes are shared by the boxes. The default brush has its opacity lowered in the
		/// constructor, so every box that is not highlighted is semi-transparent.
		/// </summary>
		private readonly Brush _highlightBrush = new SolidColorBrush(Colors.LightSteelBlue);
		private readonly Brush _defaultBrush = new SolidColorBrush(Colors.White);
		/// <summary>
		/// The real typed text is kept here, not in the TextBox. BoxPassword.Text holds only mask
		/// characters, so reading it would not give the password.
		/// </summary>
		private string _login = string.Empty;
		private string _password = string.Empty;

		/// <summary>
		/// Filled lazily by the Authorizer property. The methods below read this field directly, so
		/// it is non-null only once the property has been read.
		/// </summary>
		private IAuthorizer _authorizer;

		private ISoftVersionProvider _softVersionProvider;

		#endregion Fields

		#region Props

		/// <summary>
		/// The setter moves the highlight: it resets the previous box to the default brush before
		/// it highlights the new one.
		/// </summary>
		private TextBox ActiveTextBox
		{
			get { return _activeTextBox; }
			set
			{
				if (_activeTextBox != null)
				{
					_activeTextBox.Background = _defaultBrush;
				}

				_activeTextBox = value;
				_activeTextBox.Background = _highlightBrush;
			}
		}

		public IAuthorizer Authorizer =>
			_authorizer ?? (_authorizer = DependencyManager.Resolve<IAuthorizer>());

		public ISoftVersionProvider SoftVersionProvider =>
			_softVersionProvider ?? (_softVersionProvider = DependencyManager.Resolve<ISoftVersionProvider>());

		/// <summary>
		/// Builds one line per detected problem. The first line joins the server message with the
		/// payment receiver error and is always appended, even when both are empty.
		/// </summary>
		public string WarningText
		{
			get
			{
				var builder = new StringBuilder();
				builder.AppendLine(ModuleContext.RemoteController.ServerMessage + ModuleContext.PaymentsReceiver.PaymentReceiverError);

				//свободное место
				var watcher = DependencyManager.Resolve<Interfaces.IFreeSpaceWatcher>();
				if (watcher != null && watcher.HasError)
				{
					// The free-space values are divided by 1024 for display in KB. For example,
					// 5242880 becomes 5120.
					builder.AppendLine(string.Format(
						"Недостатньо місця на диску, доступно: {0} КБ, мінімум: {1} КБ",
						watcher.LastFreeSpace / 1024,
						watcher.MinimumLimit / 1024
						));
				}

				//.Net Framework
				const string requiredDotNetFramework = ".NET Framework 4";
				// The check is an exact string comparison against the configured value, so any
				// other text counts as missing.
				if (DBContext.SettingsConfigManager.GetConfigValue(KioskConfigParameters.DotNetFramework) != requiredDotNetFramework)
					builder.AppendLine("Необходимо установить " + requiredDotNetFramework);

				if (!ModuleContext.Settings.PrintersSettings.WorkWithoutPrinter)
					builder.AppendLine("Робота без принтера заборонена");

				return builder.ToString();
			}
		}

		/// <summary>
		/// Returns an empty string while the authorizer reports unlocked. Otherwise it returns a
		/// warning about the attempt limit, or the time the lock ends when the login is locked.
		/// </summary>
		public string BlockedText
		{
			get
			{
				// Reading Authorizer here resolves and caches _authorizer, which the two branches
				// below use through the field.
				if (Authorizer.IsUnlocked)
				{
					return "";
				}

				if (!_authorizer.IsLoginLocked())
				{
					return "Вказані невірні дані. Після 3 невдалих спроб термінал буде заблоковано.";
				}
				else
				{
					// Hour and minute are padded to two digits, so a lock ending at 9:05 shows as
					// 09:05.
					return String.Format("Вказані невірні дані. Спробуйте ще раз в {0:00}:{1:00}", _authorizer.BlockedTo.Hour, _authorizer.BlockedTo.Minute);
				}
			}
		}

		#endregion Props

		#region Ctor

		public ServiceMenuAuthorization()
		{
			InitializeComponent();

			// Changes the shared default brush, so this applies to every box that uses
			// _defaultBrush.
			_defaultBrush.Opacity = 0.6;
		}

		#endregion Ctor

		protected override void OnPageLoaded()
		{
			// Sets the key captions from the current CapsLock and Shift states before any input,
			// and focuses input on the login box.
			InitButtonText();

			ActiveTextBox = BoxLogin;

			SoftwareVersion.Text = SoftwareVersionHelper.GetCurrentSoftwareVersion();

			// The watchdog version is fetched off the UI thread. The label is then updated through
			// InvokeOnUiThread, because WPF controls may only be touched on the UI thread.
			Run.OnBackgroundThread(() =>
			{
				bool isActual;
				var version = SoftVersionProvider.GetWatchdogVersionToShow(out isActual);

				Run.InvokeOnUiThread(null, () =>
				{
					// A null version shows the placeholder text. A version not reported as actual
					// is coloured red.
					WatchdogSoftwareVersion.Text = version ?? "Невідомо";

					if (!isActual)
					{
						WatchdogSoftwareVersion.Foreground = Brushes.IndianRed;
					}
				});
			});

			var terminalID = Garvifen.Terminal.Modules.Certificates.GetTerminalID();

			// A non-positive ID means no usable ID: the label keeps its text and is only coloured
			// maroon.
			if (terminalID > 0)
			{
				TerminalID.Text = terminalID.ToString(System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				TerminalID.Foreground = Brushes.Maroon;
			}

			// A failure reading the address is only logged, so the rest of the status labels still
			// fill.
			try
			{
				var value = DBContext.KioskData.GetKioskProperty(KioskPropertyKeys.TerminalAddress);
				if (!string.IsNullOrEmpty(value))
				{
					TerminalAddress.Text = value;
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message);
			}

			//купюроприемник
			var cashValidator = ModuleContext.CashValidator;
			if (cashValidator != null && cashValidator.IsOpen)
			{
				// Only these five validator states count as an error. Any other state of an open
				// validator shows OK, and a missing or closed validator shows unknown.
				if (new[] { ValidatorState.NoResponse, ValidatorState.Attack, ValidatorState.FailureOccurred, ValidatorState.EscrowJammed, ValidatorState.TethrTapError }.Contains(
						cashValidator.CurrentState))
				{
					Validator.Text = "Помилка";
					Validator.Foreground = Brushes.IndianRed;
				}
				else
				{
					Validator.Text = "ОК";
					Validator.Foreground = Brushes.Green;
				}
			}
			else
			{
				Validator.Text = "Невідомо";
				Validator.Foreground = Brushes.IndianRed;
			}
			//принтер
			var printer = ModuleContext.PaymentsReceiver.DefaultPrinter;
			if (printer != null && printer.IsOpen)
			{
				// Any printer state other than Ok shows the printer's own state description.
				if (printer.PrinterState != PrinterState.Ok)
				{
					Printer.Text = printer.PrinterStateDesc;
					Printer.Foreground = Brushes.IndianRed;
				}
				else
				{
					Printer.Text = "ОК";
					Printer.Foreground = Brushes.Green;
				}
			}
			else
			{
				Printer.Text = "Невідомо";
				Printer.Foreground = Brushes.IndianRed;
			}

			var isServceUserExists = DBContext.UserManager.ServiceUsersCount > 0;
			// With no certificate and no service users, the page tries to sign in without a
			// password. AuthenticateNewTerminal re-checks these conditions and also requires no
			// service default password.
			if ((Garvifen.Terminal.Modules.Certificates.GetTerminalCertificate() == null) && !isServceUserExists)
			{
				Authenticate(AuthenticateNewTerminal);
			}

			base.OnPageLoaded();
		}

		/// <summary>
		/// Captions are upper-case and shifted when exactly one of CapsLock and Shift is active.
		/// With CapsLock on and Shift pressed, the result is lower-case, as on a physical keyboard.
		/// </summary>
		private void InitButtonText()
		{
			//РЕГИСТР
			if ((buttonCapsLock.IsChecked == true) && (buttonLeftShift.IsChecked == false) && (buttonRightShift.IsChecked == false) ||
				(buttonCapsLock.IsChecked == false) && ((buttonLeftShift.IsChecked == true) || (buttonRightShift.IsChecked == true)))
			{
				buttonTilde.Content = "~";
				button1.Content = "!";
				button2.Content = "@";
				button3.Content = "#";
				button4.Content = "$";
				button5.Content = "%";
				button6.Content = "^";
				button7.Content = "&";
				button8.Content = "*";
				button9.Content = "(";
				button0.Content = ")";
				ButtonMinus.Content = "_";
				buttonPlus.Content = "+";

				buttonQ.Content = "Q";
				buttonW.Content = "W";
				buttonE.Content = "E";
				buttonR.Content = "R";
				buttonT.Content = "T";
				buttonY.Content = "Y";
				buttonU.Content = "U";
				buttonI.Content = "I";
				buttonO.Content = "O";
				buttonP.Content = "P";
				buttonLeftBracket.Content = "{";
				buttonRightBracket.Content = "}";

				buttonA.Content = "A";
				buttonS.Content = "S";
				buttonD.Content = "D";
				buttonF.Content = "F";
				buttonG.Content = "G";
				buttonH.Content = "H";
				buttonJ.Content = "J";
				buttonK.Content = "K";
				buttonL.Content = "L";
				buttonSemicolumn.Content = ":";
				buttonQuotation.Content = "\"";
				buttonSlash.Content = "|";

				buttonZ.Content = "Z";
				buttonX.Content = "X";
				buttonC.Content = "C";
				buttonV.Content = "V";
				buttonB.Content = "B";
				buttonN.Content = "N";
				buttonM.Content = "M";
				buttonComma.Content = "<";
				buttonDot.Content = ">";
				buttonReverseSlash.Content = "?";
			}
			else
			{
				buttonTilde.Content = "`";
				button1.Content = "1";
				button2.Content = "2";
				button3.Content = "3";
				button4.Content = "4";
				button5.Content = "5";
				button6.Content = "6";
				button7.Content = "7";
				button8.Content = "8";
				button9.Content = "9";
				button0.Content = "0";
				ButtonMinus.Content = "-";
				buttonPlus.Content = "=";

				buttonQ.Content = "q";
				buttonW.Content = "w";
				buttonE.Content = "e";
				buttonR.Content = "r";
				buttonT.Content = "t";
				buttonY.Content = "y";
				buttonU.Content = "u";
				buttonI.Content = "i";
				buttonO.Content = "o";
				buttonP.Content = "p";
				buttonLeftBracket.Content = "[";
				buttonRightBracket.Content = "]";

				buttonA.Content = "a";
				buttonS.Content = "s";
				buttonD.Content = "d";
				buttonF.Content = "f";
				buttonG.Content = "g";
				buttonH.Content = "h";
				buttonJ.Content = "j";
				buttonK.Content = "k";
				buttonL.Content = "l";
				buttonSemicolumn.Content = ";";
				buttonQuotation.Content = "'";
				buttonSlash.Content = "\\";

				buttonZ.Content = "z";
				buttonX.Content = "x";
				buttonC.Content = "c";
				buttonV.Content = "v";
				buttonB.Content = "b";
				buttonN.Content = "n";
				buttonM.Content = "m";
				buttonComma.Content = ",";
				buttonDot.Content = ".";
				buttonReverseSlash.Content = "/";
			}
		}

		/// <summary>
		/// Mouse handler for the text boxes. It casts the sender, so it assumes the sender is a
		/// TextBox.
		/// </summary>
		private void MakeActive(object sender, MouseButtonEventArgs e)
		{
			ActiveTextBox = sender as TextBox;
		}

		/// <summary>
		/// Toggles input between the two boxes. Every editing action also hides the
		/// invalid-password message.
		/// </summary>
		private void ButtonTabClick(object sender, RoutedEventArgs e)
		{
			if (Equals(ActiveTextBox, BoxLogin))
			{
				ActiveTextBox = BoxPassword;
			}
			else if (Equals(ActiveTextBox, BoxPassword))
			{
				ActiveTextBox = BoxLogin;
			}

			InvalidPassword.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Removes the last character from the stored text of the active box. The password box is
		/// then redrawn as bullets of the new length, and an empty value is left unchanged.
		/// </summary>
		private void ButtonEraseClick(object sender, RoutedEventArgs e)
		{
			if (Equals(ActiveTextBox, BoxLogin) && !(string.IsNullOrEmpty(_login)))
			{
				_login = _login.Remove(_login.Length - 1);
				BoxLogin.Text = _login;
			}
			else if (Equals(ActiveTextBox, BoxPassword) && !(string.IsNullOrEmpty(_password)))
			{
				_password = _password.Remove(_password.Length - 1);
				BoxPassword.Text = new string('●', _password.Length);
			}

			InvalidPassword.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Re-labels the keys each time a Shift or CapsLock toggle changes state.
		/// </summary>
		private void ButtonShiftChecked(object sender, RoutedEventArgs e)
		{
			InitButtonText();
			InvalidPassword.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Clears the shared service menu context before returning to the start page, so no user
		/// data from this session carries over.
		/// </summary>
		private void ButtonExitClick(object sender, RoutedEventArgs e)
		{
			ServiceMenuContext.Instance.Clear();
			UIDispatcher.LoadPage("UIStart");
		}

		/// <summary>
		/// Enter handler. With service users present, it authenticates through the authorizer, and
		/// nothing happens while the login is locked. Otherwise it checks the kiosk's service
		/// default password if one is set, and then the built-in default. Any exception is logged
		/// and treated as a failed attempt.
		/// </summary>
		private void Authenticate(object sender, RoutedEventArgs e)
		{
			try
			{
				if (DBContext.UserManager.ServiceUsersCount > 0)
				{
					if (!_authorizer.IsLoginLocked())
					{
						Authenticate(_authorizer.Login(AuthenticateUser, _login));
					}
				}
				else if (!string.IsNullOrEmpty(DBContext.KioskData.GetKioskProperty(KioskPropertyKeys.ServiceDefaultPassword)))
				{
					Authenticate(AuthenticateServiceDefault);
				}
				else
				{
					Authenticate(AuthenticateDefault);
				}
			}
			catch (Exception ex)
			{
				Logger.Error(ex.Message, ex);
				AuthenticateError();
			}
		}

		/// <summary>
		/// Looks the user up by login and the MD5 hex of the typed password. On a match, it copies
		/// the user's data into the shared ServiceMenuContext before returning true.
		/// </summary>
		private bool AuthenticateUser()
		{
			var user = DBContext.UserManager.GetUser(_login, GetPasswordMd5Hash(_password));
			if (user != null)
			{
				Garvifen.BusinessObjects.User.UserRole userRole;
				Logger.InfoFormat("Авторизация сервисного меню пройдена. Пользователь: {0} ({1}) {2}",
					user.UserLogin,
					user.UserName,
					user.UserRoleId.HasValue ? string.Format("роль: {0} {1}", user.UserRoleId, EnumHelper.TryParseEnum(user.UserRoleId.ToString(), out userRole) ? string.Format("({0})", userRole) : string.Empty) : string.Empty
					);
				ServiceMenuContext.Instance.IsSystemUser = true;
				ServiceMenuContext.Instance.UserID = user.UserID;
				ServiceMenuContext.Instance.UserLogin = user.UserLogin;
				ServiceMenuContext.Instance.UserName = user.UserName;
				ServiceMenuContext.Instance.UserEmail = user.UserMail;
				ServiceMenuContext.Instance.UserGroupProfileId = user.UserGroupProfileId;
				ServiceMenuContext.Instance.IsOnlySurvey = null;
				// A null flag on the user defaults to true.
				ServiceMenuContext.Instance.NeedToSendEncashmentCheckToEmail = user.NeedToSendEncashmentCheckToEmail ?? true;
				ServiceMenuContext.Instance.UserRoleId = user.UserRoleId;
				DBContext.EventManager.AddToEventLog(EventSource.KioskApplication, EventCode.RegisterKioskMessage, string.Format("Пользователь: {0} ({1})", user.UserLogin, user.UserName));
				return true;
			}

			return false;
		}

		/// <summary>
		/// The typed password must equal the stored property exactly. No user is set, so
		/// IsSystemUser is false.
		/// </summary>
		private bool AuthenticateServiceDefault()
		{
			var serviceDefaultPassword = DBContext.KioskData.GetKioskProperty(KioskPropertyKeys.ServiceDefaultPassword);
			if (serviceDefaultPassword == _password)
			{
				Logger.Info("Авторизация сервисного меню пройдена. Пользователь не указан");
				ServiceMenuContext.Instance.IsSystemUser = false;
				DBContext.EventManager.AddToEventLog(EventSource.KioskApplication, EventCode.RegisterKioskMessage, "Пользователь не указан");
				return true;
			}

			return false;
		}

		private bool AuthenticateDefault()
		{
			// Compares against a fixed string built here and used when neither service users nor a
			// service default password exist.
			if (_password == new string('0', 8))
			{
				Logger.Info("Авторизация сервисного меню пройдена. Вход с паролем по умолчанию");
				ServiceMenuContext.Instance.IsSystemUser = false;
				DBContext.EventManager.AddToEventLog(EventSource.KioskApplication, EventCode.RegisterKioskMessage, "Вход с паролем по умолчанию");
				return true;
			}

			Logger.Info("Пароль неверен. Авторизация не пройдена");
			return false;
		}

		/// <summary>
		/// Succeeds only when the terminal has no service users, no certificate and no service
		/// default password. Otherwise the normal login is needed.
		/// </summary>
		private bool AuthenticateNewTerminal()
		{
			var isServiceUserExists = DBContext.UserManager.ServiceUsersCount > 0;
			var isCertificateExists = Garvifen.Terminal.Modules.Certificates.GetTerminalCertificate() != null;
			var isServiceDefaultPassword = !String.IsNullOrEmpty(DBContext.KioskData.GetKioskProperty(KioskPropertyKeys.ServiceDefaultPassword));

			if (!isServiceUserExists && !isCertificateExists && !isServiceDefaultPassword)
			{
				Logger.Info("Авторизация сервисного меню пройдена. Сертификат и пользователи в терминале не заданы");
				ServiceMenuContext.Instance.IsSystemUser = false;
				DBContext.EventManager.AddToEventLog(EventSource.KioskApplication, EventCode.RegisterKioskMessage, "Сертификат и пользователи в терминале не заданы");
				return true;
			}

			Logger.Info("Терминал сертифицирован. Необходима пользовательская авторизация");
			return false;
		}

		/// <summary>
		/// Runs an authentication check and routes the result to the success or error handling. A
		/// null check counts as a failure.
		/// </summary>
		private void Authenticate(Func<bool> action)
		{
			if (action == null)
			{
				Logger.Warn("Не задано действие для исполнения");
				AuthenticateError();
				return;
			}

			if (action())
			{
				AuthenticateSuccess();
			}
			else
			{
				AuthenticateError();
			}
		}

		private void Authenticate(bool isAutenticated)
		{
			if (isAutenticated)
			{
				AuthenticateSuccess();
			}
			else
			{
				AuthenticateError();
			}
		}

		/// <summary>
		/// Shows the error and logs the typed login. If the authorizer now reports the login
		/// locked, the page leaves through the exit handler, which also clears the context.
		/// </summary>
		private void AuthenticateError()
		{
			Logger.Warn("Пароль для входу в сервісне меню вказано не вірно (логін: " + _login + ").");
			InvalidPassword.Visibility = Visibility.Visible;
			if (_authorizer.IsLoginLocked())
			{
				this.ButtonExitClick(this, null);
			}
		}

		/// <summary>
		/// A user whose group profile is survey-only is sent to the survey test instead of the
		/// menu. Without a profile, the menu opens directly.
		/// </summary>
		private void AuthenticateSuccess()
		{
			if (ServiceMenuContext.Instance.UserGroupProfileId != null)
			{
				ServiceMenuContext.Instance.IsOnlySurvey = DBContext.UserManager.IsOnlySurvey(ServiceMenuContext.Instance.UserGroupProfileId);
				if (ServiceMenuContext.Instance.IsOnlySurvey == true)
				{
					SurveyCommands.StartTestCommand.Execute(null);
					return;
				}
			}

			global::Dispatcher.Controls.Page nextPage;
			var cashValidator = ModuleContext.CashValidator;
			// When the validator reports its cashbox removed, the menu is opened with the argument
			// 1 instead of the default constructor.
			if (cashValidator != null && (cashValidator.CurrentState == ValidatorState.CashboxRemoved))
			{
				nextPage = new ServiceMenuBase(1);
			}
			else
			{
				nextPage = new ServiceMenuBase();
			}

			UIDispatcher.LoadPage(nextPage);
		}

		/// <summary>
		/// Returns the MD5 of the UTF-8 bytes as upper-case hex, two characters per byte, so 16
		/// bytes give 32 characters. On an exception it logs and returns an empty string.
		/// </summary>
		private string GetPasswordMd5Hash(string password)
		{
			try
			{
				var bytes = Encoding.UTF8.GetBytes(password);
				var md5 = new MD5CryptoServiceProvider();
				var byteHash = md5.ComputeHash(bytes);
				var builder = new StringBuilder();
				foreach (var b in byteHash)
				{
					builder.AppendFormat("{0:X2}", b);
				}

				return builder.ToString();
			}
			catch (Exception err)
			{
				Logger.Error(err.Message);
			}

			return string.Empty;
		}

		/// <summary>
		/// Shared click handler for the keyboard grid. Tab, Erase and Enter return at once because
		/// their own handlers do the work.
		/// </summary>
		private void GridKeyboardClick(object sender, RoutedEventArgs e)
		{
			var clicked = e.OriginalSource as Button;
			if (Equals(clicked, buttonTab) || Equals(clicked, buttonErase) || Equals(clicked, buttonEnter))
			{
				return;
			}

			if (clicked != null)
			{
				if (Equals(ActiveTextBox, BoxLogin))
				{
					// Each box accepts at most 20 characters. Further keys are ignored, and a key
					// whose content is not a string adds nothing.
					if (_login.Length < 20)
					{
						_login += clicked.Content as string;
						BoxLogin.Text = _login;
					}
				}
				else if (Equals(ActiveTextBox, BoxPassword))
				{
					if (_password.Length < 20)
					{
						_password += clicked.Content as string;
						BoxPassword.Text = new string('●', _password.Length);
					}
				}
			}

			// Shift acts for a single key: any key other than a Shift key releases both Shift
			// toggles, which in turn re-labels the keys through their handlers.
			if ((e.Source != buttonRightShift) && (e.Source != buttonLeftShift))
			{
				buttonRightShift.IsChecked = false;
				buttonLeftShift.IsChecked = false;
			}

			InvalidPassword.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// While the button is held down, the password box shows the plain text. Releasing it
		/// restores the bullets.
		/// </summary>
		private void DispalyPasswdBtn_PreviewMouseDown(object sender, MouseButtonEventArgs e)
		{
			DispalyPasswdBtn.Content = "●";
			SetUnmaskedPassword();
		}

		private void DispalyPasswdBtn_PreviewMouseUp(object sender, MouseButtonEventArgs e)
		{
			DispalyPasswdBtn.Content = "☻";
			SetMaskedPassword();
		}

		private void SetMaskedPassword()
		{
			BoxPassword.Text = new string('●', _password.Length);
		}

		private void SetUnmaskedPassword()
		{
			BoxPassword.Text = _password;
		}
	}
}
