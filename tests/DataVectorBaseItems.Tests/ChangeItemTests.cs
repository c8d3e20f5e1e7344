/*
 * Checks that CreateEmptyChangeItem returns a new ChangeItem on every call. The item starts shown,
 * with empty command text and a time stamped at creation, and every member set through IChangeItem
 * reads back unchanged.
 */
using System;
using DataVectorBaseItems;
using DataVectorInterfaces;
using Xunit;

namespace DataVectorBaseItems.Tests
{
    public class ChangeItemTests
    {
        [Fact]
        public void EmptyChangeItemIsNewShownAndHoldsWhatIsSetThroughTheInterface()
        {
            GeneralContinuousDataVector Curve = new GeneralContinuousDataVector();
            DateTime Before = DateTime.Now;
            IChangeItem Item = Curve.CreateEmptyChangeItem();

            Assert.IsType<ChangeItem>(Item);
            Assert.NotSame(Item, Curve.CreateEmptyChangeItem());
            Assert.True(Item.ViewItem);
            Assert.Equal("", Item.CommandXML);
            // The item time lies between the clock readings taken before and after creation.
            Assert.InRange(Item.ItemTime, Before, DateTime.Now);

            Item.Description = "Scale";
            Item.FullDescription = "Scale by 2";
            Item.OperatorName = "Operator";
            Item.CommandXML = "<Scale Factor=\"2\"/>";
            Item.ViewItem = false;
            Assert.Equal("Scale", Item.Description);
            Assert.Equal("Scale by 2", Item.FullDescription);
            Assert.Equal("Operator", Item.OperatorName);
            Assert.Equal("<Scale Factor=\"2\"/>", Item.CommandXML);
            Assert.False(Item.ViewItem);
        }
    }
}
