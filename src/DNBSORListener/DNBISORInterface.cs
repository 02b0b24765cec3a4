using System;
using com.quavanex.dnbsorwebservices.dnbsorws;

namespace com.quavanex.dnbsorbase.dnbsorlistener{
/**
 * Add this interface to any .class thats going to be
 * used as a Client's UI.
 **/
public interface DNBISORInterface
{
  /**
   *
   * @param inputString
   * the message from the user....
   * usually is an xml string that needs to be formatted
   * to a format that the SORListener can process...
   * I sugguest using Xalan to do this on the client side
   * but the developer may choose to have the SORListener
   * do ANY processing...
   * @throws Exception
   */
  void processGenerateSOIRequest(
      String inputString);

  /* 
   * Takes an array of input objects, generates an XML string,
   * and returns it...
   */
  String processSOIInputObject(
      SOIInput [] input);
  
  /*
   * This one takes a product name input object and returns all 
   * the product IDs associated with that product name.
   */
  void processGetProductIDListRequest(ProductNameInputPlus iProductNameObj);
  
  /*
   * This one takes a JobOIDs input object and returns
   * a job list generated from the input.
   */
  void processGetJobListRequest(JobOIDsInputPlus iJobIDObj);
    
  /*
   * This takes any filter object and converts it into
   * an xml string and returns it.  Use this method
   * when a filter object needs to be parsed, but the
   * name of the filter object will not be known beforehand.
   */
  String getFilterStringFromInputObject(E5ProjectFilters iFilterObj);

  /*
   * This takes a ReleaseTableInput object and initiates 
   * a Get Release Table Request
   */
  void processGetReleaseTableRequest(ReleaseTableInputPlus iRTObj);
 
  /*
   * This takes a ReleaseTableInput object and initiates 
   * a Set Release Table Request
   */
  void processSetReleaseTableRequest(ReleaseTableInputPlus iRTObj);
 
}
}
