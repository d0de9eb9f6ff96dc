/*
 * Tests PropLabel three ways: its Text is rebuilt from the data properties, its size stays fixed,
 * and inside a designer it hides some properties and shows its data properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Prisavia.Scs.WinUI.Tests
{
    public class PropLabelTests
    {
        [Theory]
        [InlineData(DatabaseType.Varchar2, 50, 0, true, "NAME Varchar2(50) Null name")]
        [InlineData(DatabaseType.Number, 10, 2, false, "NAME Number(10,2) Not Null name")]
        [InlineData(DatabaseType.Date, 7, 3, true, "NAME Date Null name")]
        public void DataPropertiesRebuildText(DatabaseType type, int length, int precision, bool nullable, string expected)
        {
            // For the second row, Number with length 10 and precision 2 gives "Number(10,2)" and
            // false gives "Not Null"; in the third row, Date shows neither length nor precision.
            PropLabel label = new PropLabel();
            label.PropCode = "NAME";
            label.DatabaseType = type;
            label.PropLength = length;
            label.PropPrecision = precision;
            label.Nullable = nullable;
            label.PropComment = "name";
            Assert.Equal(expected, label.Text);
        }

        [Fact]
        public void LabelKeepsItsFixedSizeAndReportsItsVisibility()
        {
            PropLabel label = new PropLabel();
            // A 200-character comment must not grow the label beyond 350 by 23.
            label.PropComment = new string('x', 200);
            Assert.Equal(new Size(350, 23), label.Size);

            label.Visible = false;
            ((Control)label).Visible = true;
            // Visible set through the Control base must be what PropLabel reports.
            Assert.True(label.Visible);
        }

        [Fact]
        public void DesignerStripsFilteredPropertiesAndShowsDataProperties()
        {
            // Without a designer ImeMode is still described, so its removal at 277 comes from the
            // designer.
            Assert.NotNull(TypeDescriptor.GetProperties(new PropLabel())["ImeMode"]);
            using (DesignSurface surface = new DesignSurface(typeof(UserControl)))
            {
                IDesignerHost host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
                PropLabel label = (PropLabel)host.CreateComponent(typeof(PropLabel));

                Assert.Null(TypeDescriptor.GetProperties(label)["ImeMode"]);
                // Asking only for browsable properties gives what a property grid would list.
                PropertyDescriptorCollection shown = TypeDescriptor.GetProperties(label, new Attribute[] { BrowsableAttribute.Yes });
                Assert.Null(shown["Location"]);
                Assert.Equal(8, shown.Cast<PropertyDescriptor>().Count(p => p.Category == "数据属性"));
            }
        }
    }
}
