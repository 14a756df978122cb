/*
 * Checks the shared controls through reflection on their private members. Both ButtonLabel classes
 * show their checked image again after being disabled and re-enabled. The character and
 * adorn-group list views scroll one item per arrow click over five items. A SeekBar clamps a value
 * above Maximum and puts its thumb at the right end of its bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataManager.Bean;
using UserControls;
using Xunit;

namespace AvaTests
{
    /// <summary>The shared controls' rules that the lists, sliders and buttons of the screens rest on.</summary>
    public class ControlsTests
    {
        /// <summary>
        /// The flags cover private members too, so private click handlers and fields can be
        /// reached.
        /// </summary>
        private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public ControlsTests()
        {
            TestProgram.Start();
        }

        private static void Call(object owner, string method)
        {
            // The handler is invoked directly with a null sender and EventArgs.Empty. A misspelt
            // name makes GetMethod return null, and the test then fails with a
            // NullReferenceException.
            owner.GetType().GetMethod(method, ANY).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void ButtonLabelsShowTheCheckedImageAgainWhenEnabledWhileChecked()
        {
            Bitmap normal = new Bitmap(4, 4), check = new Bitmap(4, 4);
            UserControls.ButtonLabel tab = new UserControls.ButtonLabel { BackGroundImage = normal, CheckedImage = check, Checked = true };
            MessageService.ButtonLabel button = new MessageService.ButtonLabel { BackGroundImage = normal, CheckedImage = check, Checked = true };
            // Both classes derive from Label, so one loop checks that each restores CheckedImage
            // when Enabled goes from false to true while Checked is set.
            foreach (Label label in new Label[] { tab, button })
            {
                label.Enabled = false;
                label.Enabled = true;
                Assert.Same(check, label.Image);
            }
        }

        [Fact]
        public void CharacterAndAdornGroupListsPageOneStepPerButtonToTheLastItem()
        {
            Form form = new Form();
            CharactersView characters = new CharactersView();
            AdornGroupsView groups = new AdornGroupsView();
            form.Controls.Add(characters);
            form.Controls.Add(groups);
            // The form is shown because Control.Visible reads false while any parent is hidden,
            // and Shown filters on Visible.
            form.Show();
            characters.setCharacterItems(Enumerable.Range(0, 5).Select(i => new CharacterInfo { id = "c" + i }).ToList());
            groups.SetItems(Enumerable.Range(0, 5).Select(i => new AdornGroupInfo { id = "a" + i }).ToList());
            foreach (Control view in new Control[] { characters, groups })
            {
                Call(view, "btnRight_Click");
                Call(view, "btnRight_Click");
                // Five items fill three slots. Two right clicks move the first slot from item 0 to
                // item 2, showing 2, 3, 4 with the last item in the last slot. One left click then
                // moves back to 1, 2, 3.
                Assert.Equal(new[] { "2", "3", "4" }, Shown(view));
                Call(view, "btnLeft_Click");
                Assert.Equal(new[] { "1", "2", "3" }, Shown(view));
            }
            form.Dispose();
        }

        /// <summary>The last digits of the ids in the visible slots, left to right.</summary>
        private static IEnumerable<string> Shown(Control view)
        {
            // The items are ordered by Left so the result reads left to right. Substring(1) drops
            // the "c" or "a" prefix so both views compare against the same arrays.
            return view.Controls.OfType<Control>().Where(c => c is CharacterItem || c is AdornGroupItems).Where(c => c.Visible).OrderBy(c => c.Left)
                .Select(c => c is CharacterItem ? ((CharacterItem)c).CharacterInfo.id : ((AdornGroupItems)c).AdornGroupInfo.id)
                .Select(id => id.Substring(1));
        }

        [Fact]
        public void SeekBarValueOutOfRangeKeepsTheThumbOnTheBar()
        {
            SeekBar bar = new SeekBar { Minimum = 0, Maximum = 100 };
            bar.Value = 500;
            Assert.Equal(100, bar.Value);
            Rectangle back = (Rectangle)typeof(SeekBar).GetField("mBackRect", ANY).GetValue(bar);
            // With the value clamped to Maximum (100), the thumb's X must equal the width of the
            // back rectangle, so the thumb sits at the bar's right end.
            Assert.Equal(back.Width, ((Rectangle)typeof(SeekBar).GetField("mThumbRect", ANY).GetValue(bar)).X);
        }
    }
}
