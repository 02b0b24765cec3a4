/*
 * Stand-in for the JNI bridge to the native SOR host, which can't run here.
 * It prints each call it gets on standard output and does nothing more.
 */
using System;
using com.quavanex.dnbsorwebservices.dnbsorws;

namespace com.quavanex.dnbsorbase.dnbsorjni
{
	public class IDNBSORJNI
	{
		public void setAttributeNameAndValue(E5Attribute[] attributes)
		{
			if (attributes != null)
				foreach (E5Attribute attribute in attributes)
					setAttributeNameAndValue2(attribute);
		}

		public void setAttributeNameAndValue2(E5Attribute attribute)
		{
			if (attribute != null)
				Console.WriteLine("IDNBSORJNI attribute "+attribute.getName()+"="+attribute.getValue());
		}

		/* Prints the command and its arguments on one line, split by '|'. */
		public static void main(String[] args)
		{
			Console.WriteLine("IDNBSORJNI.main "+String.Join("|", args));
		}
	}
}
