using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Threading;

using com.quavanex.dnbsorwebservices.dnbsorws;

namespace com.quavanex.dnbsorbase.dnbsorlistener
{
	/**
	 * Implements the server side of socket communication for listener application.
	 */
	public sealed class DNBSORSocketListener
	{        	
		/* Reads and writes the one request object of a connection. */
		public static DataContractSerializer serializer=new DataContractSerializer(typeof(Object),
			new Type[]{typeof(String), typeof(SOIInput[]), typeof(ProductNameInputPlus),
				typeof(JobOIDsInputPlus), typeof(ReleaseTableInputPlus), typeof(StopListener)});

		public DNBSORSocketListener()
		{		
		}

		/*
		 * Listens on the port args[0] and runs each request on its own
		 * thread, until a StopListener comes.
		 */
		public static void Main(String[] args)
		{
			// args[0] must be present and parse as an int, or Main throws before it starts
			// listening.
			int port=Int32.Parse(args[0]);
			TcpListener listener=new TcpListener(IPAddress.Any, port);
			listener.Start();
			Console.WriteLine("DNBSORListener listening on port "+port);
			while (true)
			{
				Object obj;
				// The client is disposed before dispatch, so the request thread never touches the
				// connection and nothing is written back.
				using (TcpClient client=listener.AcceptTcpClient())
				{
					/* A request that can't be read, such as a cut off one, is dropped with its error. */
					try
					{
						obj=serializer.ReadObject(client.GetStream());
					}
					catch (Exception e)
					{
						Console.Error.WriteLine(e);
						// continue still leaves the using block, so the client is disposed.
						continue;
					}
				}
				// Threads already started keep running after the break; only new connections stop
				// being accepted.
				if (obj is StopListener)
					break;
				Request request=new Request(obj);
				// There is one thread per request, and nothing here limits how many run at once.
				// ReadObject on the shared serializer is only called from this loop.
				new Thread(request.run).Start();
			}
			listener.Stop();
		}
	} // end of class DNBSORSocketListener

	/*
	 * The class that holds the inputs from the user.
	 * The inputObject could be any input that the
	 * DNBSORInterface Impl needs...
	 */
	public class Request: java.lang.Runnable
	{
		public Object inputObject;
		public Request(Object obj)
		{
			this.inputObject=obj;
		}

		/* Hands the inputObject on to the DNBSORInterface by its type. */
		public void run()
		{
			/* A request that fails, such as one with a member left out, ends with its error on its own thread alone. */
			try
			{
				// A new instance is made per request, so requests share no state through it.
				DNBISORInterface sor=new DNBESORInterfaceImpl();
				// An object of none of these types is read without error and then does nothing.
				if (inputObject is String)
					sor.processGenerateSOIRequest((String)inputObject);
				else if (inputObject is SOIInput[])
					sor.processGenerateSOIRequest(sor.processSOIInputObject((SOIInput[])inputObject));
				else if (inputObject is ProductNameInputPlus)
					sor.processGetProductIDListRequest((ProductNameInputPlus)inputObject);
				else if (inputObject is JobOIDsInputPlus)
					sor.processGetJobListRequest((JobOIDsInputPlus)inputObject);
				else if (inputObject is ReleaseTableInputPlus)
				{
					ReleaseTableInputPlus rt=(ReleaseTableInputPlus)inputObject;
					// This is an exact, case-sensitive match. Any other value, null included, runs
					// the Get form.
					if (rt.getRequestType()=="SetReleaseTable")
						sor.processSetReleaseTableRequest(rt);
					else
						sor.processGetReleaseTableRequest(rt);
				}
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
			}
		}
	}
}
