/*
 * Builds one frame's palette by sorting each colour into an octree, folding branches until the
 * leaf count fits, and reading off leaf averages. Only MakePalette is overridden; the rest of the
 * encoding comes from the base class.
 */
using System.Collections.Generic;

namespace GifManager
{
    /// <summary>
    /// An AnimatedGifEncoder that picks each frame's palette with an octree: every opaque colour
    /// goes down eight levels by its R, G and B bits, then the deepest branches with the fewest
    /// pixels are folded into their parents until at most 255 leaves remain; each leaf's average
    /// colour is one palette entry.
    /// </summary>
    public class OctreeAnimatedGifEncoder : AnimatedGifEncoder
    {
        /// <summary>
        /// Folding stops as soon as the leaf count is at or below this value.
        /// </summary>
        private const int MAX_COLORS = 255;

        /// <summary>
        /// red, green and blue are sums of channel values over count pixels, and leaf marks a node
        /// whose averages become a palette entry.
        /// </summary>
        private class Node
        {
            public Node[] children;
            public long red;
            public long green;
            public long blue;
            public long count;
            public bool leaf;
        }

        protected override int[] MakePalette(byte[] pixels)
        {
            Node root = new Node();
            // levels[d] lists each node at depth d that has children, in the order it first got
            // them, so folding can work one depth at a time from the deepest.
            List<Node>[] levels = new List<Node>[8];
            for (int i = 0; i < levels.Length; i++)
            {
                levels[i] = new List<Node>();
            }
            int leaves = 0;
            for (int i = 0; i < pixels.Length; i += 4)
            {
                // Pixels with alpha below 128 add nothing, so a fully transparent frame yields an
                // empty palette.
                if (pixels[i + 3] < 128)
                {
                    continue;
                }
                int b = pixels[i];
                int g = pixels[i + 1];
                int r = pixels[i + 2];
                Node node = root;
                for (int level = 0; level < 8; level++)
                {
                    if (node.children == null)
                    {
                        node.children = new Node[8];
                        levels[level].Add(node);
                    }
                    int shift = 7 - level;
                    // The child index takes red as bit 2, green as bit 1 and blue as bit 0 at this
                    // depth. For r=200, g=100, b=50 it is 4 at level 0 and 6 at level 1.
                    int k = (r >> shift & 1) << 2 | (g >> shift & 1) << 1 | (b >> shift & 1);
                    if (node.children[k] == null)
                    {
                        node.children[k] = new Node();
                        node.children[k].leaf = level == 7;
                        // Only depth-8 nodes start as leaves, so before folding the leaf count
                        // equals the number of distinct opaque colours.
                        leaves += level == 7 ? 1 : 0;
                    }
                    node = node.children[k];
                }
                node.red += r;
                node.green += g;
                node.blue += b;
                node.count++;
            }
            for (int level = 7; level >= 0 && leaves > MAX_COLORS; level--)
            {
                // The children of this level are all leaves by now.
                levels[level].Sort((x, y) => Count(x).CompareTo(Count(y)));
                // Because of the ascending sort, the nodes whose children hold the fewest pixels
                // fold first, so rare colours merge before common ones.
                foreach (Node node in levels[level])
                {
                    if (leaves <= MAX_COLORS)
                    {
                        break;
                    }
                    foreach (Node child in node.children)
                    {
                        if (child != null)
                        {
                            node.red += child.red;
                            node.green += child.green;
                            node.blue += child.blue;
                            node.count += child.count;
                            leaves--;
                        }
                    }
                    node.children = null;
                    node.leaf = true;
                    // A fold removes each non-null child and adds the parent as one leaf; folding
                    // three children lowers the count by two.
                    leaves++;
                }
            }
            List<int> palette = new List<int>();
            Collect(root, palette);
            return palette.ToArray();
        }

        /// <summary>
        /// This is the sort key only; an interior node's own count stays zero until it is folded.
        /// </summary>
        private static long Count(Node node)
        {
            long count = 0;
            foreach (Node child in node.children)
            {
                count += child == null ? 0 : child.count;
            }
            return count;
        }

        private static void Collect(Node node, List<int> palette)
        {
            if (node.leaf)
            {
                // The average colour is packed as 0xRRGGBB with no alpha, and leaves are emitted
                // depth-first in child-index order.
                palette.Add((int)(node.red / node.count) << 16 | (int)(node.green / node.count) << 8 | (int)(node.blue / node.count));
            }
            else if (node.children != null)
            {
                foreach (Node child in node.children)
                {
                    if (child != null)
                    {
                        Collect(child, palette);
                    }
                }
            }
        }
    }
}
