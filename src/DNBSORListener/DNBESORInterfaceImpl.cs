/*
 * Turns requests that the socket listener has read into argument arrays for the static
 * IDNBSORJNI.main entry. Each array starts with a command name: GenerateSOI, GetProductIDList,
 * GetJobList, GetReleaseTable or SetReleaseTable. Request.run picks the method by the request's
 * type. An SOIInput array is first rendered by processSOIInputObject into a CreateSOI XML string,
 * then sent through processGenerateSOIRequest. getFilterStringFromInputObject renders the filter
 * objects for the SOI, job list and release table paths. The class holds no fields, and each
 * request thread builds its own instance, so no state is shared between calls.
 */
using System;
using System.Security;
using com.quavanex.dnbsorwebservices.dnbsorws;
using jni = com.quavanex.dnbsorbase.dnbsorjni;

namespace com.quavanex.dnbsorbase.dnbsorlistener
{
	/// <summary>
	/// Holds no fields; each method builds its output only from its argument and the JNI calls it
	/// makes.
	/// </summary>
	public class DNBESORInterfaceImpl: DNBISORInterface
	{
		public DNBESORInterfaceImpl()
		{			
		}

		/// <summary>
		/// Returns null for null, and string concatenation then turns that into an empty element
		/// such as &lt;LoginID&gt;&lt;/LoginID&gt;. Otherwise it returns the value's text with
		/// &lt;, &gt;, &amp;, " and ' replaced by entities, so a password such as a&lt;b becomes
		/// a&amp;lt;b and cannot break the surrounding markup.
		/// </summary>
		private static String escapeXml(Object value)
		{
			return value == null ? null : SecurityElement.Escape(value.ToString());
		}

		/*
		 * Hands the XML message from the user on to the SOR host
		 * as a GenerateSOI request.
		 */
		public virtual void processGenerateSOIRequest(String inputString)
		{
			// The command name goes first and the XML second; the SOI path passes the CreateSOI
			// document built by processSOIInputObject in here.
			String [] args={"GenerateSOI", inputString};
			jni.IDNBSORJNI.main(args);
		}

