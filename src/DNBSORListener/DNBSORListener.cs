using System;
using System.Net.Sockets;

using com.quavanex.dnbsorwebservices.dnbsorws;

namespace com.quavanex.dnbsorbase.dnbsorlistener
{
	/**
	 * Implements the server side of socket communication for listener application.
	 */
	public sealed class DNBSORSocketListener
	{        	
		public DNBSORSocketListener()
		{		
		}
	} // end of class DNBSORSocketListener

	/*
	 * The class that holds the inputs from the user.
	 * The inputObject could be any input that the
	 * DNBSORInterface Impl needs...
	 */
	public partial class Request: java.lang.Runnable
	{
		public Object inputObject;
		public Request(Object obj)
		{
			this.inputObject=obj;
		}
	}
}
