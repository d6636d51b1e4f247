/*
 * Checks that LateBinder collects property values of an object, here Make marked with Description,
 * without failing on a list property whose type has an indexer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using AlneTia.Data.Processing.Interfaces;
using Xunit;

namespace AlneTia.Tests
{
	public class LateBinderTests
	{
		public class Vehicle
		{
			[Description("make")]
			public string Make { get { return "Audi"; } }

			public List<object> Parts { get; } = new List<object> { "wheel" };
		}

		[Fact]
		public void BindingsSkipIndexerOfListProperty()
		{
			Dictionary<string, object> bindings = LateBinder<DescriptionAttribute>.GetBindingsRecursively(new Vehicle());
			Assert.Equal("Audi", bindings["Make"]);
		}
	}
}
