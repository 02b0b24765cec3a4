using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using Xunit;
using com.quavanex.dnbsorwebservices.dnbsorws;

namespace com.quavanex.dnbsorbase.dnbsorlistener
{
	/*
	 * Each job through the listener as the program runs it: Main on a free
	 * port, a request written with the listener's serializer, and the line
	 * that the host stand-in prints read back from Console.Out.
	 */
	public class DNBSORListenerTest
	{
		/// <summary>
		/// Static initializers run in text order, so these two fields must stay above port: start
		/// hands console to Console.SetOut, which throws on null.
		/// </summary>
		static StringWriter output=new StringWriter();
		/// <summary>
		/// Writes from the listener go through this synchronized wrapper, and waitFor locks the
		/// same wrapper while copying output, which keeps its reads apart from those writes.
		/// </summary>
		static TextWriter console=TextWriter.Synchronized(output);
		static int port=start(out _);

		/// <summary>
		/// Binding port 0 lets the system pick a free loopback port, which is read back and
		/// released for Main to take. The thread is a background one, so a Main that never returns
		/// doesn't keep the test process alive. start returns only after Main prints that it is
		/// listening, so every send comes after that line.
		/// </summary>
		static int start(out Thread thread)
		{
			Console.SetOut(console);
			TcpListener free=new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			int freePort=((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			thread=new Thread(() => DNBSORSocketListener.Main(new String[]{freePort.ToString()}));
			thread.IsBackground=true;
			thread.Start();
			waitFor("DNBSORListener listening on port "+freePort);
			return freePort;
		}

		/// <summary>
		/// Each request uses its own connection, which is closed when the client is disposed right
		/// after the object is written.
		/// </summary>
		static void send(int toPort, Object request)
		{
			using (TcpClient client=new TcpClient("127.0.0.1", toPort))
				DNBSORSocketListener.serializer.WriteObject(client.GetStream(), request);
		}

		/* The first printed line that starts with text, waited for up to ten seconds. */
		static String waitFor(String text)
		{
			// 500 tries with a 20 ms sleep each give the ten seconds. Lines are split on '\n' with
			// any trailing '\r' removed, so either newline style matches.
			for (int tries=0; tries < 500; tries++)
			{
				String printed;
				lock (console)
					printed=output.ToString();
				String line=printed.Split('\n').Select(l => l.TrimEnd('\r')).FirstOrDefault(l => l.StartsWith(text));
				if (line != null)
					return line;
				Thread.Sleep(20);
			}
			throw new TimeoutException("nothing printed starts with "+text);
		}

		static DPELoginParam login()
		{
			DPELoginParam login=new DPELoginParam();
			login.dpeLoginId="planner";
			login.dpePassword="secret";
			return login;
		}

		static E5ProjectFilters productFilter(String product)
		{
			E5ProjectFilters filters=new E5ProjectFilters();
			filters.productFilter=product;
			return filters;
		}

		static E5Attribute attribute(String name, String value)
		{
			E5Attribute attribute=new E5Attribute();
			attribute.name=name;
			attribute.value=value;
			return attribute;
		}

		static SOIInput soiInput(String projectId)
		{
			SOIInput input=new SOIInput();
			input.dpeLoginParam=login();
			input.ftpLoginParam=new FTPLoginParam();
			input.soiParam=new SOIParam();
			input.soiParam.projectId=projectId;
			input.soiParam.filters=productFilter("P1");
			input.soiParam.zip=true;
			return input;
		}

		/// <summary>
		/// xslPath and xsdPath stay null, so a GetReleaseTable line shows two empty fields after
		/// JOB-7, as in "|JOB-7|||host|5401".
		/// </summary>
		static ReleaseTableInputPlus releaseTable(String requestType, String projectId)
		{
			ReleaseTableInputPlus request=new ReleaseTableInputPlus();
			request.releaseTableInput=new ReleaseTableInput();
			request.releaseTableInput.dpeLoginParam=login();
			request.releaseTableInput.projectId=projectId;
			request.releaseTableInput.e5ProjectFilters=productFilter("P1");
			request.releaseTableInput.jobId="JOB-7";
			request.machineName="host";
			request.port=5401;
			request.requestType=requestType;
			return request;
		}

		[Fact]
		public void generateSOIFromXMLString()
		{
			send(port, "<CreateSOI><INPUT>string</INPUT></CreateSOI>");
			waitFor("IDNBSORJNI.main GenerateSOI|<CreateSOI><INPUT>string</INPUT></CreateSOI>");
		}

		[Fact]
		public void generateSOIFromInputObjects()
		{
			SOIInput second=soiInput("PRJ-SOI");
			second.soiParam.requestNodeId="A&B<1>";
			// Both inputs go into one CreateSOI with one INPUT per element, in array order. The
			// second node id can parse back to "A&B<1>" only if its &, < and > were escaped.
			send(port, new SOIInput[]{soiInput("PRJ-SOI"), second});

			// The LoginID part of this prefix keeps it from matching the line printed for
			// generateSOIFromXMLString.
			String line=waitFor("IDNBSORJNI.main GenerateSOI|<CreateSOI><INPUT><DPELoginParam><LoginID>planner</LoginID>");
			XElement root=XElement.Parse(line.Substring(line.IndexOf('|')+1));
			Assert.Equal("CreateSOI", root.Name.LocalName);
			XElement[] inputs=root.Elements("INPUT").ToArray();
			Assert.Equal(2, inputs.Length);
			Assert.Equal("A&B<1>", (String)inputs[1].Element("LoadParam").Element("RequestedNodeID"));
			Assert.Equal("P1", (String)inputs[0].Element("LoadParam").Element("FilterString").Element("ProductFilter"));
			Assert.Equal("true", (String)inputs[0].Element("SOIParam").Element("Zip"));
		}

		[Fact]
		public void getProductIDList()
		{
			ProductNameInputPlus request=new ProductNameInputPlus();
			request.productNameInput=new ProductNameInput();
			request.productNameInput.dpeLoginParam=login();
			request.productNameInput.projectId="PRJ-PID";
			request.productNameInput.e5Attribute=attribute("PartNumber", "A-100");
			request.machineName="host";
			request.port=5401;
			// The empty request goes first, so the assert on the first GetProductIDList line also
			// checks that it printed no such line and that the listener still took the next
			// connection.
			send(port, new ProductNameInputPlus());
			send(port, request);

			Assert.Equal("IDNBSORJNI.main GetProductIDList|planner|secret|PRJ-PID|host|5401",
				waitFor("IDNBSORJNI.main GetProductIDList|"));
			waitFor("IDNBSORJNI attribute PartNumber=A-100");
		}

		[Fact]
		public void getJobList()
		{
			JobOIDsInputPlus request=new JobOIDsInputPlus();
			request.jobOIDsInput=new JobOIDsInput();
			request.jobOIDsInput.dpeLoginParam=login();
			request.jobOIDsInput.projectId="PRJ-JOB";
			request.jobOIDsInput.e5ProjectFilters=productFilter("P2");
			request.jobOIDsInput.productId="PROD-1";
			request.jobOIDsInput.procToProdRelation="assigned";
			request.jobOIDsInput.e5Attributes=new E5Attribute[]{attribute("Line", "L1"), attribute("Shift", "2")};
			request.jobOIDsInput.transactionID="T-1";
			request.machineName="host";
			request.port=5402;
			send(port, request);

			// The order is login, password, project, filter string, product, relation, machine,
			// port and transaction; each attribute is printed on its own line.
			Assert.Equal("IDNBSORJNI.main GetJobList|planner|secret|PRJ-JOB|<ProductFilter>P2</ProductFilter>"
				+"|PROD-1|assigned|host|5402|T-1", waitFor("IDNBSORJNI.main GetJobList|"));
			waitFor("IDNBSORJNI attribute Line=L1");
			waitFor("IDNBSORJNI attribute Shift=2");
		}

		[Fact]
		public void getReleaseTableWithoutXSLOrXSDPath()
		{
			send(port, releaseTable("GetReleaseTable", "PRJ-GET"));
			Assert.Equal("IDNBSORJNI.main GetReleaseTable|planner|secret|PRJ-GET|<ProductFilter>P1</ProductFilter>"
				+"|JOB-7|||host|5401", waitFor("IDNBSORJNI.main GetReleaseTable|"));
		}

		[Fact]
		public void setReleaseTable()
		{
			ReleaseTableInputPlus request=releaseTable("SetReleaseTable", "PRJ-SET");
			request.releaseTableInput.effectivity="2026";
			request.releaseTableInput.soiState="Released";
			request.releaseTableInput.pdxmlFlag=true;
			send(port, request);
			// SetReleaseTable puts effectivity, state and the PDXML flag where GetReleaseTable
			// puts the XSL and XSD paths.
			Assert.Equal("IDNBSORJNI.main SetReleaseTable|planner|secret|PRJ-SET|<ProductFilter>P1</ProductFilter>"
				+"|JOB-7|2026|Released|true|host|5401", waitFor("IDNBSORJNI.main SetReleaseTable|"));
		}

		[Fact]
		public void stopListenerEndsMain()
		{
			Thread stopped;
			int stoppedPort=start(out stopped);
			// Two bytes that are not a serialized object go first. The stop request must still end
			// Main, which Join(10000) shows by returning true within ten seconds.
			using (TcpClient client=new TcpClient("127.0.0.1", stoppedPort))
				client.GetStream().Write(new byte[]{(byte)'<', (byte)'z'});
			send(stoppedPort, new StopListener());
			Assert.True(stopped.Join(10000));
		}
	}
}
