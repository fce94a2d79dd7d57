using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using SelroLia.Model;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Plugins
{
    public class ControlTests : SessionTest
    {
        class Box : VariableTextBox
        {
            public void Leave() { OnLostFocus(EventArgs.Empty); }
        }

        // A number is the value; a name gives its variable's value, the variable being made in the
        // active document only while creation is enabled; an unknown name then leaves the value.
        [Fact]
        public void VariableTextBoxTakesANumberOrTheVariableItNames()
        {
            Document doc = SelroLia.Application.NewDocument(false, false);
            using (var box = new Box())
            {
                box.Text = "2,5";
                box.Leave();
                Assert.Equal(2.5, box.RealValue);
                Assert.Empty(doc.GetVariables());

                box.Text = "w";
                box.Leave();
                Assert.Equal("w=2.5", doc.GetVariables().Select(v => v.Name + "=" + v.RealValue.ToString(System.Globalization.CultureInfo.InvariantCulture)).Single());

                box.VariableCreationEnabled = false;
                box.Text = "3";
                box.Leave();
                box.Text = "w";
                box.Leave();
                Assert.Equal(2.5, box.RealValue);
                box.Text = "h";
                box.Leave();
                Assert.Equal(2.5, box.RealValue);
                Assert.Single(doc.GetVariables());
            }
        }

        // AutoPreview set before the window exists is handed to the host's preview made with it.
        [Fact]
        public void FilePreviewHandsItsAutoPreviewToTheNativePreview()
        {
            using (var preview = new FilePreview())
            {
                preview.AutoPreview = false;
                IntPtr window = preview.Handle;
                var blocks = (Dictionary<IntPtr, object>)typeof(Host).GetField("s_blocks", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                Assert.Equal(0, blocks.Values.OfType<HostFilePreview>().Single(p => p.Parent == window).AutoPreview);
            }
        }
    }
}
