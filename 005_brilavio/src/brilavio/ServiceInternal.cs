using System.Windows.Forms;

namespace brilavio
{
    public static class ServiceInternal
    {
        /// <summary>Replaces the items of the box with the given texts.</summary>
        public static void FillCombobox(string[] items, ComboBox cb)
        {
            cb.BeginUpdate();
            cb.Items.Clear();
            cb.Items.AddRange(items);
            // Callers index their tables with SelectedIndex right after filling.
            if (cb.Items.Count > 0) cb.SelectedIndex = 0;
            cb.EndUpdate();
        }

        /// <summary>
        /// Replaces the items of the box with the texts whose bit (bit i for items[i]) is set in
        /// mask; the selected text stays selected while it is still offered, else the first
        /// offered text is selected (callers read the choice back from Text).
        /// </summary>
        public static void FillComboBox(this ComboBox cb, string[] items, int mask)
        {
            string text = cb.Text;
            cb.BeginUpdate();
            cb.Items.Clear();
            for (int i = 0; i < items.Length; i++)
                if (((mask >> i) & 1) != 0) cb.Items.Add(items[i]);
            cb.EndUpdate();
            if (cb.Items.Contains(text)) cb.Text = text;
            else if (cb.Items.Count > 0) cb.SelectedIndex = 0;
        }
    }
}
