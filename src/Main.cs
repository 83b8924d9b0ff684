/*
 * A Windows Forms window for measuring on an image: the user clicks points to build a blue
 * reference polygon and a red measured polygon, and the window reports the measured polygon's area
 * and length in a chosen unit. Left clicks add a point to whichever polygon the radio buttons
 * select, and any other button or Escape removes one. Each change runs calc, which copies the
 * reference polygon's length, unit and pixel length into the measured polygon before it computes.
 * Each change then runs draw, which stacks the three polygons' bitmaps onto one shared canvas
 * shown over the loaded image. Points can be saved to XML and loaded back, with one "points"
 * element per polygon in a fixed order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

namespace leafareacounter_plus
{
public class Main : System.Windows.Forms.Form
{
	/// <summary>
	/// All three polygons draw onto pict0. polyBase is the reference (blue), polyMes is the
	/// measured outline (red), and polyVis is composited last by draw.
	/// </summary>
	polygon polyMes, polyBase, polyVis;

	/// <summary>
	/// These hold the last values returned by addpoint and decpoint.
	/// </summary>
	int MesPixCount, BasePixCount;
	double MesArea, BaseArea;
	/// <summary>
	/// The canvas takes pict0's size once, at load. g draws into it, and draw reuses both on every
	/// refresh.
	/// </summary>
	Bitmap bitmap;
	Graphics g;
	
	/// <summary>
	/// Holds the full path of the loaded image until an XML export replaces it. calc shows its last
	/// backslash segment, and chkPrtScr reloads the background from it.
	/// </summary>
	string path;
	bool error_sizeover = true;
	
	/// <summary>
	/// The same XmlDocument is reused for every import. Load replaces its previous content.
	/// </summary>
	XmlDocument tdoc = new XmlDocument();
	
	public Main()
	{
		//
		// The InitializeComponent() call is required for Windows Forms designer support.
		//
		InitializeComponent();
	}
	private void Main_Load(object sender, System.EventArgs e)
	{
		Text = "Leafareacounter Plus - rev. 20140220";
		polyMes = new polygon(pict0, Color.Red);
		polyBase = new polygon(pict0, Color.Blue);
		polyVis = new polygon(pict0, Color.LightBlue);
		// The canvas is sized to the picture box at this moment, so the overlay matches pict0's
		// client coordinates.
		bitmap = new Bitmap(pict0.Width, pict0.Height);
		g = Graphics.FromImage(bitmap);
	}

	void pict0_MouseClick(object sender, MouseEventArgs e)
	{
		int x, y=0;
		x = e.X;
		y = e.Y;
		if(e.Button == MouseButtons.Left){
			// Edge snapping applies only when chkMag is checked and the measured polygon is
			// selected.
			if(chkMag.Checked == true && radioButtonBase.Checked !=true ){
				Bitmap bitmap_image = null;
				try{
					// The background is scaled to pict0's size so bitmap pixels line up with click
					// coordinates. If construction throws, bitmap_image stays null and the raw
					// click point is used.
					bitmap_image = new Bitmap(pict0.BackgroundImage, pict0.Width, pict0.Height);
				}
				catch(Exception){
				}
				if(bitmap_image != null){
				int i = 0;
				int j = 0;
				int tmp_x =x;
				int tmp_y =y;
				int color_from = 0;
				int color_to=0;
				int color_tmp = 0;
				int color_max = 0;
				// This pass scans the 11x11 window around the click and compares each pixel's
				// R+G+B sum with the pixel below it. For example, sums of 450 and 120 give 330.
				// The bounds test keeps i and j at least 0 and leaves room for the i+1 or j+1
				// neighbour.
				for(i=x-5;i<=x+5;i++){
					for(j=y-5;j<=y+5;j++){
						if(i+1>0 && i+1<bitmap_image.Width && j+1>0 && j+1<bitmap_image.Height){
						color_to = bitmap_image.GetPixel(i   , j+1).R
									+ bitmap_image.GetPixel(i   , j+1).G
									+ bitmap_image.GetPixel(i   , j+1).B;
						color_from = bitmap_image.GetPixel(i   , j   ).R
									+ bitmap_image.GetPixel(i   , j   ).G
									+ bitmap_image.GetPixel(i   , j   ).B;
						color_tmp = Math.Abs(color_from - color_to);
						if(color_tmp>color_max){
							color_max = color_tmp;
							tmp_x=i;
							tmp_y=j;
						}
						}
					}
				}
				// The horizontal pass compares each pixel with its right neighbour and keeps
				// color_max from the first pass. A horizontal edge therefore wins only if it is
				// strictly larger; ties keep the earlier pixel.
				for(j=y-5;j<=y+5;j++){
					for(i=x-5;i<=x+5;i++){
						if(i+1>0 && i+1<bitmap_image.Width && j+1>0 && j+1<bitmap_image.Height){
							color_to = bitmap_image.GetPixel(i+1 , j).R
										+ bitmap_image.GetPixel(i+1 , j).G
										+ bitmap_image.GetPixel(i+1 , j).B;
							color_from = bitmap_image.GetPixel(i   , j   ).R
										+ bitmap_image.GetPixel(i   , j   ).G
										+ bitmap_image.GetPixel(i   , j   ).B;
							color_tmp = Math.Abs(color_from - color_to);
							if(color_tmp>color_max){
								color_max = color_tmp;
								tmp_x=i;
								tmp_y=j;
							}
						}
					}
				}
				// The point moves to the strongest edge found. In a uniform area no difference
				// exceeds 0, so the click point stays.
				x=tmp_x;
				y=tmp_y;
				bitmap_image.Dispose();
				}
			}
			
			if(radioButtonBase.Checked == true){
				// The reference polygon takes at most two points, a single segment whose pixel
				// length calc uses as the scale.
				if(polyBase.counter < 2){
					BasePixCount = polyBase.addpoint(x, y);
				}
			}else{
				MesPixCount = polyMes.addpoint(x, y);
			}
		}
		else{
			// Any non-left button removes a point from the selected polygon.
			if(radioButtonBase.Checked == true){
				BasePixCount = polyBase.decpoint();
			}else{
				MesPixCount = polyMes.decpoint();
			}
		}
		// calc runs before draw so the polygons and result text are updated before the canvas is
		// recomposited.
		calc();
		draw();
	}

	void radioButtonBase_CheckedChanged(object sender, System.EventArgs e)
	{
		
	}
	void radioButtonMes_CheckedChanged(object sender, System.EventArgs e)
	{
		
	}
	void txtBaseLength_TextChanged(object sender, System.EventArgs e)
	{
		calc();
		draw();
	}
	/// <summary>
	/// The canvas is cleared to transparent, then the base, measured and polyVis bitmaps are
	/// painted in that order, so later layers cover earlier ones. Because the result goes to Image
	/// rather than BackgroundImage, the loaded picture stays visible underneath. Exceptions are
	/// swallowed.
	/// </summary>
	public void draw(){
		try{
			g.ResetTransform();
			g.ScaleTransform(1f, 1f);
		g.Clear(System.Drawing.Color.Transparent); // まず消す
			g.DrawImage(polyBase.bitmap, 0, 0);// テンプレートを描画
			g.DrawImage(polyMes.bitmap, 0, 0);// テンプレートを描画
			g.DrawImage(polyVis.bitmap, 0, 0);// テンプレートを描画
		pict0.Image = bitmap;
		}catch(Exception){

		}
	}
	void calc(){
		

		try{
			// Non-numeric text throws, and the catch leaves the previous baselength in place.
			polyBase.baselength = Convert.ToInt32(txtBaseLength.Text);
		}catch(Exception){

		}

		polyBase.unit = cmbUnit.Text;
		// The reference polygon's summed pixel length becomes the scale. It is copied into polyMes
		// with the length and unit so polyMes can convert pixels to real units.
		polyBase.basepix = polyBase.sumlength();
		polyMes.baselength = polyBase.baselength;
		polyMes.unit = polyBase.unit;
		polyMes.basepix = polyBase.basepix;
		polyMes.pixcounter();
		polyMes.sumlength();
		// showstr runs only once the measured polygon has at least two points.
		if(polyMes.counter>1) polyMes.showstr();
		if(chkShowAngle.Checked == true){polyMes.calcAngle();}
		MesArea = polyMes.pixcount*(polyBase.baseArea/polyBase.pixcount);
		
		txtMesPix.Text = polyMes.pixcount.ToString();
		
		char[] separator = new char[1] { '\\' };
		string[] array;
		string path2 = "";
		try{
		// If path is still null, Split throws and the header line stays empty.
		array = path.Split(separator);
		path2 = array[array.Length - 1 ];
		}catch(Exception){}
		
		richTextBox1.Text="";
		richTextBox1.Text += path2 + "\r\n" ;
		// "2" is appended to the unit to mark a squared unit, so "cm" shows as "cm2".
		richTextBox1.Text += polyMes.area.ToString() + polyMes.unit + "2" + "\r\n";
		richTextBox1.Text += polyMes.length.ToString()  + polyMes.unit + "\r\n";
	}
	void versionToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		AboutBox1 abox = new AboutBox1();
		abox.Show();
	}
	void exportSelectedAreaToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		char[] separator = new char[1] { '.' };
		string[] array = new string[10];
		try{
		array = path.Split(separator);
		}catch(Exception){}
		// The default name is path up to its first dot, so "C:\img\leaf.jpg" becomes
		// "C:\img\leaf.xml". With no image loaded, Split throws, array[0] stays null and the name
		// is just ".xml".
		saveFileDlg.FileName = array[0]  + ".xml";
		saveFileDlg.Filter = "XML Documents|*.xml";
		if (saveFileDlg.ShowDialog() == DialogResult.OK){
			// Once the XML file is written, path points at it, so later result headers show the XML
			// name rather than the image name.
			if(xmlexport(saveFileDlg.FileName)) path = saveFileDlg.FileName;
		}
	}
	
	void loadPolygonToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		openFileDlg.Filter = "XML Documents|*.xml";
			// Cancelling returns before any polygon is replaced.
			if (openFileDlg.ShowDialog() == DialogResult.OK){
			xmlimport(openFileDlg.FileName);
		}else{return ;}
		// The images and pixel counts are rebuilt from the imported points before calc and draw
		// run, since calc reads pixcount.
		polyBase.imgRefresh();
		polyMes.imgRefresh();
		polyBase.pixcounter();
		polyMes.pixcounter();
		calc();
		draw();
	}
	void loadIMGToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		openFileDlgIMG.Filter = "Image|*.jpg; *.bmp; *.gif; *.png; *.tif";
		if (openFileDlgIMG.ShowDialog() == DialogResult.OK){
		}else{return;}
		// path and txtFileName change only after the image loads, so a failed load keeps the
		// previous state.
		if(openFileDlgIMG.FileName == ""){return;}
		try{
			pict0.BackgroundImage = Image.FromFile(openFileDlgIMG.FileName);
		}catch{
			return;
		}
		path = openFileDlgIMG.FileName;
		try{
			char[] separator = new char[1] { '\\' };
			string[] array = path.Split(separator);
			txtFileName.Text = array[array.Length - 1 ];
		}catch{
		}
	}

	/// <summary>
	/// The root's rev attribute matches the newest value xmlimport recognises. The first "points"
	/// element is the reference polygon and the second the measured one, and xmlimport reads them
	/// by that position. Every slot of each p array is written, while count records counter. Any
	/// exception shows a message and returns false, so the caller keeps the old path.
	/// </summary>
	bool xmlexport(string xmlfilepath){
		try{

			XmlWriter writer = XmlWriter.Create(xmlfilepath);
			writer.WriteStartElement("leafareacounter");
			writer.WriteAttributeString("name","leafareacounter_plus");
			writer.WriteAttributeString("rev","2009-11-07-2");
			writer.WriteAttributeString("Date",System.DateTime.Now.ToString());
			writer.WriteComment("This xml document contains polygon points for leafareacounter_plus.");
			writer.WriteComment("sample developer software 2009 developer@mail.example");
			writer.WriteStartElement("points");
				writer.WriteAttributeString("field","Standard");
				writer.WriteAttributeString("img",xmlfilepath);
				writer.WriteAttributeString("count",polyBase.counter.ToString());
				writer.WriteAttributeString("basearea",polyBase.baseArea.ToString());
				writer.WriteAttributeString("baselength",Convert.ToString(polyBase.baselength));
				writer.WriteAttributeString("unit",polyBase.unit);
				for(int i=0; i<polyBase.p.Length; i++){
					writer.WriteStartElement("point");
						writer.WriteAttributeString("num",i.ToString());
						writer.WriteAttributeString("x",polyBase.p[i].X.ToString());
						writer.WriteAttributeString("y",polyBase.p[i].Y.ToString());
					writer.WriteEndElement();
				}
			writer.WriteEndElement();
			writer.WriteStartElement("points");
					writer.WriteAttributeString("field","mes");
					writer.WriteAttributeString("img",xmlfilepath);
					writer.WriteAttributeString("count",polyMes.counter.ToString());
					writer.WriteAttributeString("basearea",polyMes.baseArea.ToString());
					writer.WriteAttributeString("baselength",Convert.ToString(polyMes.baselength));
					writer.WriteAttributeString("unit",polyMes.unit);
				for(int i=0; i<polyMes.p.Length; i++){
					writer.WriteStartElement("point");
						writer.WriteAttributeString("num",i.ToString());
						writer.WriteAttributeString("x",polyMes.p[i].X.ToString());
						writer.WriteAttributeString("y",polyMes.p[i].Y.ToString());
					writer.WriteEndElement();
				}
			writer.WriteEndElement();
			writer.WriteEndElement();
			writer.Close();
			return true;
		}catch(Exception){
			MessageBox.Show("Error: ");
			return false;
		}
	}
	/// <summary>
	/// The current polygons are kept so that any exception, including a missing attribute or
	/// non-integer text, restores them unchanged. An unrecognised rev string keeps the default 1
	/// and is read like rev 2 without the unit. rev 0 files carry only the measured polygon, so the
	/// reference polygon comes back empty.
	/// </summary>
	void xmlimport(string xmlfilepath){
		polygon oldBase = polyBase, oldMes = polyMes;
		try{
			polyBase = new polygon(pict0, Color.Blue);
			polyMes = new polygon(pict0, Color.Red);
			using(XmlReader reader = XmlReader.Create(xmlfilepath)){
				tdoc.Load(reader);
			}
			XmlNodeList nodelist;
			XmlNode node,tmpnode;
			string rev_str;
			int rev = 1;

			tmpnode = tdoc.GetElementsByTagName("leafareacounter").Item(0);
			rev_str = tmpnode.Attributes.GetNamedItem("rev").Value;

			if(rev_str=="2009-11-07-0"){
				MessageBox.Show("This data is Previous Version");
				rev = 0;
			}
			if(rev_str=="2009-11-07-1"){
				MessageBox.Show("This data is Previous Version");
				rev = 1;
			}
			if(rev_str=="2009-11-07-2"){
				rev = 2;
			}
			nodelist = tdoc.GetElementsByTagName("points");
			if (rev == 1 || rev == 2){
				node = nodelist.Item(0);
				// Points are read by child position; the num attribute is ignored.
				polyBase.counter = Convert.ToInt32(node.Attributes.GetNamedItem("count").Value);
				polyBase.baseArea = Convert.ToInt32(node.Attributes.GetNamedItem("basearea").Value);
				polyBase.baselength = Convert.ToInt32(node.Attributes.GetNamedItem("baselength").Value);

				if (rev == 2){
					polyBase.unit = node.Attributes.GetNamedItem("unit").Value;
				}
				// Points are read for as many slots as the new array holds, whatever count says.
				for(int i=0; i<polyBase.p.Length; i++){
				try{
					tmpnode = node.ChildNodes.Item(i);
					polyBase.p[i].X = Convert.ToInt32(tmpnode.Attributes.GetNamedItem("x").Value);
					polyBase.p[i].Y = Convert.ToInt32(tmpnode.Attributes.GetNamedItem("y").Value);
				}catch(Exception){
					// A missing or unreadable point repeats the previous one, so the array stays
					// fully populated. The first point has none and stays at 0,0.
					if(i > 0) polyBase.p[i] = polyBase.p[i-1];
				}
				}

				node = nodelist.Item(1);
				polyMes.counter = Convert.ToInt32(node.Attributes.GetNamedItem("count").Value);
				polyMes.baseArea = Convert.ToInt32(node.Attributes.GetNamedItem("basearea").Value);
				polyMes.baselength = Convert.ToInt32(node.Attributes.GetNamedItem("baselength").Value);
				if (rev == 2){
					polyMes.unit = node.Attributes.GetNamedItem("unit").Value;
				}
				for(int i=0; i<polyMes.p.Length; i++){
				try{
					tmpnode = node.ChildNodes.Item(i);
					polyMes.p[i].X = Convert.ToInt32(tmpnode.Attributes.GetNamedItem("x").Value);
					polyMes.p[i].Y = Convert.ToInt32(tmpnode.Attributes.GetNamedItem("y").Value);
				}catch(Exception){
					if(i > 0) polyMes.p[i] = polyMes.p[i-1];
				}
				}
				// Setting txtBaseLength.Text raises TextChanged, which runs calc and draw again.
				txtBaseLength.Text = polyBase.baselength.ToString();
				cmbUnit.Text = polyBase.unit;
			}else{
				// rev 0 path: only the measured polygon's count, basearea and points are read.
				node = nodelist.Item(0);
				polyBase = new polygon(pict0, Color.Blue);

				node = nodelist.Item(1);
				polyMes.counter = Convert.ToInt32(node.Attributes.GetNamedItem("count").Value);
				polyMes.baseArea = Convert.ToInt32(node.Attributes.GetNamedItem("basearea").Value);
				for(int i=0; i<polyMes.p.Length; i++){
				try{
					tmpnode = node.ChildNodes.Item(i);
					polyMes.p[i].X = Convert.ToInt32(tmpnode.Attributes.GetNamedItem("x").Value);
					polyMes.p[i].Y = Convert.ToInt32(tmpnode.Attributes.GetNamedItem("y").Value);
				}catch(Exception){
					if(i > 0) polyMes.p[i] = polyMes.p[i-1];
				}
				}
			}
		}catch(Exception){
			polyBase = oldBase;
			polyMes = oldMes;
			MessageBox.Show("Error: ");
		}
	}
	void btnClearBase_Click(object sender, System.EventArgs e)
	{
		// Clearing a polygon recalculates and redraws so the results and overlay drop the cleared
		// points at once.
		polyBase.clear();
		calc();
		draw();
	}
	void btnClearMes_Click(object sender, System.EventArgs e)
	{
		polyMes.clear();
		calc();
		draw();
	}
	void Main_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
	{

		// KeyPreview lets the form see keys first. Only Escape removes a point, but any key
		// triggers calc and draw.
		if(e.KeyCode == Keys.Escape){
			if(radioButtonBase.Checked == true){
				BasePixCount = polyBase.decpoint();
			}else{
				MesPixCount = polyMes.decpoint();
			}
		}

		calc();
		draw();
	}

	void pict0_MouseMove(object sender, MouseEventArgs e)
	{
	}
	void pict0_Click(object sender, System.EventArgs e)
	{
		
	}
	
	void cmbUnit_SelectedIndexChanged(object sender, System.EventArgs e)
	{
		polyBase.unit = cmbUnit.Text;
		calc();
		draw();
	}
	void chkShowAngle_CheckedChanged(object sender, System.EventArgs e)
	{
		calc();
		draw();
	}
	void copyImageToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
		try{
			// This copies the overlay canvas, not the background photo. Before the first draw
			// Image is null and the exception is swallowed. Passing true keeps the data on the
			// clipboard after the program exits.
			Bitmap tmpbit = new Bitmap(pict0.Image);
			Clipboard.SetDataObject(tmpbit, true);
		}catch(Exception){}
	
	}
	void chkPrtScr_CheckedChanged(object sender, System.EventArgs e)
	{
		// A fresh Bitmap is fully transparent, so Snow shows through, and TransparencyKey makes
		// Snow see-through. The picture area then reveals whatever lies behind the window.
		if(chkPrtScr.Checked == true){
			Bitmap bitmap = new Bitmap(pict0.Width, pict0.Height);
			pict0.BackgroundImage = bitmap;
			pict0.BackColor = Color.Snow;
			TransparencyKey = Color.Snow;
			AllowTransparency  = true;

		}else{
			try{
				// Unchecking reloads the image from path. If that throws, for instance when path
				// is null or now names an exported XML file, only the back colour is reset.
				pict0.BackgroundImage = Image.FromFile(path);
			}catch(Exception){
				pict0.BackColor = Color.Transparent;
			}
			AllowTransparency  = false;
			
		}
	}
	void copyResultToolStripMenuItem_Click(object sender, System.EventArgs e)
	{
			// This copies the whole result text: file name, area and length lines.
			richTextBox1.SelectAll();
			richTextBox1.Copy();
	}

	private System.ComponentModel.IContainer components;
	private System.Windows.Forms.PictureBox pict0;
	private System.Windows.Forms.Button btnClearBase;
	private System.Windows.Forms.Label lblBase;
	private System.Windows.Forms.TextBox txtBaseLength;
	private System.Windows.Forms.MenuStrip menuStrip1;
	private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem loadIMGToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem loadPolygonToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;
	private System.Windows.Forms.GroupBox groupSelect;
	private System.Windows.Forms.RadioButton radioButtonMes;
	private System.Windows.Forms.RadioButton radioButtonBase;
	private System.Windows.Forms.OpenFileDialog openFileDlg;
	private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
	private System.Windows.Forms.ToolStripMenuItem exportSelectedAreaToolStripMenuItem;
	private System.Windows.Forms.SaveFileDialog saveFileDlg;
	private System.Windows.Forms.OpenFileDialog openFileDlgIMG;
	private System.Windows.Forms.Button btnClearMes;
	private System.Windows.Forms.TextBox txtMesPix;
	private System.Windows.Forms.Label label4;
	private System.Windows.Forms.TextBox txtFileName;
	private System.Windows.Forms.RichTextBox richTextBox1;
	private System.Windows.Forms.CheckBox chkMag;
	private System.Windows.Forms.ToolTip toolTip1;
	private System.Windows.Forms.ComboBox cmbUnit;
	private System.Windows.Forms.CheckBox chkShowAngle;
	private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
	private System.Windows.Forms.ToolStripMenuItem copyImageToolStripMenuItem;
	private System.Windows.Forms.CheckBox chkPrtScr;
	private System.Windows.Forms.ToolStripMenuItem copyResultToolStripMenuItem;
	private System.Windows.Forms.Label lblMes;

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null) {
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Designer setup: most layout and text come from resources, every handler above is wired here,
	/// and radioButtonBase starts checked, so the first clicks build the reference polygon.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
		this.btnClearBase = new System.Windows.Forms.Button();
		this.lblBase = new System.Windows.Forms.Label();
		this.txtBaseLength = new System.Windows.Forms.TextBox();
		this.menuStrip1 = new System.Windows.Forms.MenuStrip();
		this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.loadIMGToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.loadPolygonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.exportSelectedAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.copyResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.copyImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
		this.groupSelect = new System.Windows.Forms.GroupBox();
		this.lblMes = new System.Windows.Forms.Label();
		this.chkShowAngle = new System.Windows.Forms.CheckBox();
		this.richTextBox1 = new System.Windows.Forms.RichTextBox();
		this.cmbUnit = new System.Windows.Forms.ComboBox();
		this.radioButtonMes = new System.Windows.Forms.RadioButton();
		this.btnClearMes = new System.Windows.Forms.Button();
		this.chkMag = new System.Windows.Forms.CheckBox();
		this.radioButtonBase = new System.Windows.Forms.RadioButton();
		this.label4 = new System.Windows.Forms.Label();
		this.txtMesPix = new System.Windows.Forms.TextBox();
		this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
		this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
		this.openFileDlgIMG = new System.Windows.Forms.OpenFileDialog();
		this.pict0 = new System.Windows.Forms.PictureBox();
		this.txtFileName = new System.Windows.Forms.TextBox();
		this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
		this.chkPrtScr = new System.Windows.Forms.CheckBox();
		this.menuStrip1.SuspendLayout();
		this.groupSelect.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.pict0)).BeginInit();
		this.SuspendLayout();
		// 
		// btnClearBase
		// 
		resources.ApplyResources(this.btnClearBase, "btnClearBase");
		this.btnClearBase.Name = "btnClearBase";
		this.toolTip1.SetToolTip(this.btnClearBase, resources.GetString("btnClearBase.ToolTip"));
		this.btnClearBase.UseVisualStyleBackColor = true;
		this.btnClearBase.Click += new System.EventHandler(this.btnClearBase_Click);
		// 
		// lblBase
		// 
		resources.ApplyResources(this.lblBase, "lblBase");
		this.lblBase.Name = "lblBase";
		// 
		// txtBaseLength
		// 
		resources.ApplyResources(this.txtBaseLength, "txtBaseLength");
		this.txtBaseLength.Name = "txtBaseLength";
		this.toolTip1.SetToolTip(this.txtBaseLength, resources.GetString("txtBaseLength.ToolTip"));
		this.txtBaseLength.TextChanged += new System.EventHandler(this.txtBaseLength_TextChanged);
		// 
		// menuStrip1
		// 
		this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.fileToolStripMenuItem,
			this.toolToolStripMenuItem,
			this.helpToolStripMenuItem});
		resources.ApplyResources(this.menuStrip1, "menuStrip1");
		this.menuStrip1.Name = "menuStrip1";
		// 
		// fileToolStripMenuItem
		// 
		this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.loadIMGToolStripMenuItem,
			this.toolStripSeparator1,
			this.loadPolygonToolStripMenuItem,
			this.exportSelectedAreaToolStripMenuItem});
		this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
		resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
		// 
		// loadIMGToolStripMenuItem
		// 
		this.loadIMGToolStripMenuItem.Name = "loadIMGToolStripMenuItem";
		resources.ApplyResources(this.loadIMGToolStripMenuItem, "loadIMGToolStripMenuItem");
		this.loadIMGToolStripMenuItem.Click += new System.EventHandler(this.loadIMGToolStripMenuItem_Click);
		// 
		// toolStripSeparator1
		// 
		this.toolStripSeparator1.Name = "toolStripSeparator1";
		resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
		// 
		// loadPolygonToolStripMenuItem
		// 
		this.loadPolygonToolStripMenuItem.Name = "loadPolygonToolStripMenuItem";
		resources.ApplyResources(this.loadPolygonToolStripMenuItem, "loadPolygonToolStripMenuItem");
		this.loadPolygonToolStripMenuItem.Click += new System.EventHandler(this.loadPolygonToolStripMenuItem_Click);
		// 
		// exportSelectedAreaToolStripMenuItem
		// 
		this.exportSelectedAreaToolStripMenuItem.Name = "exportSelectedAreaToolStripMenuItem";
		resources.ApplyResources(this.exportSelectedAreaToolStripMenuItem, "exportSelectedAreaToolStripMenuItem");
		this.exportSelectedAreaToolStripMenuItem.Click += new System.EventHandler(this.exportSelectedAreaToolStripMenuItem_Click);
		// 
		// toolToolStripMenuItem
		// 
		this.toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.copyResultToolStripMenuItem,
			this.copyImageToolStripMenuItem});
		this.toolToolStripMenuItem.Name = "toolToolStripMenuItem";
		resources.ApplyResources(this.toolToolStripMenuItem, "toolToolStripMenuItem");
		// 
		// copyResultToolStripMenuItem
		// 
		this.copyResultToolStripMenuItem.Name = "copyResultToolStripMenuItem";
		resources.ApplyResources(this.copyResultToolStripMenuItem, "copyResultToolStripMenuItem");
		this.copyResultToolStripMenuItem.Click += new System.EventHandler(this.copyResultToolStripMenuItem_Click);
		// 
		// copyImageToolStripMenuItem
		// 
		this.copyImageToolStripMenuItem.Name = "copyImageToolStripMenuItem";
		resources.ApplyResources(this.copyImageToolStripMenuItem, "copyImageToolStripMenuItem");
		this.copyImageToolStripMenuItem.Click += new System.EventHandler(this.copyImageToolStripMenuItem_Click);
		// 
		// helpToolStripMenuItem
		// 
		this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.versionToolStripMenuItem});
		this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
		resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
		// 
		// versionToolStripMenuItem
		// 
		this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
		resources.ApplyResources(this.versionToolStripMenuItem, "versionToolStripMenuItem");
		this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
		// 
		// groupSelect
		// 
		this.groupSelect.Controls.Add(this.lblMes);
		this.groupSelect.Controls.Add(this.chkShowAngle);
		this.groupSelect.Controls.Add(this.richTextBox1);
		this.groupSelect.Controls.Add(this.cmbUnit);
		this.groupSelect.Controls.Add(this.radioButtonMes);
		this.groupSelect.Controls.Add(this.btnClearMes);
		this.groupSelect.Controls.Add(this.btnClearBase);
		this.groupSelect.Controls.Add(this.chkMag);
		this.groupSelect.Controls.Add(this.radioButtonBase);
		this.groupSelect.Controls.Add(this.lblBase);
		this.groupSelect.Controls.Add(this.label4);
		this.groupSelect.Controls.Add(this.txtBaseLength);
		this.groupSelect.Controls.Add(this.txtMesPix);
		resources.ApplyResources(this.groupSelect, "groupSelect");
		this.groupSelect.Name = "groupSelect";
		this.groupSelect.TabStop = false;
		// 
		// lblMes
		// 
		resources.ApplyResources(this.lblMes, "lblMes");
		this.lblMes.Name = "lblMes";
		// 
		// chkShowAngle
		// 
		resources.ApplyResources(this.chkShowAngle, "chkShowAngle");
		this.chkShowAngle.Name = "chkShowAngle";
		this.chkShowAngle.UseVisualStyleBackColor = true;
		this.chkShowAngle.CheckedChanged += new System.EventHandler(this.chkShowAngle_CheckedChanged);
		// 
		// richTextBox1
		// 
		resources.ApplyResources(this.richTextBox1, "richTextBox1");
		this.richTextBox1.Name = "richTextBox1";
		// 
		// cmbUnit
		// 
		this.cmbUnit.FormattingEnabled = true;
		this.cmbUnit.Items.AddRange(new object[] {
			resources.GetString("cmbUnit.Items"),
			resources.GetString("cmbUnit.Items1"),
			resources.GetString("cmbUnit.Items2"),
			resources.GetString("cmbUnit.Items3"),
			resources.GetString("cmbUnit.Items4"),
			resources.GetString("cmbUnit.Items5")});
		resources.ApplyResources(this.cmbUnit, "cmbUnit");
		this.cmbUnit.Name = "cmbUnit";
		this.cmbUnit.SelectedIndexChanged += new System.EventHandler(this.cmbUnit_SelectedIndexChanged);
		// 
		// radioButtonMes
		// 
		resources.ApplyResources(this.radioButtonMes, "radioButtonMes");
		this.radioButtonMes.ForeColor = System.Drawing.SystemColors.ControlText;
		this.radioButtonMes.Name = "radioButtonMes";
		this.toolTip1.SetToolTip(this.radioButtonMes, resources.GetString("radioButtonMes.ToolTip"));
		this.radioButtonMes.UseVisualStyleBackColor = true;
		this.radioButtonMes.CheckedChanged += new System.EventHandler(this.radioButtonMes_CheckedChanged);
		// 
		// btnClearMes
		// 
		resources.ApplyResources(this.btnClearMes, "btnClearMes");
		this.btnClearMes.Name = "btnClearMes";
		this.toolTip1.SetToolTip(this.btnClearMes, resources.GetString("btnClearMes.ToolTip"));
		this.btnClearMes.UseVisualStyleBackColor = true;
		this.btnClearMes.Click += new System.EventHandler(this.btnClearMes_Click);
		// 
		// chkMag
		// 
		resources.ApplyResources(this.chkMag, "chkMag");
		this.chkMag.Name = "chkMag";
		this.toolTip1.SetToolTip(this.chkMag, resources.GetString("chkMag.ToolTip"));
		this.chkMag.UseVisualStyleBackColor = true;
		// 
		// radioButtonBase
		// 
		resources.ApplyResources(this.radioButtonBase, "radioButtonBase");
		this.radioButtonBase.Checked = true;
		this.radioButtonBase.ForeColor = System.Drawing.SystemColors.ControlText;
		this.radioButtonBase.Name = "radioButtonBase";
		this.radioButtonBase.TabStop = true;
		this.radioButtonBase.UseVisualStyleBackColor = true;
		this.radioButtonBase.CheckedChanged += new System.EventHandler(this.radioButtonBase_CheckedChanged);
		// 
		// label4
		// 
		resources.ApplyResources(this.label4, "label4");
		this.label4.Name = "label4";
		// 
		// txtMesPix
		// 
		resources.ApplyResources(this.txtMesPix, "txtMesPix");
		this.txtMesPix.Name = "txtMesPix";
		this.txtMesPix.ReadOnly = true;
		// 
		// pict0
		// 
		resources.ApplyResources(this.pict0, "pict0");
		this.pict0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		this.pict0.Cursor = System.Windows.Forms.Cursors.Default;
		this.pict0.Name = "pict0";
		this.pict0.TabStop = false;
		this.pict0.Click += new System.EventHandler(this.pict0_Click);
		this.pict0.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pict0_MouseClick);
		this.pict0.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pict0_MouseMove);
		// 
		// txtFileName
		// 
		resources.ApplyResources(this.txtFileName, "txtFileName");
		this.txtFileName.Name = "txtFileName";
		this.txtFileName.ReadOnly = true;
		// 
		// chkPrtScr
		// 
		resources.ApplyResources(this.chkPrtScr, "chkPrtScr");
		this.chkPrtScr.Name = "chkPrtScr";
		this.chkPrtScr.UseVisualStyleBackColor = true;
		this.chkPrtScr.CheckedChanged += new System.EventHandler(this.chkPrtScr_CheckedChanged);
		// 
		// Main
		// 
		resources.ApplyResources(this, "$this");
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.Controls.Add(this.chkPrtScr);
		this.Controls.Add(this.txtFileName);
		this.Controls.Add(this.groupSelect);
		this.Controls.Add(this.pict0);
		this.Controls.Add(this.menuStrip1);
		this.Cursor = System.Windows.Forms.Cursors.Default;
		this.KeyPreview = true;
		this.MainMenuStrip = this.menuStrip1;
		this.Name = "Main";
		this.Load += new System.EventHandler(this.Main_Load);
		this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Main_KeyDown);
		this.menuStrip1.ResumeLayout(false);
		this.menuStrip1.PerformLayout();
		this.groupSelect.ResumeLayout(false);
		this.groupSelect.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.pict0)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
