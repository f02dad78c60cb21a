/*
 * Keeps a 2-D k-d tree over the clicked points and answers three queries on it, each storing its
 * result in a field that Drawtree paints. Every insertion rebuilds the whole tree from the stored
 * point list. Splits use X at even depths and Y at odd depths, with higher coordinates going to
 * the left child and lower ones to the right. Range search walks down with a shrinking box. The
 * k-nearest search gathers candidates by descending, widens into sibling subtrees on the way back
 * up, then trims to k. Cell selection finds the empty region under the cursor and the empty
 * regions touching it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;

namespace KDTREE
{
    public class KdTree
    {//0 strom, 1 range(brown), 2 knn(green), 3 susedne(limegreen, aqua)
        KdNode root;
        /// <summary>
        /// All inserted points; buildTree sorts this list in place, so its order changes with each
        /// insertion.
        /// </summary>
        List<Point> body = new List<Point>();
        int drawmode;
        /// <summary>
        /// kNN, rang and recty hold the results of the last k-nearest search, range query and cell
        /// selection; each query clears only its own list.
        /// </summary>
        List<KdNode> kNN = new List<KdNode>();
        List<KdNode> rang = new List<KdNode>();
        List<Rectangle> recty = new List<Rectangle>();
        /// <summary>
        /// Cell containing the last shift-click, filled aqua over its neighbours.
        /// </summary>
        Rectangle sel3 = new Rectangle(0,0,0,0);
        public KdTree()
        {

        }

        public void addPoint(int x, int y)
        {

            body.Add(new Point(x, y));
            // The tree is rebuilt from all points rather than extended by a descent; drawmode 0
            // then hides any earlier query result.
            root = buildTree(body, 0,null);
            drawmode = 0;
        }

        public KdNode buildTree(List<Point> pts, int depth, KdNode from)
        {
            // Both sorts are descending, so after the split the left range holds coordinates at or
            // above the median and the right range those at or below; inLeft, plocha and
            // vyberOblastASusedne all rely on this orientation.
            if (depth % 2 == 0)
            {
                pts.Sort(delegate(Point p1, Point p2)
                {
                    return p2.X.CompareTo(p1.X);
                });

            }
            else
            {
                pts.Sort(delegate(Point p1, Point p2)
                {
                    return p2.Y.CompareTo(p1.Y);
                });

            }
            // Median index: 5 points give 2; 4 points give 2, lowered to 1; 2 points give 1, kept
            // because of the Count > 2 guard, so 2 points produce one left child and no right
            // child.
            int middle = pts.Count / 2;
            if ( pts.Count % 2 == 0 && pts.Count > 2)
            {
                middle--;
            }
            Point median = pts[middle];
            KdNode node = new KdNode(median, depth,from);
            // Recursion happens only on non-empty ranges, so buildTree is never given an empty
            // list; a single point becomes a leaf.
            if (pts.Count > 1)
            {
                if (middle > 0)
                    node.left = buildTree(pts.GetRange(0, middle), depth + 1,node);
                if(middle+1<pts.Count)
                    node.right = buildTree(pts.GetRange(middle + 1, pts.Count - (middle + 1)), depth + 1,node);
            }

            return node;
        }

        public void obdlznikoveQuery(int x1, int y1, int x2, int y2)
        {
            // The draw mode switches to range display even when there are no points.
            drawmode = 1;
            if (body.Count == 0)
            {
                return;
            }
            rang.Clear();

            int minx, miny, maxx, maxy;
            if (x1 < x2)
            {
                minx = x1;
                maxx = x2;
            }
            else
            {
                minx = x2;
                maxx = x1;
            }
            if (y1 < y2)
            {
                miny = y1;
                maxy = y2;
            }
            else
            {
                miny = y2;
                maxy = y1;
            }
            // The min/max ordering matters: range treats x1 >= x2 or y1 >= y2 as an empty box, so
            // unsorted corners would find nothing.
            range(minx, miny, maxx, maxy, root, ref rang);
        }
        public void range(int x1, int y1, int x2, int y2, KdNode n, ref List<KdNode> inside)
        {
            // The box shrinks as the recursion goes down. Once a split line lies outside it, the
            // clamped bound crosses the opposite one and this check prunes the subtree. A
            // zero-width or zero-height box, as from a middle click without dragging, also returns
            // nothing.
            if (x1 >= x2 || y1 >= y2)
                return;
            // Inclusive test on all four edges.
            if (n.p.X >= x1 && n.p.Y >= y1 && n.p.X <= x2 && n.p.Y <= y2)
                inside.Add(n);

            int b = 0;
            if (n.depth % 2 == 0)
            {
                if (n.right != null)
                {
                    // Example at an X split with box x 100..200: node X 50 gives the right
                    // (lower-X) side 100..50, pruned on entry, and the left side 100..200; node X
                    // 150 gives 100..150 and 150..200.
                    if (n.p.X <= x2)
                        b = n.p.X ;
                    else
                        b = x2; 
                    range(x1, y1, b, y2, n.right, ref inside);
                }
                if (n.left != null)
                {
                    if (n.p.X >= x1)
                        b = n.p.X;
                    else
                        b =x1;
                    range(b, y1, x2, y2, n.left, ref inside);
                }
            }
            else
            {
                // Y splits clamp y1 and y2 in the same way.
                if (n.right != null)
                {
                    if (n.p.Y <= y2)
                        b= n.p.Y ;
                    else
                        b = y2;
                    range(x1, y1, x2, b, n.right, ref inside);
                }
                if (n.left != null)
                {
                    if (n.p.Y >= y1)
                        b = n.p.Y;
                    else
                        b =y1;
                    range(x1, b, x2, y2, n.left, ref inside);
                }
            }

        }
        public void findClosest(int x, int y, int k)
        {
            // Zero or negative k leaves the previous result and draw mode unchanged.
            if (body.Count == 0 || k <= 0)
                return;
            drawmode = 2;
            kNN.Clear();
            List<KdNode> cl = new List<KdNode>();
            int dist = 0;

            // The three passes share cl and the squared radius dist. findNear collects a first
            // candidate set by descending toward the query. findNearest revisits sibling subtrees
            // of the ancestors of the first leaf reached. The final addNewRemove, given a null
            // node, only trims the list to the k closest.
            findNear(root, ref cl, ref dist, k, x, y);
            findNearest(k, x, y, ref dist, ref cl);
            addNewRemove(x, y, k, null, ref cl, ref dist);

            kNN.AddRange(cl);
        }
        public void findNear(KdNode n, ref List<KdNode> cl, ref int rad, int k, int x, int y)
        {
            if (n == null)
                return;
            // Full squared distance from the query over both axes; rad keeps the largest such
            // value among the collected nodes.
            int hor = (n.p.X - x) * (n.p.X - x) + (n.p.Y - y) * (n.p.Y - y);
            //ak je q na lavo
            if (inLeft(x, y, n))
            {
                // The query side comes first: inLeft is true when the query lies at a higher
                // coordinate than the split, and buildTree puts those coordinates in the left
                // subtree.
                findNear(n.left, ref cl, ref rad, k, x, y);
                // The node is added after its query-side subtree, so the first node ever added is
                // the leaf where the descent stops; findNearest starts from cl[0].
                cl.Add(n);
                if (rad < hor)
                    rad = hor;

                    
                if (cl.Count <= k)//nemame dost v okruhu k.prechadzame aj druhu stranu
                    findNear(n.right, ref cl, ref rad, k, x, y);
            }
            else
            {//ak na pravo
                findNear(n.right, ref cl, ref rad, k, x, y);
                cl.Add(n);
                if (rad < hor)
                    rad = hor;
                // The count check runs once per node while the query-side descent is
                // unconditional, so cl may exceed k entries; addNewRemove later removes the
                // surplus.
                if (cl.Count<=k)
                    findNear(n.left, ref cl, ref rad, k, x, y);
            }
        }
        public void findNearest(int k, int x, int y, ref int rad, ref List<KdNode> cl)
        {//preiteruj cez rodicov
            // cl[0] exists because findClosest returns on an empty tree and findNear always adds
            // at least the root.
            KdNode n = cl[0];
            
            while (n.parent != null)//od pociatocneho nodu
            {// iteruj cez najjblizsieho
                int hdist = gethdist(x, y, n.parent.p, n.parent.depth);//zisti horizontalnu vzdialenost medzi rodicom a bodom Q
                if (hdist < rad)//ak je mensia ako vzdialenost, tak ide hladat dalsi
                {
                    if (n == n.parent.left)
                    {//ak bol v parentovo lavej, tak iteruj cez pravy
                        if (n.parent.right != null)
                        {
                            // A sibling already visited by findNear is searched again; the
                            // Contains check in addNewRemove keeps its nodes from being listed
                            // twice.
                            searchSTree(n.parent.right, x, y, k, ref rad, ref cl);
                        }
                    }
                    else
                    {//ak bol v pravy, iteruj cez lavy
                        if (n.parent.left != null)
                        {
                            searchSTree(n.parent.left, x, y, k, ref rad, ref cl);
                        }
                    }
                }
                // The walk ends at the root, so the split line of every ancestor is tested once.
                n = n.parent;
            }
        }
        public void searchSTree(KdNode n, int x, int y, int k, ref int rad, ref List<KdNode> cl)
        {//traverz do sirky, odstranuje zo zoznamu najvzdialenejsi kandidat a prida len bodky, ktore su v okruhu
            //ak radius je mensi ako sirka parenta, tak nemozem prehladat na opacnu stranu
            Queue<KdNode> st = new Queue<KdNode>();
            st.Enqueue(n);
            KdNode a = null;
            int hdist = 0;
            while (st.Count > 0)
            {
                a = st.Dequeue();
                // A node is offered only when it lies strictly inside the current squared radius;
                // addNewRemove then adds it and trims the list back to k.
                int curdist = ((a.p.X - x) * (a.p.X - x) + (a.p.Y - y) * (a.p.Y - y));
                if (curdist < rad)
                {//ak je vzdialenost od Q do aktualneho bodu mensia, tak odstran staryNejvdzialenejsi 
                    addNewRemove(x, y, k, a, ref cl, ref rad);
                }

                hdist = gethdist(x, y, a.p, a.depth);
                // If the split line is farther away than the radius, the far side cannot hold a
                // point within it, so only the query-side child is queued; otherwise both children
                // are.
                if (hdist > rad)
                {
                    if(inLeft(x,y,a))
                    {
                        if(a.left!=null)
                            st.Enqueue(a.left);
                    }
                    else
                    {
                        if(a.right!=null)
                            st.Enqueue(a.right);
                    }
                    
                }
                else
                {
                    if (a.left != null)
                        st.Enqueue(a.left);
                    if (a.right != null)
                        st.Enqueue(a.right);
                }
            }
        }
        public int gethdist(int x,int y,Point p,int depth)
        {//vracia horizontalnu, alebo vertikalnu vzdialenost medzi Q a bodom p.Parametre:Q koordinaty[x,y],nejaky bod p , z ktoreho bude odmeriavana vzdialenost (hodnota do rovine,v ktorej lezi delitel),depth mu urcuje horizonatalny, vertikalny delitel
            int ret = 0;
            if (depth % 2 == 0)//horizontalny  delitel
                ret =p.X - x;
            else//vertikalne
                ret = p.Y - y;
            // Squared so it compares directly with the squared radius: a depth-0 node at X 30 and
            // a query at x 20 give 100.
            return ret * ret;
        }

        public void addNewRemove(int x, int y, int k, KdNode ad, ref List<KdNode> cl, ref int rad)
        {
            // A null node means trim only, as in the last call from findClosest; the Contains
            // check stops a node reached both by findNear and by a sibling search from appearing
            // twice.
            if (!cl.Contains(ad) && ad != null)
                cl.Add(ad);

            int maxdist = 0, maxi = 0;
            while (cl.Count > k)
            {
                maxdist = 0;
                maxi = 0;
                int curdist = 0;
                for (int i = 0; i < cl.Count; i++)
                {
                    curdist = ((x - cl[i].p.X) * (x - cl[i].p.X) + (y - cl[i].p.Y) * (y - cl[i].p.Y));
                    // The strict comparison keeps the first of equally distant nodes; if every
                    // remaining node lies at distance 0, maxi stays 0 and index 0 is removed.
                    if (curdist > maxdist)
                    {
                        maxdist = curdist;
                        maxi = i;
                    }
                }
                cl.RemoveAt(maxi);//vsetci pred nim su blizsie


            }
            // rad is only raised, here and in findNear, and never lowered, so the pruning radius
            // stays at least the largest distance found by findNear.
            for (int i = 0; i < cl.Count; i++)
            {
                int curdist = ((x - cl[i].p.X) * (x - cl[i].p.X) + (y - cl[i].p.Y) * (y - cl[i].p.Y));
                if (curdist > rad)
                {
                    rad = curdist;
                }

 
            }

        }

        public bool inLeft(int x, int y, KdNode n)
        {
            bool ret = false;
            if (n.depth % 2 == 0)
            {
                // True when the query lies past the split toward higher values: a depth-0 node at
                // X 50 and a query at x 80 give true, and the left subtree holds the higher X
                // values.
                ret = n.p.X < x;
            }
            else
            {
                ret = n.p.Y < y;
            }
            return ret;
        }

        public void vyberOblastASusedne(int x, int y)
        {
            if (body.Count == 0)
                return;
            drawmode = 3;
            recty.Clear();
            KdNode node = root;
            Rectangle c = new Rectangle(0,0,0,0);
            // Descends as an insertion would, with a higher coordinate going left and an equal or
            // lower one going right, until the needed child is missing. The half of that node's
            // region on the missing side is the empty cell under the cursor.
            while(true)
            {
               if (node.depth % 2 == 0)
                {
                    if (x > node.p.X)
                    {
                        if (node.left != null)
                        {
                            node = node.left;
                            continue;
                        }
                        else
                        {
                            // plochasided(false) is the higher half, the region that belongs to
                            // the left child.
                            c = node.plochasided(false);
                            
                        }
                    }
                    else
                    {
                        if (node.right != null)
                        {
                            node = node.right;
                            continue;
                        }
                        else
                        {
                            c = node.plochasided(true);
                        }
                    }

                }
                else
                {
                    if (y > node.p.Y)
                    {
                        if (node.left != null)
                        {
                            node = node.left;
                            continue;
                        }
                        else
                        {
                            c = node.plochasided(false);
                        }
                    }
                    else
                    {
                        if (node.right != null)
                        {
                            node = node.right;
                            continue;
                        }
                        else
                        {
                            c = node.plochasided(true);
                        }
                    }
                }
               // Reached only after a missing child has set c; every other branch continues the
               // descent.
               break;
            }
            sel3 = c;
            vyberSusedne(c);
        }
        public void vyberSusedne(Rectangle a)
        {     
            // One probe is widened by a pixel left and right, the other up and down. Cells sharing
            // an edge with a therefore overlap one of them, while cells touching only at a corner
            // do not. The selected cell matches too and also ends up in recty.
            Rectangle g = new Rectangle(a.X-1,a.Y, a.Width+2, a.Height);
            Rectangle h = new Rectangle(a.X , a.Y -1, a.Width, a.Height+2);
            susedneIter(root, ref recty, g, h);
        }
        public void susedneIter(KdNode n, ref List<Rectangle> rectsz, Rectangle a,Rectangle b)
        {
            //leftsub, rightsub
            Rectangle lsub = n.plochasided(false);
            // plochasided climbs to the root through plocha on each call, so each visited node
            // costs time proportional to its depth.
            Rectangle rsub = n.plochasided(true);
            // Each half of n's region that meets a probe is either explored further or, when no
            // child occupies it, recorded as an empty cell; recty thus collects the childless
            // half-regions next to the selection.
            if (lsub.IntersectsWith(a) || lsub.IntersectsWith(b))
            {

                if (n.left == null)
                {
                    rectsz.Add(lsub);
                }
                else
                {
                    susedneIter(n.left, ref rectsz, a, b);
                }
            }
            if (rsub.IntersectsWith(a) || rsub.IntersectsWith(b))
            {
                //rightsub
                if (n.right == null)
                {
                    rectsz.Add(rsub);
                }
                else
                {
                    susedneIter(n.right, ref rectsz, a, b);
                }

            }
 
        }
        public void Drawtree(Graphics g)
        {
            if (root == null)
                return;
            // Cells are filled before the tree so that split lines and points stay visible, and
            // the selected cell is filled last, over its own entry in recty.
            if (drawmode == 3)
            {
                for (int i = 0; i < recty.Count; i++)
                {
                    g.FillRectangle(Brushes.LimeGreen, recty[i]);
                }
                g.FillRectangle(Brushes.Aqua, sel3);
            }
            // The visible clip area serves as the root's region; DrawNode narrows it for each
            // child.
            root.DrawNode(g, g.VisibleClipBounds);

            if (drawmode == 1)
            {
                // Result points are painted on top as filled 8-pixel circles.
                int l = 4;
                for (int i = 0; i < rang.Count; i++)
                {
                    g.FillEllipse(Brushes.Brown, rang[i].p.X - l, rang[i].p.Y - l, 2 * l, 2 * l);
                }
            }else if (drawmode == 2)
            {
                int l = 4;
                for (int i = 0; i < kNN.Count; i++)
                {
                    g.FillEllipse(Brushes.Green, kNN[i].p.X - l, kNN[i].p.Y - l, 2 * l, 2 * l);
                }
            }
            
            
                
        }
        /// <summary>
        /// Empties the stored points; the next addPoint builds the tree only from points added
        /// after this call.
        /// </summary>
        public void clear()
        {
            body.Clear();
        }
        
    }
}
