/*
 * Checks the exact XML text that DNBESORInterfaceImpl builds from an E5ProjectFilters object when
 * called through DNBISORInterface.
 */
using System;
using Xunit;
using com.quavanex.dnbsorwebservices.dnbsorws;

namespace com.quavanex.dnbsorbase.dnbsorlistener
{
	public class DNBESORInterfaceImplTest
	{
		/* No filter set gives null; set ones come in the method's order, escaped. */
		[Fact]
		public void filterStringHoldsTheSetFiltersInOrder()
		{
			DNBISORInterface sor=new DNBESORInterfaceImpl();
			E5ProjectFilters filters=new E5ProjectFilters();
			Assert.Null(sor.getFilterStringFromInputObject(filters));

			filters.startDateEffectivityFilter="2026-01-01";
			filters.productFilter="P&1";
			filters.actionProxyFilter="a<b";
			Assert.Equal("<ActionProxyFilter>a&lt;b</ActionProxyFilter>"
				+"<ProductFilter>P&amp;1</ProductFilter>"
				+"<StartDateEffectivityFilter>2026-01-01</StartDateEffectivityFilter>",
				sor.getFilterStringFromInputObject(filters));

			// The bool adds an element only when true, written as lowercase "true" and placed
			// between the action proxy and product elements; while it was false above, it added
			// nothing.
			filters.applyImplicitFilter=true;
			Assert.StartsWith("<ActionProxyFilter>a&lt;b</ActionProxyFilter>"
				+"<ApplyImplicitFilter>true</ApplyImplicitFilter><ProductFilter>",
				sor.getFilterStringFromInputObject(filters));
		}
	}
}
