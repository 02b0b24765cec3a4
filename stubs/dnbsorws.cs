/*
 * Stand-in for the SOR web service's request classes (namespace
 * com.quavanex.dnbsorwebservices.dnbsorws) that the listener receives.
 * Only the getters that DNBESORInterfaceImpl calls, each reading a public
 * field, so that a sender fills them and they travel as data contracts.
 */
using System;

namespace com.quavanex.dnbsorwebservices.dnbsorws
{
	public class SOIInput
	{
		public DPELoginParam dpeLoginParam;
		public DPELoginParam getDPELoginParam()
		{
			return dpeLoginParam;
		}
		public FTPLoginParam ftpLoginParam;
		public FTPLoginParam getFTPLoginParam()
		{
			return ftpLoginParam;
		}
		public SOIParam soiParam;
		public SOIParam getSOIParam()
		{
			return soiParam;
		}
	}

	public class DPELoginParam
	{
		public String dpeLoginId;
		public String getDpeLoginId()
		{
			return dpeLoginId;
		}
		public String dpePassword;
		public String getDpePassword()
		{
			return dpePassword;
		}
	}

	public class FTPLoginParam
	{
		public String ftpServerHost;
		public String getFtpServerHost()
		{
			return ftpServerHost;
		}
		public String ftpServiceLoginID;
		public String getFtpServiceLoginID()
		{
			return ftpServiceLoginID;
		}
		public String ftpServicePassword;
		public String getFtpServicePassword()
		{
			return ftpServicePassword;
		}
		public String ftpServiceOutputDir;
		public String getFtpServiceOutputDir()
		{
			return ftpServiceOutputDir;
		}
	}

	public class SOIParam
	{
		public String projectId;
		public String getProjectId()
		{
			return projectId;
		}
		public String requestNodeId;
		public String getRequestNodeId()
		{
			return requestNodeId;
		}
		public E5ProjectFilters filters;
		public E5ProjectFilters getFilters()
		{
			return filters;
		}
		public bool manufacturingContext;
		public bool getManufacturingContext()
		{
			return manufacturingContext;
		}
		public String requestType;
		public String getRequestType()
		{
			return requestType;
		}
		public String machineName;
		public String getMachineName()
		{
			return machineName;
		}
		public String transactionID;
		public String getTransactionID()
		{
			return transactionID;
		}
		public String packNGoCATProcessName;
		public String getPackNGoCATProcessName()
		{
			return packNGoCATProcessName;
		}
		public bool generatePackNGo;
		public bool getGeneratePackNGo()
		{
			return generatePackNGo;
		}
		public bool litePackNGo;
		public bool getLitePackNGo()
		{
			return litePackNGo;
		}
		public bool exportJobXML;
		public bool getExportJobXML()
		{
			return exportJobXML;
		}
		public bool exportPrecedenceXML;
		public bool getExportPrecedenceXML()
		{
			return exportPrecedenceXML;
		}
		public bool export3DXML;
		public bool getExport3DXML()
		{
			return export3DXML;
		}
		public bool updateReleaseTable;
		public bool getUpdateReleaseTable()
		{
			return updateReleaseTable;
		}
		public bool exportImageCapture;
		public bool getExportImageCapture()
		{
			return exportImageCapture;
		}
		public bool zip;
		public bool getZip()
		{
			return zip;
		}
		public bool ftp;
		public bool getFtp()
		{
			return ftp;
		}
	}

	public class E5ProjectFilters
	{
		public String actionProxyFilter;
		public String getActionProxyFilter()
		{
			return actionProxyFilter;
		}
		public bool applyImplicitFilter;
		public bool getApplyImplicitFilter()
		{
			return applyImplicitFilter;
		}
		public String endDateEffectivityFilter;
		public String getEndDateEffectivityFilter()
		{
			return endDateEffectivityFilter;
		}
		public String labelFilter;
		public String getLabelFilter()
		{
			return labelFilter;
		}
		public String lineNumberFilter;
		public String getLineNumberFilter()
		{
			return lineNumberFilter;
		}
		public String modStatementFilterID;
		public String getModStatementFilterID()
		{
			return modStatementFilterID;
		}
		public String planningStateOtherFilterID;
		public String getPlanningStateOtherFilterID()
		{
			return planningStateOtherFilterID;
		}
		public String planningStateOwnerFilterID;
		public String getPlanningStateOwnerFilterID()
		{
			return planningStateOwnerFilterID;
		}
		public String processExtendedEffectivityFilter;
		public String getProcessExtendedEffectivityFilter()
		{
			return processExtendedEffectivityFilter;
		}
		public String processExtendedEffectivityFilterCalcModelID;
		public String getProcessExtendedEffectivityFilterCalcModelID()
		{
			return processExtendedEffectivityFilterCalcModelID;
		}
		public String processFilter;
		public String getProcessFilter()
		{
			return processFilter;
		}
		public String processFilterCalcModelID;
		public String getProcessFilterCalcModelID()
		{
			return processFilterCalcModelID;
		}
		public String productExtendedEffectivityFilter;
		public String getProductExtendedEffectivityFilter()
		{
			return productExtendedEffectivityFilter;
		}
		public String productExtendedEffectivityFilterCalcModelID;
		public String getProductExtendedEffectivityFilterCalcModelID()
		{
			return productExtendedEffectivityFilterCalcModelID;
		}
		public String productFilter;
		public String getProductFilter()
		{
			return productFilter;
		}
		public String productFilterCalcModelID;
		public String getProductFilterCalcModelID()
		{
			return productFilterCalcModelID;
		}
		public String resourceExtendedEffectivityFilter;
		public String getResourceExtendedEffectivityFilter()
		{
			return resourceExtendedEffectivityFilter;
		}
		public String resourceFilter;
		public String getResourceFilter()
		{
			return resourceFilter;
		}
		public String resourceFilterCalcModelID;
		public String getResourceFilterCalcModelID()
		{
			return resourceFilterCalcModelID;
		}
		public String startDateEffectivityFilter;
		public String getStartDateEffectivityFilter()
		{
			return startDateEffectivityFilter;
		}
	}

