using System.Drawing;
using System.Windows.Forms;

namespace Start_Project
{
    /// <summary>
    /// A CheckedListBox that draws each item in the colour of its check state: checked items green,
    /// unchecked items red, indeterminate items grey.
    /// </summary>
    public class ColorCodedCheckedListBox : CheckedListBox
    {
        public Color CheckedColor = Color.Green;
        public Color UncheckedColor = Color.Red;
        public Color IndeterminateColor = Color.Gray;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
            {
                base.OnDrawItem(e);
                return;
            }
            Color color;
            switch (GetItemCheckState(e.Index))
            {
                case CheckState.Checked:
                    color = CheckedColor;
                    break;
                case CheckState.Indeterminate:
                    color = IndeterminateColor;
                    break;
                default:
                    color = UncheckedColor;
                    break;
            }
            base.OnDrawItem(new DrawItemEventArgs(e.Graphics, e.Font, e.Bounds, e.Index, e.State, color, e.BackColor));
        }
    }
}
