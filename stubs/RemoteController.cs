// Stand-in for the link to the terminal-management server, which is not in this program: it holds the server's message only.
namespace Dispatcher.Modules
{
	/// <summary>
	/// Link to the terminal-management server (stand-in)
	/// </summary>
	public class RemoteController
	{
		public string ServerMessage { get; set; }
	}
}
