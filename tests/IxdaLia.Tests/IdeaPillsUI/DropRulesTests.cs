using System.Collections;
using System.Collections.Generic;
using System.Linq;
using IxdaLia.IdeaPills.UI;
using Xunit;

namespace IxdaLia.Tests.IdeaPillsUI
{
    public class DropRulesTests
    {
        /// <summary>
        /// The subclass exists to reach the protected TestCompatibleTypes; the handler itself is
        /// built with null.
        /// </summary>
        private class Rules : IdeaPillsDropHandler
        {
            public Rules() : base(null)
            {
            }

            public static bool Compatible(IEnumerable target, object data) => TestCompatibleTypes(target, data);
        }

        [Fact]
        public void DraggedDataIsOneItemUnlessItIsASequence()
        {
            // A string is one item, although it is a sequence of characters.
            Assert.Equal(new object[] { "note" }, IdeaPillsDropHandler.ExtractData("note").Cast<object>());
            Assert.Equal(new object[] { 1, 2 }, IdeaPillsDropHandler.ExtractData(new List<int> { 1, 2 }).Cast<object>());
        }

        [Fact]
        public void ATargetListAcceptsOnlyItsItemType()
        {
            Assert.True(Rules.Compatible(new List<string>(), "note"));
            Assert.False(Rules.Compatible(new List<int>(), "note"));
            // A dropped sequence fits a list of object.
            Assert.True(Rules.Compatible(new List<object>(), new List<int> { 1 }));
            // A list without an item type takes anything.
            Assert.True(Rules.Compatible(new ArrayList(), 5));
        }
    }
}