	public class E5Attribute
	{
		public String name;
		public String getName()
		{
			return name;
		}
		public String value;
		public String getValue()
		{
			return value;
		}
	}

	public class ProductNameInput
	{
		public DPELoginParam dpeLoginParam;
		public DPELoginParam getDPELoginParam()
		{
			return dpeLoginParam;
		}
		public String projectId;
		public String getProjectId()
		{
			return projectId;
		}
		public E5Attribute e5Attribute;
		public E5Attribute getE5Attribute()
		{
			return e5Attribute;
		}
	}

	public class ProductNameInputPlus
	{
		public ProductNameInput productNameInput;
		public ProductNameInput getProductNameInput()
		{
			return productNameInput;
		}
		public String machineName;
		public String getMachineName()
		{
			return machineName;
		}
		public int port;
		public int getPort()
		{
			return port;
		}
	}

	public class JobOIDsInput
	{
		public DPELoginParam dpeLoginParam;
		public DPELoginParam getDPELoginParam()
		{
			return dpeLoginParam;
		}
		public String projectId;
		public String getProjectId()
		{
			return projectId;
		}
		public E5ProjectFilters e5ProjectFilters;
		public E5ProjectFilters getE5ProjectFilters()
		{
			return e5ProjectFilters;
		}
		public String productId;
		public String getProductId()
		{
			return productId;
		}
		public String procToProdRelation;
		public String getProcToProdRelation()
		{
			return procToProdRelation;
		}
		public E5Attribute[] e5Attributes;
		public E5Attribute[] getE5Attributes()
		{
			return e5Attributes;
		}
		public String transactionID;
		public String getTransactionID()
		{
			return transactionID;
		}
	}

	public class JobOIDsInputPlus
	{
		public JobOIDsInput jobOIDsInput;
		public JobOIDsInput getJobOIDsInput()
		{
			return jobOIDsInput;
		}
		public String machineName;
		public String getMachineName()
		{
			return machineName;
		}
		public int port;
		public int getPort()
		{
			return port;
		}
	}

	public class ReleaseTableInput
	{
		public DPELoginParam dpeLoginParam;
		public DPELoginParam getDPELoginParam()
		{
			return dpeLoginParam;
		}
		public String projectId;
		public String getProjectId()
		{
			return projectId;
		}
		public E5ProjectFilters e5ProjectFilters;
		public E5ProjectFilters getE5ProjectFilters()
		{
			return e5ProjectFilters;
		}
		public String jobId;
		public String getJobId()
		{
			return jobId;
		}
		public String xslPath;
		public String getXSLPath()
		{
			return xslPath;
		}
		public String xsdPath;
		public String getXSDPath()
		{
			return xsdPath;
		}
		public String effectivity;
		public String getEffectivity()
		{
			return effectivity;
		}
		public String soiState;
		public String getSOIState()
		{
			return soiState;
		}
		public bool pdxmlFlag;
		public bool getPDXMLFlag()
		{
			return pdxmlFlag;
		}
	}

	public class ReleaseTableInputPlus
	{
		public ReleaseTableInput releaseTableInput;
		public ReleaseTableInput getReleaseTableInput()
		{
			return releaseTableInput;
		}
		public String machineName;
		public String getMachineName()
		{
			return machineName;
		}
		public int port;
		public int getPort()
		{
			return port;
		}
		public String requestType;
		public String getRequestType()
		{
			return requestType;
		}
	}
}
