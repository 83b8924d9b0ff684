/*
 * Builds its whole layout in the constructor: a fixed-size window with no maximize or minimize
 * box, a two-line label and an OK button whose click closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace leafareacounter_plus
{
// The About window opened by Help > Version: the program's name and version, and an OK button.
public class AboutBox1 : System.Windows.Forms.Form
{
	public AboutBox1()
	{
		Text = "About Leafareacounter Plus";
		ClientSize = new Size(300, 110);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		StartPosition = FormStartPosition.CenterParent;

		Label lblName = new Label();
		lblName.Text = "Leafareacounter Plus\r\nrev. 20140220";
		lblName.Location = new Point(12, 12);
		lblName.Size = new Size(276, 40);

		Button btnOK = new Button();
		btnOK.Text = "OK";
		btnOK.Location = new Point(213, 75);
		btnOK.Size = new Size(75, 25);
		btnOK.Click += new System.EventHandler(this.btnOK_Click);

		Controls.Add(lblName);
		Controls.Add(btnOK);
		// Pressing Enter also triggers the OK button, so the dialog can be closed from the
		// keyboard.
		AcceptButton = btnOK;
	}
	void btnOK_Click(object sender, System.EventArgs e)
	{
		Close();
	}
}
}
