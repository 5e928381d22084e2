/*
 * Represents the minf container box with no payload fields, plus a helper returning the UserToken
 * of a SocketAsyncEventArgs.
 */
namespace GarriTor.MP4Toolkit
{
	public class MediaInformationBox : Box
	{
		public MediaInformationBox(Box box)
			:
			base(box)
		{
		}
		public MediaInformationBox()
			:
			base(BoxType.minf)
		{
		}
		[System.Security.SecuritySafeCritical]
		internal static object GetUserToken<T0>(
			T0 args,
			int key1,
			char key2)
			where T0 : System.Net.Sockets.SocketAsyncEventArgs
		{
			return args.UserToken;
		}
	}
}
