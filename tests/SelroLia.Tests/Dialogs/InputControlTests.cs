using System.Linq;
using SelroLia.Dialogs;
using SelroLia.Model;
using SelroLia.Tests.Core;
using Xunit;

namespace SelroLia.Tests.Dialogs
{
    public class InputControlJobTests : SessionTest
    {
        // A numeric field over the host's control takes a range, a value and a variable, reports the user's
        // typing, carries a tool button, a value list and the autocomplete items its handler gives.
        [Fact]
        public unsafe void NumericField_TakesValueVariableButtonValueListAndAutocomplete()
        {
            Document doc = SelroLia.Application.NewDocument(false, false);
            doc.BeginChanges("var");
            Variable length = doc.CreateRealVariable("len", 40.0);
            doc.EndChanges();

            using (var field = new NumericInputControl("len"))
            {
                int changes = 0, clicks = 0;
                field.ValueChanged += (s, e) => changes++;
                field.SetRange(0, 100);
                field.Value = 40;
                field.Variable = length;
                InputControlHost.UserType(field.UiControl(), "55");
                Assert.Equal(2, changes);
                Assert.Equal(55, field.ClampedValue);
                Assert.NotEqual(System.IntPtr.Zero, InputControlHost.Get(field.UiControl()).Kept["Variable"]);

                var button = new InputControlButton { Id = "calc", ToolTip = "Calculate" };
                button.Clicked += (s, e) => clicks++;
                field.Buttons.Add(button);
                button.ToolTip = "Recalculate";
                InputControlHost.UserPressButton(field.UiControl(), 0);
                Assert.Same(button, field.Buttons[0]);
                Assert.Equal("Recalculate", field.GetAdditionalButtonToolTip(0, false));
                Assert.Equal(1, clicks);

                field.ValueList.Add(new ValueListItem("10"));
                field.ValueList.Add(new ValueListItem(ValueListItemType.Separator));
                Assert.Equal(new[] { ValueListItemType.Normal, ValueListItemType.Separator }, field.ValueList.Select(i => i.Type).ToArray());
                Assert.Equal("10", field.ValueList[0].Text);

                field.IsAutocomplete = true;
                field.AutocompleteFilling += (s, e) => field.AddAutocompleteItem(e, new InputControlAutocompleteItem { Expression = "len" });
                InputControlHost.UserType(field.UiControl(), "l");
                Assert.Equal("len", InputControlHost.Get(field.UiControl()).Autocomplete.Single()[0]);
            }
        }
    }

    public class InputControlRuleTests
    {
        // A detached button keeps what it is given and hands it to the host when added. The wrapper cache follows
        // the host: a host-side update refreshes the wrapper, a removal detaches the button and shifts the later
        // wrappers down and an insert up, so setters reach the button at its current index.
        [Fact]
        public unsafe void ButtonCache_FollowsAddsUpdatesAndRemovals()
        {
            using (var field = new NumericInputControl("n"))
            {
                var first = new InputControlButton { Id = "a", ToolTip = "tip", IsEnabled = false };
                var second = new InputControlButton { Id = "b" };
                field.Buttons.Add(first);
                field.Buttons.Add(second);
                Assert.Equal("tip", field.GetAdditionalButtonToolTip(0, false));
                Assert.False(field.IsAdditionalButtonEnabled(0, false));
                var ui = field.UiControl();
                InputControlHost.SetStr(ref InputControlHost.Get(ui).Buttons[1].ToolTip, "from host");
                InputControlHost.RaiseButtons(ui, tfpf.EventType.AdditionalButtonsUpdated, 1, 1, tfpf.InputControlBase.AdditionalButtonUpdateFlags.ToolTip);
                Assert.Equal("from host", second.ToolTip);

                field.Buttons.RemoveAt(0);
                Assert.Same(second, field.Buttons[0]);
                first.Id = "x";
                Assert.Equal("b", field.GetAdditionalButtonId(0, false));

                field.Buttons.Insert(0, first);
                second.ToolTip = "t";
                Assert.Equal("t", field.GetAdditionalButtonToolTip(1, false));
                Assert.Equal("x", field.GetAdditionalButtonId(0, false));
            }
        }

        // The parameterless steps keep the value within the range; an explicit step past it is kept but read
        // clamped; the Range setter does not rescale, SetRange(.., true) does.
        [Fact]
        public void OutOfRangeValue_IsKeptAndReadClamped()
        {
            using (var field = new NumericInputControl("n"))
            {
                field.SetRange(0, 10);
                field.Value = 9;
                field.Increment();
                field.Increment();
                Assert.True(field.IsValueInRange);
                Assert.False(field.CanIncrement);

                field.Increment(false);
                Assert.False(field.IsValueInRange);
                Assert.Equal(10, field.ClampedValue);

                field.Range = new Range(0, 20);
                Assert.Equal(11, field.ClampedValue);
                field.SetRange(0, 40, true);
                Assert.Equal(22, field.ClampedValue);
            }
        }
    }
}