		/* 
		 * Takes an array of input objects, generates an XML string,
		 * and returns it...
		 */
		public virtual String processSOIInputObject(SOIInput[] input) 
		{
	  		
			// A null input throws here; an empty array yields just <CreateSOI></CreateSOI>.
			int length=input.Length;
			String XMLString="<CreateSOI>"; //initialize
			
			for (int x=0; x < length; x++)
			{
				// Each element must carry its DPE login, FTP login and SOI parameter objects,
				// since every getter chain dereferences them without a null check.
				String dpeLoginId=input[x].getDPELoginParam().getDpeLoginId();
				String dpePassword=input[x].getDPELoginParam().getDpePassword();
					
				String ftpHost=input[x].getFTPLoginParam().getFtpServerHost();
				String ftpId=input[x].getFTPLoginParam().getFtpServiceLoginID();
				String ftpPassword=input[x].getFTPLoginParam().getFtpServicePassword();
				String ftpDir=input[x].getFTPLoginParam().getFtpServiceOutputDir();
				    
				String projectId=input[x].getSOIParam().getProjectId();
				String requestNodeId=input[x].getSOIParam().getRequestNodeId();
				E5ProjectFilters filters=input[x].getSOIParam().getFilters();
				// filters must not be null, since getFilterStringFromInputObject dereferences it.
				// Its result is already markup, so it is inserted below without escaping.
				String filterString=getFilterStringFromInputObject(filters);
				bool isManufacturing=input[x].getSOIParam().getManufacturingContext();
					
				String requestType=input[x].getSOIParam().getRequestType();
				String machineName=input[x].getSOIParam().getMachineName();
				String transactionID=input[x].getSOIParam().getTransactionID();
				String pngCATName=input[x].getSOIParam().getPackNGoCATProcessName();
				
				bool generatePackNGo=input[x].getSOIParam().getGeneratePackNGo();
				bool litePackNGo=input[x].getSOIParam().getLitePackNGo();					
				bool exportJobXML=input[x].getSOIParam().getExportJobXML();
				bool exportPrecedenceXML=input[x].getSOIParam().getExportPrecedenceXML();
				bool export3DXML=input[x].getSOIParam().getExport3DXML();
				bool updateReleaseTable=input[x].getSOIParam().getUpdateReleaseTable();
				bool exportImageCapture=input[x].getSOIParam().getExportImageCapture();
				bool zip=input[x].getSOIParam().getZip();
				bool ftp=input[x].getSOIParam().getFtp();
    			
				// Writes one INPUT element per array entry, in array order. Text values are
				// escaped. Booleans go through ToLowerInvariant because bool.ToString gives True
				// or False, so the XML carries true or false. A null filter string gives an empty
				// FilterString element, and Response is always written empty.
				XMLString+="<INPUT>"
					+ "<DPELoginParam>"
					+ "<LoginID>"+escapeXml(dpeLoginId)+"</LoginID>"
					+ "<Password>"+escapeXml(dpePassword)+"</Password>"
					+"</DPELoginParam>"
					+"<FTPServerParam>"
					+"<ServiceHost>"+escapeXml(ftpHost)+"</ServiceHost>"
					+"<ServiceLoginID>"+escapeXml(ftpId)+"</ServiceLoginID>"
					+"<ServicePassword>"+escapeXml(ftpPassword)+"</ServicePassword>"
					+"<ServiceOutputDir>"+escapeXml(ftpDir)+"</ServiceOutputDir>"
					+"</FTPServerParam>"
					+"<LoadParam>"
					+"<ProjectID>"+escapeXml(projectId)+"</ProjectID>"
					+"<RequestedNodeID>"+escapeXml(requestNodeId)+"</RequestedNodeID>"
					+"<FilterString>"+filterString+"</FilterString>"
					+"<ManufacturingContext>"+isManufacturing.ToString().ToLowerInvariant()+"</ManufacturingContext>"
					+"</LoadParam>"
					+"<SOIParam>"
					+"<RequestType>"+escapeXml(requestType)+"</RequestType>"
					+"<TransactionID>"+escapeXml(transactionID)+"</TransactionID>"
					+"<MachineName>"+escapeXml(machineName)+"</MachineName>"
					+"<PackNGoCATProcessName>"+escapeXml(pngCATName)+"</PackNGoCATProcessName>"
					+"<GeneratePackNGo>"+generatePackNGo.ToString().ToLowerInvariant()+"</GeneratePackNGo>"
					+"<LitePackNGo>"+litePackNGo.ToString().ToLowerInvariant()+"</LitePackNGo>"
					+"<ExportJobXML>"+exportJobXML.ToString().ToLowerInvariant()+"</ExportJobXML>"
					+"<ExportPrecedenceXML>"+exportPrecedenceXML.ToString().ToLowerInvariant()+"</ExportPrecedenceXML>"
					+"<Export3DXML>"+export3DXML.ToString().ToLowerInvariant()+"</Export3DXML>"
					+"<UpdateReleaseTable>"+updateReleaseTable.ToString().ToLowerInvariant()+"</UpdateReleaseTable>"
					+"<ExportImageCapture>"+exportImageCapture.ToString().ToLowerInvariant()+"</ExportImageCapture>"
					+"<Zip>"+zip.ToString().ToLowerInvariant()+"</Zip>"
					+"<FTP>"+ftp.ToString().ToLowerInvariant()+"</FTP>"
					+"</SOIParam>"
					+"<Response></Response>"
					+"</INPUT>";
			}
			
			XMLString+="</CreateSOI>";
			return XMLString;
		}

