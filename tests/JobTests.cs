using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

/// <summary>
/// Runs the real form as Program does: Load asks for the palette file, which a timer answers;
/// the timer also closes message boxes and records their text.
/// </summary>
public class JobTests : IDisposable {
    const string Red = "FF0000\t0000FF\tFFFF00\t880000";
    const string Grey = "112233\t445566\t778899\tAABBCC";
    const string Olive = "808000\t008080\t800080\t000080";
    readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    readonly string paletteFile;
    readonly Timer timer = new Timer { Interval = 50 };
    readonly List<string> messages = new List<string>();
    bool cancel;

    /// <summary>
    /// Starts Mono's timer thread now: the xunit runner's first timer comes as the process exits,
    /// and starting that thread then sometimes aborts Mono after every test has passed.
    /// </summary>
    static JobTests() => new System.Threading.Timer(_ => { }, null, 0, -1).Dispose();

    public JobTests() {
        Directory.CreateDirectory(dir);
        paletteFile = Path.Combine(dir, "palettes.txt");
        timer.Tick += Answer;
        timer.Start();
    }

    void Answer(object sender, EventArgs e) {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
            if (f is ColorCategorization.ColorCategorization) continue;
            if (f.ActiveControl is ComboBox fileName) {
                fileName.Text = paletteFile;
                ((Button)(cancel ? f.CancelButton : f.AcceptButton)).PerformClick();
            } else {
                // Mono's message box keeps its text in this field.
                messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                f.Close();
            }
        }
    }

    public void Dispose() {
        timer.Dispose();
        // Takes the quit message that finishing's Application.Exit leaves, which would end the next test's dialog.
        Application.DoEvents();
        Directory.Delete(dir, true);
    }

    /// <summary>Writes the palettes, if any are given, with CRLF line ends, then shows the form.</summary>
    Form Start(params string[] palettes) {
        if (palettes.Length > 0) File.WriteAllText(paletteFile, string.Join("\r\n", palettes) + "\r\n");
        var form = new ColorCategorization.ColorCategorization();
        form.Show();
        return form;
    }

    string Saved(string name) => File.ReadAllText(Path.Combine(dir, name));
    static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => All(x).Prepend(x));
    static string[] Buttons(Form form) => All(form).OfType<Button>().Where(b => b.Visible).Select(b => b.Text).ToArray();
    static Button Btn(Form form, string text) => All(form).OfType<Button>().Single(b => b.Visible && b.Text.StartsWith(text));
    static void PressZ(Form form) =>
        typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { new KeyEventArgs(Keys.Z) });
    /// <summary>Paints the palette box afresh and reads one pixel of it as RRGGBB.</summary>
    static int Pixel(Form form, int x, int y) {
        var pic = All(form).OfType<PictureBox>().Single();
        using (var bmp = new Bitmap(pic.Width, pic.Height)) {
            pic.DrawToBitmap(bmp, new Rectangle(Point.Empty, pic.Size));
            return bmp.GetPixel(x, y).ToArgb() & 0xFFFFFF;
        }
    }
    static int Shown(Form form) => Pixel(form, 1, 1);

    [Fact]
    public void StartMakesOneButtonPerNamedCategoryWithItsFiledCount() {
        File.WriteAllText(Path.Combine(dir, "Warm.txt"), Grey + "\r\n" + Olive + "\r\n");
        var form = Start(Red);
        // The blank line of CategoryNames.txt gets no button; Cool has no file yet.
        Assert.Equal(new[] { "Skip", "Warm (2)", "Cool", "Neutral" }, Buttons(form));
        Assert.Equal(0xFF0000, Shown(form));
    }

    [Fact]
    public void StartWithTheFileDialogCancelledFinishes() {
        cancel = true;
        var form = Start();
        Assert.Equal(new[] { "Finished!" }, messages);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void ReadKeepsLinesOfFourTo99Fields() {
        string Line(string first, int fields) => string.Join("\t", Enumerable.Repeat("0000FF", fields - 1).Prepend(first));
        var form = Start(Line("010101", 3), Line("020202", 4), Line("030303", 100), Line("040404", 99));
        Assert.Equal(0x020202, Shown(form));
        Btn(form, "Skip").PerformClick();
        Assert.Equal(0x040404, Shown(form));
        Btn(form, "Skip").PerformClick();
        Assert.Equal(new[] { "Finished!" }, messages);
    }

    [Fact]
    public void ShowWrapsSwatchesIntoRowsSizedByTheSlider() {
        var form = Start(Red);
        // 100px swatches 2px apart at the start: three fit in a row, the fourth starts the next.
        Assert.Equal(0xFFFF00, Pixel(form, 254, 50));
        Assert.Equal(0x880000, Pixel(form, 50, 152));
        All(form).OfType<TrackBar>().Single().Value = 10;
        Assert.Equal(0x0000FF, Pixel(form, 13, 5));
        Assert.Equal(0x880000, Pixel(form, 37, 5));
        Assert.NotEqual(0x880000, Pixel(form, 50, 152));
    }

    [Fact]
    public void FileAppendsToTheCategoryRecordsTheIndexAndShowsTheNext() {
        var form = Start(Grey, Red, Olive);
        Btn(form, "Skip").PerformClick();
        // Neutral stands after the blank line, so its button must still file under its own name.
        Btn(form, "Neutral").PerformClick();
        Assert.Equal(Red + Environment.NewLine, Saved("Neutral.txt"));
        Assert.Equal("1" + Environment.NewLine, Saved("excludeList.dat"));
        Assert.Equal("Neutral (1)", Btn(form, "Neutral").Text);
        Assert.Equal(0x808000, Shown(form));
    }

    [Fact]
    public void SkipShowsTheNextWithoutFiling() {
        var form = Start(Red, Grey);
        Btn(form, "Skip").PerformClick();
        Assert.Equal(0x112233, Shown(form));
        Assert.False(File.Exists(Path.Combine(dir, "excludeList.dat")));
    }

    [Fact]
    public void ZTakesBackTheLastFilingAndShowsItAgain() {
        var form = Start(Red, Grey);
        Btn(form, "Warm").PerformClick();
        PressZ(form);
        Assert.Equal("", Saved("Warm.txt"));
        Assert.Equal("", Saved("excludeList.dat"));
        Assert.Equal(0xFF0000, Shown(form));
        // A second Z finds nothing left to undo.
        PressZ(form);
        Assert.Equal(0xFF0000, Shown(form));
    }

    [Fact]
    public void ResumeSkipsFiledPalettesAndReloadsTheCategoryFiles() {
        var form = Start(Red, Grey);
        Btn(form, "Warm").PerformClick();
        form.Close();
        form = Start();
        Assert.Equal("Warm (1)", Btn(form, "Warm").Text);
        Assert.Equal(0x112233, Shown(form));
        // Filing rewrites Warm.txt from the lists in memory, so the reloaded colours must come back equal.
        Btn(form, "Warm").PerformClick();
        Assert.Equal(Red + Environment.NewLine + Grey + Environment.NewLine, Saved("Warm.txt"));
    }

    [Fact]
    public void FinishSaysSoAndExits() {
        var form = Start(Red);
        Btn(form, "Cool").PerformClick();
        Assert.Equal(new[] { "Finished!" }, messages);
        Assert.True(form.IsDisposed);
    }

    [Fact]
    public void UnparseableExcludeListLinesAreDropped() {
        File.WriteAllText(Path.Combine(dir, "excludeList.dat"), "x\r\n0\r\n\r\n");
        var form = Start(Red, Grey);
        Assert.Equal(0x112233, Shown(form));
    }

    [Fact]
    public void UndoAfterASkipShowsTheFiledPalette() {
        var form = Start(Red, Grey, Olive);
        Btn(form, "Warm").PerformClick();
        Btn(form, "Skip").PerformClick();
        PressZ(form);
        Assert.Equal(0xFF0000, Shown(form));
    }
}
