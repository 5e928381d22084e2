/*
 * Defines a package property keyed by the UTF-8 bytes of "avc1", with progress starting at zero.
 */
using System.Net.Sockets;
using System.Text;
using GarriTor.Network;
using GarriTor.Rtp;

namespace GarriTor.Txpkg.TxChut
{
	public class Avc1Txpkg: TxpkgProperty
	{
        
		public Avc1Txpkg()
				:base(Encoding.UTF8.GetBytes("avc1"))
		{
            ProgressRate = 0;
		}
	}

}