		/*
		  This one takes a product name input object and returns all 
		  the product IDs associated with that product name.
		*/
		public virtual void processGetProductIDListRequest(ProductNameInputPlus iProductNameObj) 
		{
			ProductNameInput iInputObj=iProductNameObj.getProductNameInput();
			
			String LoginID=iInputObj.getDPELoginParam().getDpeLoginId();
			String Password=iInputObj.getDPELoginParam().getDpePassword();
			String ProjectID=iInputObj.getProjectId();
			E5Attribute iE5A=iInputObj.getE5Attribute();
			// The E5Attribute does not go into args; this call on a fresh instance is the only way
			// it is passed on, and it comes before main.
			jni.IDNBSORJNI jn=new jni.IDNBSORJNI();
			jn.setAttributeNameAndValue2(iE5A);
			String MachineName=iProductNameObj.getMachineName();
			int Port=iProductNameObj.getPort();

			// Port is sent as decimal text, so 8080 becomes "8080". The args order is command,
			// login, password, project, machine, port.
			String [] args={"GetProductIDList",LoginID,Password,ProjectID, 
					MachineName,Port.ToString()};
	    
			jni.IDNBSORJNI.main(args);
		}
	
		/*
		  This one takes a JobOIDs input object and returns
		  a job list generated from the input.
		*/
		public virtual void processGetJobListRequest(JobOIDsInputPlus iJobIDObj) 
		{
			JobOIDsInput iInputObj=iJobIDObj.getJobOIDsInput();
			
			String LoginID=iInputObj.getDPELoginParam().getDpeLoginId();
			String Password=iInputObj.getDPELoginParam().getDpePassword();
			String ProjectID=iInputObj.getProjectId();
			E5ProjectFilters iFilterObj=iInputObj.getE5ProjectFilters();
			// FilterString is null when no filter is set, so that slot of args may hold null.
			String FilterString=getFilterStringFromInputObject(iFilterObj);		
			String ProductID=iInputObj.getProductId();
			String ProcToProdRelation=iInputObj.getProcToProdRelation();
			
			E5Attribute[] iE5A=iInputObj.getE5Attributes();
			jni.IDNBSORJNI jn=new jni.IDNBSORJNI();
			// Unlike the product path, this passes a whole E5Attribute array, through
			// setAttributeNameAndValue rather than the 2 variant, again before main.
			jn.setAttributeNameAndValue(iE5A);
		
			String MachineName=iJobIDObj.getMachineName();
			int Port=iJobIDObj.getPort();
			String TransactionID=iInputObj.getTransactionID();

			// Ten entries: command, login, password, project, filter, product ID,
			// process-to-product relation, machine, port and transaction ID.
			String [] args={"GetJobList",LoginID,Password,ProjectID, FilterString,ProductID,
					ProcToProdRelation,MachineName, 
					Port.ToString(), TransactionID};
    
			jni.IDNBSORJNI.main(args);
		} // end of processGetJobListRequest method


