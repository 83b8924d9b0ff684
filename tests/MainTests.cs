/*
 * Tests the main window by reaching its private controls, fields and event handlers through
 * reflection and calling the handlers directly, with no form shown and no real input. Each test
 * builds a window with Start, which runs the load handler first, then feeds clicks, key presses
 * and control changes, and reads back the pixel count box, the result text and the polygon fields.
 * StartWithRectangle gives a known setup: a 100-pixel reference line, then a 200 by 100 outline,
 * so the expected areas and perimeters can be worked out by hand.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace leafareacounter_plus.Tests
{
// Each test drives the real main window through its own handlers, as the program wires them.
public class MainTests
{
	/// <summary>
	/// Get and Call find members only by exact private name; a renamed member makes GetField or
	/// GetMethod return null and the test fails with a NullReferenceException.
	/// </summary>
	const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

	static T Get<T>(Main m, string name) { return (T)typeof(Main).GetField(name, Private).GetValue(m); }
	static void Call(Main m, string name, params object[] args) { typeof(Main).GetMethod(name, Private).Invoke(m, args); }
	static void Click(Main m, int x, int y, MouseButtons button = MouseButtons.Left)
	{
		// The sender is passed as null, so the click handler must not depend on it.
		Call(m, "pict0_MouseClick", null, new MouseEventArgs(button, 1, x, y, 0));
	}
	static Main Start()
	{
		Main m = new Main();
		Call(m, "Main_Load", null, EventArgs.Empty);
		return m;
	}
	static void Measure(Main m) { Get<RadioButton>(m, "radioButtonMes").Checked = true; }
	// A 100-pixel reference line, then a 200 x 100 pixel outline.
	static Main StartWithRectangle()
	{
		Main m = Start();
		// The first two clicks go to the reference line while the measure button is off.
		Click(m, 50, 20); Click(m, 150, 20);
		Measure(m);
		Click(m, 50, 50); Click(m, 250, 50); Click(m, 250, 150); Click(m, 50, 150);
		return m;
	}
	static string Result(Main m) { return Get<RichTextBox>(m, "richTextBox1").Text; }
	static string Pixels(Main m) { return Get<TextBox>(m, "txtMesPix").Text; }
	// Runs the action, closing any message box it shows; true when one showed.
	static bool ShowsMessage(Action action)
	{
		bool shown = false;
		// A Windows Forms timer ticks through the message loop, so it can fire while the action is
		// blocked in a modal dialog's own loop.
		Timer timer = new Timer { Interval = 100 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) { shown = true; f.Close(); }
		};
		timer.Start();
		action();
		timer.Dispose();
		return shown;
	}
	static int Painted(Bitmap b)
	{
		int n = 0;
		// Counts pixels with nonzero alpha, meaning pixels that have been drawn on the overlay.
		for (int x = 0; x < b.Width; x++) for (int y = 0; y < b.Height; y++) if (b.GetPixel(x, y).A > 0) n++;
		return n;
	}

	[Fact]
	public void Start_SetsTitleAndShapes()
	{
		Main m = Start();
		Assert.Equal("Leafareacounter Plus - rev. 20140220", m.Text);
		Assert.NotNull(Get<polygon>(m, "polyMes"));
		Assert.NotNull(Get<polygon>(m, "polyBase"));
		Assert.NotNull(Get<polygon>(m, "polyVis"));
	}

	[Fact]
	public void Version_OpensAboutBoxThatOkCloses()
	{
		Call(Start(), "versionToolStripMenuItem_Click", null, EventArgs.Empty);
		AboutBox1 about = Application.OpenForms.OfType<AboutBox1>().Single();
		about.Controls.OfType<Button>().Single().PerformClick();
		Assert.True(about.IsDisposed);
	}

	[Fact]
	public void ReferenceLine_TakesTwoPointsAndIgnoresAThird()
	{
		Main m = Start();
		Click(m, 10, 10); Click(m, 110, 10); Click(m, 200, 200);
		polygon line = Get<polygon>(m, "polyBase");
		Assert.Equal(2, line.counter);
		// The first two points are 100 pixels apart along x, so the line length is 100; the third
		// click changes neither value.
		Assert.Equal(100, line.basepix);
	}

	[Fact]
	public void Outline_ReportsPixelsAreaAndPerimeterInTheReferenceUnit()
	{
		Main m = StartWithRectangle();
		// With 100 pixels per 10 cm, one pixel is 0.1 cm: 20000 px gives 200 cm2, and the 600 px
		// perimeter gives 60 cm.
		Assert.Equal("20000", Pixels(m));
		Assert.Contains("200cm2", Result(m));
		Assert.Contains("60cm", Result(m));

		Get<TextBox>(m, "txtBaseLength").Text = "20";
		// A length of 20 makes a pixel 0.2 cm, so the area is 20000 × 0.04 = 800.
		Assert.Contains("800cm2", Result(m));
		Get<TextBox>(m, "txtBaseLength").Text = "abc";
		// The result must stay at 800 when the length text is not a number.
		Assert.Contains("800cm2", Result(m));
		Get<ComboBox>(m, "cmbUnit").SelectedIndex = 0;
		Assert.Contains("800mm2", Result(m));
		Assert.Contains("120mm", Result(m));
	}

	[Fact]
	public void Undo_RightClickAndEscapeDropTheLastPoint()
	{
		Main m = StartWithRectangle();
		Click(m, 0, 0, MouseButtons.Right);
		// Dropping (50,150) leaves the triangle (50,50), (250,50), (250,150), with area 200 × 100
		// / 2 = 10000.
		Assert.Equal("10000", Pixels(m));
		Call(m, "Main_KeyDown", null, new KeyEventArgs(Keys.Escape));
		// Two points enclose no area.
		Assert.Equal("0", Pixels(m));
		Assert.Equal(2, Get<polygon>(m, "polyMes").counter);
	}

	[Fact]
	public void ClearButtons_RemoveEachShape()
	{
		Main m = StartWithRectangle();
		Call(m, "btnClearMes_Click", null, EventArgs.Empty);
		Assert.Equal("0", Pixels(m));
		Assert.Equal(0, Get<polygon>(m, "polyMes").counter);
		Call(m, "btnClearBase_Click", null, EventArgs.Empty);
		Assert.Equal(0, Get<polygon>(m, "polyBase").counter);
	}

	[Fact]
	public void ShowAngles_WritesAndRemovesTheAngles()
	{
		Main m = StartWithRectangle();
		Bitmap overlay = Get<polygon>(m, "polyMes").bitmap;
		int plain = Painted(overlay);
		Get<CheckBox>(m, "chkShowAngle").Checked = true;
		Assert.True(Painted(overlay) > plain);
		Get<CheckBox>(m, "chkShowAngle").Checked = false;
		Assert.Equal(plain, Painted(overlay));
	}

	[Fact]
	public void SnapToEdge_MovesOutlineClicksButNotReferenceClicks()
	{
		Main m = Start();
		PictureBox pict = Get<PictureBox>(m, "pict0");
		Bitmap image = new Bitmap(pict.Width, pict.Height);
		using (Graphics g = Graphics.FromImage(image))
		{
			g.Clear(Color.White);
			g.FillRectangle(Brushes.Black, 0, 0, 100, pict.Height);
		}
		pict.BackgroundImage = image;
		Get<CheckBox>(m, "chkMag").Checked = true;

		Click(m, 97, 50);
		// Reference clicks keep their exact position even with snapping on.
		Assert.Equal(new Point(97, 50), Get<polygon>(m, "polyBase").p[0]);
		Measure(m);
		Click(m, 97, 50);
		Assert.Equal(new Point(99, 45), Get<polygon>(m, "polyMes").p[0]);
	}

	[Fact]
	public void ExportThenImport_RestoresBothShapesLengthAndUnit()
	{
		Main saved = StartWithRectangle();
		Get<ComboBox>(saved, "cmbUnit").SelectedIndex = 4;
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		Call(saved, "xmlexport", file);
		string unwritable = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "shapes.xml");
		// The folder named by a fresh GUID does not exist, so writing there fails and a message is
		// shown.
		Assert.True(ShowsMessage(() => Call(saved, "xmlexport", unwritable)));

		Main m = Start();
		Call(m, "xmlimport", file);
		// calc is run explicitly after the import so that the pixel count and the result text are
		// filled in.
		Call(m, "calc");
		File.Delete(file);
		Assert.Equal("10", Get<TextBox>(m, "txtBaseLength").Text);
		Assert.Equal("in", Get<ComboBox>(m, "cmbUnit").Text);
		Assert.Equal(2, Get<polygon>(m, "polyBase").counter);
		Assert.Equal(new Point(250, 150), Get<polygon>(m, "polyMes").p[2]);
		Assert.Equal("20000", Pixels(m));
		Assert.Contains("200in2", Result(m));
	}
}
}
