/*
 * Builds small trees from coordinate pairs, paints them onto a white bitmap through Drawtree and
 * checks single pixels for the colours each operation should leave. Each query test first calls
 * the query method on the tree and then draws it, so the expected colours must be in place when
 * Drawtree runs.
 */
using System.Drawing;
using Xunit;

namespace KDTREE.Tests
{
    // Each test calls KdTree as Form1 does and reads the picture that Drawtree paints.
    public class KdTreeTests
    {
        static Bitmap Draw(KdTree tree)
        {
            // The 800x600 size sets the area the split lines span, and clearing to white lets the
            // last test read untouched areas as White.
            Bitmap bmp = new Bitmap(800, 600);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                tree.Drawtree(g);
            }
            return bmp;
        }

        static bool Is(Bitmap bmp, int x, int y, Color c)
        {
            // ToArgb compares only the colour value, since Color equality also compares names,
            // which GetPixel results lack.
            return bmp.GetPixel(x, y).ToArgb() == c.ToArgb();
        }

        static KdTree Tree(params int[] xy)
        {
            KdTree tree = new KdTree();
            // Arguments are read as x,y pairs, so an odd count makes xy[i + 1] throw.
            for (int i = 0; i < xy.Length; i += 2)
                tree.addPoint(xy[i], xy[i + 1]);
            return tree;
        }

        [Fact]
        public void AddingPointsDrawsRootSplitRedAndDepthOneSplitBlue()
        {
            Bitmap bmp = Draw(Tree(400, 300, 600, 200, 200, 400));
            Assert.True(Is(bmp, 400, 100, Color.Red));
            Assert.True(Is(bmp, 700, 200, Color.Blue));
            Assert.True(Is(bmp, 100, 400, Color.Blue));
        }

        [Fact]
        public void KNearestFillsTheNearestGreenAndAnEmptyBoxFindsNothing()
        {
            // From (220,120), squared distances are 800 to (200,100), 1800 to (250,150) and 64800
            // to (400,300).
            KdTree tree = Tree(400, 300, 200, 100, 600, 500, 250, 150);
            tree.findClosest(220, 120, 0);
            Bitmap bmp = Draw(tree);
            Assert.False(Is(bmp, 200, 100, Color.Green));
            Assert.False(Is(bmp, 250, 150, Color.Green));

            tree.findClosest(220, 120, 2);
            bmp = Draw(tree);
            Assert.True(Is(bmp, 200, 100, Color.Green));
            Assert.True(Is(bmp, 250, 150, Color.Green));
            Assert.False(Is(bmp, 400, 300, Color.Green));
        }

        [Fact]
        public void OneNearestSearchesTheFarSideOfTheFirstNode()
        {
            // (450,100) lies 10400 squared units from (350,120) against 146900 for (400,500), yet
            // sits on the other side of the root's x = 400 line from the query.
            KdTree tree = Tree(400, 500, 450, 100);
            tree.findClosest(350, 120, 1);
            Bitmap bmp = Draw(tree);
            Assert.True(Is(bmp, 450, 100, Color.Green));
            Assert.False(Is(bmp, 400, 500, Color.Green));
        }

        [Fact]
        public void RectangleFillsThePointsInsideBrownFromEitherCorner()
        {
            KdTree tree = Tree(400, 300, 200, 100, 600, 500, 250, 150);
            tree.obdlznikoveQuery(450, 350, 150, 50);
            Bitmap bmp = Draw(tree);
            Assert.True(Is(bmp, 200, 100, Color.Brown));
            Assert.True(Is(bmp, 250, 150, Color.Brown));
            Assert.True(Is(bmp, 400, 300, Color.Brown));
            Assert.False(Is(bmp, 600, 500, Color.Brown));

            // 200 < 220 drops (200,100), while (600,500) now falls inside.
            tree.obdlznikoveQuery(220, 120, 700, 550);
            bmp = Draw(tree);
            Assert.False(Is(bmp, 200, 100, Color.Brown));
            Assert.True(Is(bmp, 600, 500, Color.Brown));
        }

        [Fact]
        public void BlockIsAquaEdgeNeighboursLimeGreenCornerNeighbourNeither()
        {
            // The root splits at x = 400 and each half splits at y = 300, giving four blocks.
            KdTree tree = Tree(400, 300, 600, 300, 200, 300);
            tree.vyberOblastASusedne(100, 100);
            Bitmap bmp = Draw(tree);
            Assert.True(Is(bmp, 100, 100, Color.Aqua));
            Assert.True(Is(bmp, 100, 500, Color.LimeGreen));
            Assert.True(Is(bmp, 600, 100, Color.LimeGreen));
            Assert.True(Is(bmp, 600, 500, Color.White));
        }
    }
}