		/*
		  This takes any filter object and converts it into
		  an xml string and returns it.  Use this method
		  when a filter object needs to be parsed, but the
		  name of the filter object will not be known beforehand.
		*/
		public virtual String  getFilterStringFromInputObject(E5ProjectFilters filters) 
		{
			// Appends one element per set filter in a fixed order, escaping each value; unset
			// filters leave no element at all. For example, ApplyImplicitFilter true and a
			// LabelFilter of A&B give
			// <ApplyImplicitFilter>true</ApplyImplicitFilter><LabelFilter>A&amp;B</LabelFilter>.
			String filterString="";
			
			if (filters.getActionProxyFilter() != null)
				filterString+="<ActionProxyFilter>"
					+escapeXml(filters.getActionProxyFilter())+
					"</ActionProxyFilter>";
  
			// A bool cannot be null, so this element is written only when the flag is true, and
			// its text is then always true; false leaves it out.
			if (filters.getApplyImplicitFilter())
				filterString+="<ApplyImplicitFilter>"
					+filters.getApplyImplicitFilter().ToString().ToLowerInvariant()+
					"</ApplyImplicitFilter>";
				    
			if (filters.getEndDateEffectivityFilter() != null)
				filterString+="<EndDateEffectivityFilter>"
					+escapeXml(filters.getEndDateEffectivityFilter())+
					"</EndDateEffectivityFilter>";
    
			if (filters.getLabelFilter() != null)
				filterString+="<LabelFilter>"
					+escapeXml(filters.getLabelFilter())+
					"</LabelFilter>";
  
			if (filters.getLineNumberFilter() != null)
				filterString+="<LineNumberFilter>"
					+escapeXml(filters.getLineNumberFilter())+
					"</LineNumberFilter>";
    
			if (filters.getModStatementFilterID() != null)
				filterString+="<ModStatementFilterID>"
					+escapeXml(filters.getModStatementFilterID())+
					"</ModStatementFilterID>";
    
			if (filters.getPlanningStateOtherFilterID() != null)
				filterString+="<PlanningStateOtherFilterID>"+
					escapeXml(filters.getPlanningStateOtherFilterID())+
					"</PlanningStateOtherFilterID>";
			
			if (filters.getPlanningStateOwnerFilterID() != null)
				filterString+="<PlanningStateOwnerFilterID>"+
					escapeXml(filters.getPlanningStateOwnerFilterID())+
					"</PlanningStateOwnerFilterID>";
    
			if (filters.getProcessExtendedEffectivityFilter() != null)
				filterString+="<ProcessExtendedEffectivityFilter>"
					+escapeXml(filters.getProcessExtendedEffectivityFilter())+
					"</ProcessExtendedEffectivityFilter>";
  
			if (filters.getProcessExtendedEffectivityFilterCalcModelID() != null)
				filterString+="<ProcessExtendedEffectivityFilterCalcModelID>"
					+escapeXml(filters.getProcessExtendedEffectivityFilterCalcModelID())+
					"</ProcessExtendedEffectivityFilterCalcModelID>";
    
			if (filters.getProcessFilter() != null)
				filterString+="<ProcessFilter>"
					+escapeXml(filters.getProcessFilter())+
					"</ProcessFilter>";
    
			if (filters.getProcessFilterCalcModelID() != null)
				filterString+="<ProcessFilterCalcModelID>"
					+escapeXml(filters.getProcessFilterCalcModelID())+
					"</ProcessFilterCalcModelID>";
    
			if (filters.getProductExtendedEffectivityFilter() != null)
				filterString+="<ProductExtendedEffectivityFilter>"
					+escapeXml(filters.getProductExtendedEffectivityFilter())+
					"</ProductExtendedEffectivityFilter>";
  
			if (filters.getProductExtendedEffectivityFilterCalcModelID() != null)
				filterString+="<ProductExtendedEffectivityFilterCalcModelID>"
					+escapeXml(filters.getProductExtendedEffectivityFilterCalcModelID())+
					"</ProductExtendedEffectivityFilterCalcModelID>";
    
			if (filters.getProductFilter() != null)
				filterString+="<ProductFilter>"
					+escapeXml(filters.getProductFilter())+
					"</ProductFilter>";
    
			if (filters.getProductFilterCalcModelID() != null)
				filterString+="<ProductFilterCalcModelID>"
					+escapeXml(filters.getProductFilterCalcModelID())+
					"</ProductFilterCalcModelID>";
    
			if (filters.getResourceExtendedEffectivityFilter() != null)
				filterString+="<ResourceExtendedEffectivityFilter>"
					+escapeXml(filters.getResourceExtendedEffectivityFilter())+
					"</ResourceExtendedEffectivityFilter>";
    
			if (filters.getResourceFilter() != null)
				filterString+="<ResourceFilter>"
					+escapeXml(filters.getResourceFilter())+
					"</ResourceFilter>";
    
			if (filters.getResourceFilterCalcModelID() != null)
				filterString+="<ResourceFilterCalcModelID>"
					+escapeXml(filters.getResourceFilterCalcModelID())+
					"</ResourceFilterCalcModelID>";
    
			if (filters.getStartDateEffectivityFilter() != null)
				filterString+="<StartDateEffectivityFilter>"
					+escapeXml(filters.getStartDateEffectivityFilter())+
					"</StartDateEffectivityFilter>";
  
			// When no filters are set this returns null instead of an empty string. Callers then
			// put null into args, and an empty FilterString element into the SOI XML.
			if (filterString=="")
				filterString=null;
    
			return filterString;
		} // end of method getFilterStringFromInputObject
		    
		    
		/*
		  This takes a ReleaseTableInput object and initiates 
		  a Get Release Table Request
		*/
		public virtual void processGetReleaseTableRequest(ReleaseTableInputPlus iRTObj) 
		{
			// Both the ReleaseTableInput and its filters object are dereferenced, so neither may
			// be null.
			ReleaseTableInput iInputObj=iRTObj.getReleaseTableInput();
			
			String LoginID=iInputObj.getDPELoginParam().getDpeLoginId();
			String Password=iInputObj.getDPELoginParam().getDpePassword();
			String ProjectID=iInputObj.getProjectId();
			E5ProjectFilters iFilterObj= iInputObj.getE5ProjectFilters();
			String FilterString=getFilterStringFromInputObject(iFilterObj);		
			String JobID=iInputObj.getJobId();
			String XSLPath;
			    
			// Missing XSL and XSD paths are sent as empty strings, unlike FilterString, which
			// stays null when empty.
			if (iInputObj.getXSLPath() != null) 
				XSLPath=iInputObj.getXSLPath();
			else 
				XSLPath="";
			    
			String XSDPath;
			    
			if (iInputObj.getXSDPath() != null) 
				XSDPath=iInputObj.getXSDPath();
			else 
				XSDPath="";
			    
			String MachineName=iRTObj.getMachineName();
			int Port=iRTObj.getPort();

			// Ten entries in the order command, login, password, project, filter, job ID, XSL
			// path, XSD path, machine, port.
			String [] args={"GetReleaseTable",LoginID,Password,ProjectID, FilterString,
					JobID,  XSLPath,  XSDPath, MachineName,  
					Port.ToString()};
    
			jni.IDNBSORJNI.main(args);
		}//end of processGetReleaseTableRequest
		    
