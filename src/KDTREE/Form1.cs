/*
 * Provides a drawing surface for a KdTree. A left click adds a point, or picks the cell under the
 * cursor when Shift is held; a right click runs a k-nearest search; a middle-button drag runs a
 * rectangle query. Each handler changes the tree state and then invalidates the form. OnPaint then
 * redraws the tree with the latest result, plus a green drag rectangle while a middle drag is in
 * progress.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
namespace KDTREE
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Set by a middle-button press and cleared on any button release; while it is set, mouse
        /// moves track the opposite corner of the drag.
        /// </summary>
        bool Down;
        /// <summary>
        /// Becomes true only on the first move of a drag, so a middle press without movement draws
        /// no rectangle.
        /// </summary>
        bool Down2;
        /// <summary>
        /// fx/fy hold the corner where the middle drag began; dox/doy hold the latest cursor
        /// position during the drag.
        /// </summary>
        int fx;
        int fy;
        int dox;
        int doy;
        KdTree st;
        public Form1()
        {
            st = new KdTree();
            InitializeComponent();
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            st.Drawtree(g);

            if (Down2)
            {
                g.DrawLine(Pens.Green, fx, fy, fx, doy);
                g.DrawLine(Pens.Green, fx, fy, dox, fy);
                g.DrawLine(Pens.Green, dox, fy, dox, doy);
                g.DrawLine(Pens.Green, fx, doy, dox, doy);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // ModifierKeys must equal Shift exactly, so holding Ctrl or Alt together with
                // Shift falls through to adding a point.
                if (Control.ModifierKeys == Keys.Shift)
                    st.vyberOblastASusedne(e.X, e.Y);
                else
                    st.addPoint(e.X, e.Y);
            }
            else
                if (!Down && e.Button == MouseButtons.Middle)
                {

                    Down = true;
                    fx = e.X;
                    fy = e.Y;
                }
                else if (e.Button == MouseButtons.Right)
                {
                    int k = 2;
                    // When the text is not an integer, TryParse writes 0 to k and discards the
                    // initial 2; findClosest then returns without changing the shown result.
                    int.TryParse(textBox1.Text, out k);
                    st.findClosest(e.X, e.Y, k);
                }
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (Down && e.Button==MouseButtons.Middle)
            {
                
                // The corners are passed in drag order; obdlznikoveQuery sorts them into min and
                // max, so a drag in any direction works.
                st.obdlznikoveQuery(fx, fy, e.X, e.Y);
                
            }
            Down = false;
            Down2 = false;
            this.Invalidate();

        }


        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (Down)
            {
                dox = e.X;
                doy = e.Y;
                Down2 = true;
                this.Invalidate();
                
            }
        }

        private void Label2Click(object sender, EventArgs e)
        {
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Replacing the instance drops every point and result; the next paint draws nothing
            // because the new tree has no root.
            st = new KdTree();
            this.Invalidate();
        }

        private void trackBar1_ValueChanged(object sender, EventArgs e)
        {
            
            this.Invalidate();
        }

        private void trackBar2_ValueChanged(object sender, EventArgs e)
        {
            this.Invalidate();
        }
    }
}
