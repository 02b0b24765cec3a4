/*
 * Carries no data; receiving one ends the listener's accept loop.
 */
using System;

namespace com.quavanex.dnbsorbase.dnbsorlistener
{
	public class StopListener:java.io.Serializable
	{
		public StopListener()
		{
		}
	}
}