		/*
		  This takes a ReleaseTableInput object and initiates 
		  a Set Release Table Request
		*/
		public virtual void processSetReleaseTableRequest(ReleaseTableInputPlus iRTObj) 
		{
			ReleaseTableInput iInputObj=iRTObj.getReleaseTableInput();
			
			String LoginID=iInputObj.getDPELoginParam().getDpeLoginId();
			String Password=iInputObj.getDPELoginParam().getDpePassword();
			String ProjectID=iInputObj.getProjectId();
			E5ProjectFilters iFilterObj= iInputObj.getE5ProjectFilters();
			String FilterString=getFilterStringFromInputObject(iFilterObj);		
			String JobID=iInputObj.getJobId();
			// Effectivity and SOIState go into args as given, null included.
			String Effectivity=iInputObj.getEffectivity();
			String SOIState=iInputObj.getSOIState();
			bool isPDXML=iInputObj.getPDXMLFlag();
			String MachineName=iRTObj.getMachineName();
			int Port=iRTObj.getPort();
			    
			// The PDXML flag is sent as lower-case true or false. Request.run sends a request here
			// only when its type is exactly SetReleaseTable; any other value goes to the Get
			// variant.
			String [] args={"SetReleaseTable",LoginID,Password,ProjectID, FilterString,
					JobID,
					Effectivity, SOIState, isPDXML.ToString().ToLowerInvariant(), 
					MachineName, Port.ToString()};
    
			jni.IDNBSORJNI.main(args);
		}//end of processSetReleaseTableRequest 
		    
	}
}
