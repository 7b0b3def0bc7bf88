using System.Collections.Generic;
using System.Windows.Forms;
using PageScanning.Classes;
using Xunit;
using Entry = PageScanning.MainForm.PageEntry;

namespace PageScanning.Tests
{
	public class OrderTests
	{
		[Fact]
		public void MultiplierMovesEntriesForwardInBothDirections()
		{
			var big = new Entry { Amount = 500, Price = 500, Multiplier = 1 };
			var small = new Entry { Amount = 250, Price = 250 };
			Entry.SortDirection = SortOrder.Ascending;
			Assert.True(Entry.CompareByAmount(big, small) < 0);
			Assert.True(Entry.CompareByPrice(big, small) < 0);

			var low = new Entry { Amount = 100, Price = 100, Multiplier = 1 };
			var high = new Entry { Amount = 350, Price = 350 };
			Entry.SortDirection = SortOrder.Descending;
			Assert.True(Entry.CompareByAmount(low, high) < 0);
			Assert.True(Entry.CompareByPrice(low, high) < 0);
			Assert.True(Entry.CompareByPrice(new Entry { Price = 50, Multiplier = -1 }, new Entry { Price = 600 }) > 0);
		}

		[Fact]
		public void PlainSortOrdersByLabel()
		{
			var list = new List<Entry> { new Entry { Label = "b" }, new Entry { Label = "c" }, new Entry { Label = "a" } };
			list.Sort();

			Assert.Equal(new[] { "a", "b", "c" }, list.ConvertAll(entry => entry.Label));
		}

		[Fact]
		public void CandidatesSortEarliestDateFirst()
		{
			var candidates = new List<ClickCandidate>
			{
				new ClickCandidate { DateValue = 202403010930 },
				new ClickCandidate { DateValue = 202312312359 },
				new ClickCandidate { DateValue = 202401150800 }
			};
			candidates.Sort(SortComparers.Instance.CompareByDate);

			Assert.Equal(new[] { 202312312359, 202401150800, 202403010930 }, candidates.ConvertAll(candidate => candidate.DateValue));
		}
	}
}
