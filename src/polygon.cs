using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace leafareacounter_plus
{
// One shape on the canvas: the reference line or the measured outline. It keeps its points, draws
// them on its own transparent overlay, counts the pixels inside and converts them to units.
public class polygon
{
	public Point[] p = new Point[300];
	public int counter;
	public Bitmap bitmap;
	public int pixcount;
	public double baseArea;
	public int baselength;
	public string unit = "";
	public double basepix;
	public double area, length;
	Color color;

	public polygon(PictureBox pict, Color c)
	{
		color = c;
		bitmap = new Bitmap(pict.Width, pict.Height);
	}
	public int addpoint(int x, int y){
		if(counter < p.Length){
			p[counter] = new Point(x, y);
			counter++;
		}
		imgRefresh();
		pixcounter();
		return pixcount;
	}
	public int decpoint(){
		if(counter > 0){counter--;}
		imgRefresh();
		pixcounter();
		return pixcount;
	}
	public void clear(){
		counter = 0;
		pixcount = 0;
		area = 0;
		length = 0;
		imgRefresh();
	}
	public void imgRefresh(){
		Graphics g = Graphics.FromImage(bitmap);
		g.Clear(Color.Transparent);
		Pen pen = new Pen(color);
		Brush brush = new SolidBrush(color);
		for(int i=0; i<counter; i++){
			g.FillRectangle(brush, p[i].X-2, p[i].Y-2, 5, 5);
			if(i > 0){g.DrawLine(pen, p[i-1], p[i]);}
		}
		if(counter > 2){g.DrawLine(pen, p[counter-1], p[0]);}
		g.Dispose();
	}
	// Counts the canvas pixels whose centres lie inside the closed outline, row by row.
	public void pixcounter(){
		pixcount = 0;
		for(int y=0; counter>2 && y<bitmap.Height; y++){
			double cy = y + 0.5;
			List<double> xs = new List<double>();
			for(int i=0; i<counter; i++){
				Point a = p[i];
				Point b = p[(i+1) % counter];
				if((a.Y <= cy) != (b.Y <= cy)){
					xs.Add(a.X + (cy - a.Y) * (b.X - a.X) / (b.Y - a.Y));
				}
			}
			xs.Sort();
			for(int k=0; k+1<xs.Count; k+=2){
				int from = Math.Max(0, (int)Math.Ceiling(xs[k] - 0.5));
				int to = Math.Min(bitmap.Width, (int)Math.Ceiling(xs[k+1] - 0.5));
				if(to > from){pixcount += to - from;}
			}
		}
		area = (basepix == 0) ? 0 : (double)pixcount * baselength * baselength / (basepix * basepix);
	}
	public double sumlength(){
		double sum = 0;
		for(int i=1; i<counter; i++){sum += distance(p[i-1], p[i]);}
		if(counter > 2){sum += distance(p[counter-1], p[0]);}
		length = (basepix == 0) ? 0 : sum * baselength / basepix;
		return sum;
	}
	double distance(Point a, Point b){
		return Math.Sqrt((double)(a.X-b.X)*(a.X-b.X) + (double)(a.Y-b.Y)*(a.Y-b.Y));
	}
	public void showstr(){
		imgRefresh();
		Graphics g = Graphics.FromImage(bitmap);
		g.DrawString(area.ToString("0.###") + unit + "2\r\n" + length.ToString("0.###") + unit,
			SystemFonts.DefaultFont, new SolidBrush(color), p[0].X + 5, p[0].Y + 5);
		g.Dispose();
	}
	// Writes at each vertex the angle between its two edges, in degrees. calc() runs it right
	// after showstr(), which has just redrawn the bitmap.
	public void calcAngle(){
		Graphics g = Graphics.FromImage(bitmap);
		for(int i=0; counter>2 && i<counter; i++){
			Point a = p[(i+counter-1) % counter];
			Point b = p[i];
			Point c = p[(i+1) % counter];
			double angle = Math.Abs(Math.Atan2(a.Y-b.Y, a.X-b.X) - Math.Atan2(c.Y-b.Y, c.X-b.X)) * 180 / Math.PI;
			if(angle > 180){angle = 360 - angle;}
			g.DrawString(angle.ToString("0.#"), SystemFonts.DefaultFont, new SolidBrush(color), b.X + 3, b.Y - 15);
		}
		g.Dispose();
	}
}
}
