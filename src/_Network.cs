/*
 * Holds shared static server-region data: one named integer index per region, each zero until
 * assigned, and an array of cloud region codes.
 */
using ExitGames.Client.Photon;
using UnityEngine;

public class _Network : MonoBehaviour
{
	public static Server server = new Server();
    public class Server
    {
		public Id id = new Id();

        public class Id
        {
			public int us_East;
			public int us_West;
			public int canada;
			public int europe;
			public int australia;
			public int brazil;
			public int russia;
			public int china;
			public int taiwan;
			public int japan;
			public int korea;
			public int singapore;
			public int india;
			public int saudi_Arabia;
			public int number;
        }
    }

    /// <summary>
    /// Null until assigned, so reading it before then throws.
    /// </summary>
    public static CloudRegionCode[] servers;
}
