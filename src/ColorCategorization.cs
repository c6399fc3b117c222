/*
 * Lets the user sort colour palettes into named categories, one palette at a time. On load it
 * reads the category names, asks for a palette file, and makes one button per category. A click
 * appends the shown palette to that category's list, marks its index as done, moves on, and
 * rewrites the category files and the done-index file. Swatches are painted at the slider's size,
 * and Z undoes the latest move.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
namespace ColorCategorization {
    public partial class ColorCategorization : Form {
        /// <summary>
        /// Read from CategoryNames.txt. Blank lines get no button but keep their slot, so index i
        /// here always matches schemeCategories[i].
        /// </summary>
        string[] categories;
        /// <summary>
        /// Starts as the CategoryNames.txt path and is replaced by the chosen file's directory in
        /// LoadAllColors. All category and exclude files are then read and written there.
        /// </summary>
        string colorsPath;
        string allColorsFile;
        /// <summary>
        /// Stays empty when the file dialog is cancelled, so the run finishes at once.
        /// </summary>
        List<List<Color>> allColors = new List<List<Color>>();
        /// <summary>
        /// Positions in allColors that are already categorised, in the order they were moved. Undo
        /// relies on the last entry being the latest move.
        /// </summary>
        List<int> excludeList = new List<int>();
        List<List<List<Color>>> schemeCategories;
        /// <summary>
        /// Starts at -1 so that the first NextScheme lands on position 0.
        /// </summary>
        int currentIndex = -1;
        /// <summary>
        /// Both stay -1 until a category button is clicked, which keeps the Z key inactive until
        /// then.
        /// </summary>
        int lastSchemeCategoryIndex = -1;
        int lastSchemeIndex = -1;
        public ColorCategorization() {
            InitializeComponent();
        }
        private void ColorCategorization_Load(object sender, EventArgs e) {
            this.colorsPath = Path.Combine(Application.StartupPath, "CategoryNames.txt");
            categories = File.ReadAllLines(colorsPath);
            schemeCategories = new List<List<List<Color>>>();
            // Must run before LoadSchemeColors, because it points colorsPath at the chosen file's
            // folder where the category files live.
            LoadAllColors();
            LoadSchemeColors(categories);
            for (int i = 0; i < categories.Length; i++) {
                if (categories[i].Trim() == "") continue;
                int numSchemes = schemeCategories[i].Count;
                Button btn = new Button();
                btn.AutoSize = false;
                btn.Width = 100;
                btn.Height = 50;
                // The handler reads the category from Tag rather than from i, because all the
                // lambdas share the one loop variable i.
                btn.Tag = i;
                btn.Text = categories[i] + (numSchemes > 0 ? " (" + numSchemes + ")" : "");
                btn.TextAlign = ContentAlignment.BottomCenter;
                btn.Click += (object o, EventArgs args) => {
                    int index = (int)((Button)o).Tag;
                    this.lastSchemeCategoryIndex = index;
                    // The count before the add is the slot the palette will occupy, which Z later
                    // uses to remove it.
                    this.lastSchemeIndex = schemeCategories[index].Count;
                    MoveScheme(currentIndex, schemeCategories[index]);
                    NextScheme();
                    numSchemes = schemeCategories[index].Count;
                    btn.Text = categories[index] + (numSchemes > 0 ? " (" + numSchemes + ")" : "");
                    SaveSchemes();
                };
                this.pnlButtons.Controls.Add(btn);
            }
            NextScheme();
            picDesign.Invalidate();
        }
        private void LoadSchemeColors(string[] categories) {
            for (int i = 0; i < categories.Length; i++) {
                string filename = Path.Combine(colorsPath, categories[i] + ".txt");
                schemeCategories.Add(LoadColorsFromFile(filename));
            }
        }
        private void SaveSchemes() {
            // save the exclude list
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Writes one index per line, in the format LoadAllColors parses back.
            string filename = Path.Combine(colorsPath, "excludeList.dat");
            for (int i = 0; i < excludeList.Count; i++) {
                sb.Append(excludeList[i]);
                sb.Append(Environment.NewLine);
            }
            File.WriteAllText(filename, sb.ToString());
            // save the color lists
            for (int j = 0; j < categories.Count(); j++) {
                filename = Path.Combine(colorsPath, categories[j] + ".txt");
                sb = new System.Text.StringBuilder();
                for (int i = 0; i < schemeCategories[j].Count; i++) {
                    for (int k = 0; k < schemeCategories[j][i].Count; k++) {
                        // Masks off alpha and writes 6 hex digits, tab-separated, one palette per
                        // line. For example, ARGB FF336699 becomes "336699", which
                        // LoadColorsFromFile reads back with a "#" prefix.
                        sb.Append((k > 0 ? "\t" : "") + (schemeCategories[j][i][k].ToArgb() & 0xFFFFFF).ToString("X6"));
                    }
                    sb.Append(Environment.NewLine);
                }
                File.WriteAllText(filename, sb.ToString());
            }
        }
        private void NextScheme() {
            // Skips every already categorised index, so a resumed session continues past finished
            // palettes.
            do {
                currentIndex++;
            } while (excludeList.Contains(currentIndex));

            // Past the last palette the app exits. Paint ignores the out-of-range index meanwhile.
            if (currentIndex >= allColors.Count) {
                MessageBox.Show("Finished!");
                Application.Exit();
            }
            picDesign.Invalidate();
        }
        private void MoveScheme(int i, List<List<Color>> schemeCategory) {
            List<Color> colors = allColors[i];
            schemeCategory.Add(colors);
            this.excludeList.Add(i);
            picDesign.Invalidate();
        }
        private void LoadAllColors() {
            OpenFileDialog diag = new OpenFileDialog();
            if (diag.ShowDialog() == DialogResult.OK) {
                this.allColorsFile = diag.FileName;
                this.colorsPath = Path.GetDirectoryName(diag.FileName);
                string filename = Path.Combine(colorsPath, "excludeList.dat");
                if (File.Exists(filename)) {
                    string[] lines = File.ReadAllLines(filename);
                    for (int i = 0; i < lines.Count(); i++) {
                        try {
                            this.excludeList.Add(int.Parse(lines[i]));
                        } catch { }
                    }
                }
                this.allColors = LoadColorsFromFile(diag.FileName);
            }
        }
        private List<List<Color>> LoadColorsFromFile(string filename) {
            return LoadColorsFromFile(filename, new List<int>());
        }
        /// <summary>
        /// The parameter hides the field, and the one-argument overload passes an empty list, so no
        /// lines are skipped by index.
        /// </summary>
        private List<List<Color>> LoadColorsFromFile(string filename, List<int> excludeList) {
            int j = 0;
            List<List<Color>> colorLists = new List<List<Color>>();
            if (File.Exists(filename)) {
                string[] lines = File.ReadAllLines(filename);

                for (int i = 0; i < lines.Length; i++) {
                    if (excludeList.Contains(i)) continue;

                    string line = lines[i].TrimEnd('\r'); // trim off crazy csv-introduced carriage returns
                    string[] words = line.Split('\t'); // split up the stupid csv-introduced line break tabs
                    // Lines with fewer than 4 or more than 99 fields are dropped silently. Because
                    // of that, a palette's position is its count among kept lines, not its line
                    // number.
                    if (words.Length >= 4 && words.Length <= 99) {
                        colorLists.Add(new List<Color>());

                        // parsing colors
                        for (int k = 0; k < words.Length; k++) {
                            colorLists[j].Add(ColorTranslator.FromHtml("#" + words[k]));
                        }
                        // j is the index of the list just added and always equals
                        // colorLists.Count.
                        j++;
                    }
                }
            }
            return colorLists;
        }
        private void cmdSkip_Click(object sender, EventArgs e) {
            NextScheme();
        }
        private void picDesign_Paint(object sender, PaintEventArgs e) {
            if (allColors.Count == 0) return;
            if (this.currentIndex < 0 || this.currentIndex >= allColors.Count) return;
            int x = 0, y = 0;
            int SIZE = tbSize.Value;
            int SPACER = 2;
            for (int i = 0; i < allColors[this.currentIndex].Count; i++) {
                Color color = allColors[this.currentIndex][i];
                using (SolidBrush sb = new SolidBrush(color)) {
                    e.Graphics.FillRectangle(sb, x, y, SIZE, SIZE);
                    x += SIZE + SPACER;
                    // Wraps when another swatch would not fit. With width 321 and size 100, x goes
                    // 0, 102, 204, then 306 > 221, so 3 swatches fit per row.
                    if (x > this.picDesign.Width - SIZE) {
                        x = 0;
                        y += SIZE + SPACER;
                    }
                }
            }
        }

        private void tbSize_Scroll(object sender, EventArgs e) {
            this.picDesign.Invalidate();
        }

        private void ColorCategorization_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Z && lastSchemeCategoryIndex != -1 && lastSchemeIndex != -1) {
                // After one undo the count equals lastSchemeIndex, so a second Z does nothing
                // until another move.
                if (schemeCategories[lastSchemeCategoryIndex].Count > lastSchemeIndex) {
                    List<Color> scheme = schemeCategories[lastSchemeCategoryIndex][lastSchemeIndex];
                    schemeCategories[lastSchemeCategoryIndex].RemoveAt(lastSchemeIndex);
                    // Drops the exclusion added by the latest move, which sits at the end of the
                    // list.
                    excludeList.RemoveAt(excludeList.Count - 1);
                    int numSchemes = schemeCategories[lastSchemeCategoryIndex].Count;
                    // The button is found by its boxed Tag, so Equals compares the int values.
                    pnlButtons.Controls.OfType<Button>().First(b => lastSchemeCategoryIndex.Equals(b.Tag)).Text = categories[lastSchemeCategoryIndex] + (numSchemes > 0 ? " (" + numSchemes + ")" : "");
                    // Goes back to the restored palette, so it is shown again.
                    currentIndex = allColors.IndexOf(scheme);
                    picDesign.Invalidate();
                    SaveSchemes();
                }
            }
        }
    }
}
