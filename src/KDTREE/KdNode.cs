/*
 * Holds one point of the k-d tree with its depth, which fixes the split axis (X when even, Y when
 * odd), plus links to its parent and children. Regions are derived rather than stored. plocha
 * rebuilds a node's cell by climbing to a fixed 10000-square root area, and plochasided halves
 * that cell at the node's own split. DrawNode instead passes shrinking bounds down the tree while
 * painting.
 */
using System;
using System.Drawing;
namespace KDTREE
{
    public class KdNode
    {
        /// <summary>
        /// Set by buildTree; plocha uses it to climb to the root.
        /// </summary>
        public KdNode parent;
        public KdNode left, right;
        public int depth; 
        public Point p;
        public KdNode(Point a, int d,KdNode pa)
        {
            p = a;
            depth = d;
            parent = pa;
        }
        public void DrawNode(Graphics g, RectangleF bound)
        {
            int t = 4;
            g.DrawEllipse(Pens.Black, p.X - t, p.Y - t, 2 * t, 2 * t);
            int m = 0;
            RectangleF b2 = new RectangleF();
            RectangleF b3 = new RectangleF();
            if (depth % 2 == 0)
            {
                m = p.X;
                // The line spans only the bound handed down by the parent, so each split stops at
                // the enclosing split lines.
                g.DrawLine(Pens.Red, m, bound.Bottom, m, bound.Top);
                // b2 is the part at higher X, given to the left child, and b3 the lower-X part for
                // the right child, matching the descending sort in buildTree.
                b2 = new RectangleF(p.X,bound.Y,bound.Width-Math.Abs( p.X -bound.X),bound.Height);
                b3 = new RectangleF(bound.X,bound.Y,Math.Abs(p.X - bound.X),bound.Height);
            }
            else
            {
                m = p.Y;
                g.DrawLine(Pens.Blue, bound.Left, m, bound.Right, m);
                b3 = new RectangleF(bound.X, bound.Y, bound.Width, Math.Abs(p.Y - bound.Y));
                b2 = new RectangleF(bound.X, p.Y, bound.Width, bound.Height - Math.Abs(p.Y - bound.Y));
            }

            if(left!=null)
                left.DrawNode(g,b2);
            if (right != null)
                right.DrawNode(g, b3);
        }
        public Rectangle plocha()
        {
            if (parent == null)
            {
                // Fixed root area from which the regions of all other nodes are cut.
                return new Rectangle(0, 0, 10000, 10000);
            }
            Rectangle b = parent.plocha();
            if (parent.depth % 2 == 0)
            {
                if (parent.right == this)
                {
                    
                    // Example: a parent at X 300 directly under the root area gives its right
                    // child x 0..300 (width 300) and its left child a region starting at x 300
                    // with width 9700.
                    return new Rectangle(b.X, b.Y, parent.p.X - b.X, b.Height);
                }
                else
                {
                    return new Rectangle(parent.p.X, b.Y, b.Width - (parent.p.X - b.X), b.Height);
                }
            }
            else
            {
                if (parent.right == this)
                {
                    return new Rectangle(b.X, b.Y, b.Width, parent.p.Y - b.Y);
                }
                else
                {
                    return new Rectangle(b.X, parent.p.Y, b.Width, b.Height - (parent.p.Y - b.Y));
                }
            }
        }
        //koli tomu, ze to vo buildTree priradzuje doprava, tak musim pre lavy podstrom nastavit right==false
        public Rectangle plochasided(bool right)
        {
            // Applies the same cut as plocha does for a child, but to this node's own region;
            // right selects the lower half, so it also gives the region of a child that does not
            // exist yet.
            Rectangle b = this.plocha();
            if (depth % 2 == 0)
            {
                if (right)
                    return new Rectangle(b.X, b.Y, p.X - b.X, b.Height);
                else
                    return new Rectangle(p.X, b.Y, b.Width - (p.X - b.X), b.Height); 
            }
            else
            {
                if (right)
                    return new Rectangle(b.X, b.Y, b.Width, p.Y - b.Y);
                else
                    return new Rectangle(b.X, p.Y, b.Width, b.Height - (p.Y - b.Y));
            }
        }
    }
}
