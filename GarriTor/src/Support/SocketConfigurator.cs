using System.Net.Sockets;

namespace Support
{
	/// <summary>
	/// Groups the processing routine containers with one integer option.
	/// </summary>
	internal sealed class SocketConfigurator
	{
		public int OptionValue;

		public ParameterSet Parameters = new ParameterSet();

		public AddressResolver Resolver = new AddressResolver();

		public TimeHelper Timing = new TimeHelper();

		public HandlerSet Handlers = new HandlerSet();

		public HandlerTable Table = new HandlerTable();
	}
}
