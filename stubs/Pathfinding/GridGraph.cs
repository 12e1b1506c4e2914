// Stand-in for the A* Pathfinding Project: graphs and nodes (NavGraph, GridGraph, GraphCollision,
// NumNeighbours, GraphNode) on a flat floor. Written from the game's callers, not from the makers' code.
using System.Collections.Generic;
using UnityEngine;

namespace Pathfinding
{
    public enum NumNeighbours
    {
        Four,
        Eight
    }

    public class GraphCollision
    {
        public float diameter = 1f;
        public float height = 2f;
        public LayerMask mask;
        public LayerMask heightMask;
    }

    public class GraphNode
    {
        public Vector3 position;
        public bool Walkable;
        internal NavGraph graph;
        internal int x;
        internal int z;
    }

    public abstract class NavGraph
    {
        internal List<GraphNode> Nodes = new List<GraphNode>();

        internal abstract void Scan();

        // Re-tests one node against physics (Scan does this for every node).
        internal abstract void Retest(GraphNode node);

        internal abstract IEnumerable<GraphNode> WalkableNeighbours(GraphNode node);
    }

    public class GridGraph : NavGraph
    {
        public Vector3 center;
        public GraphCollision collision = new GraphCollision();
        public NumNeighbours neighbours = NumNeighbours.Eight;

        public int width { get; private set; }
        public int depth { get; private set; }
        public float nodeSize { get; private set; } = 1f;

        public void SetDimensions(int width, int depth, float nodeSize)
        {
            this.width = width;
            this.depth = depth;
            this.nodeSize = nodeSize;
        }

        // Node (x, z), or null outside the graph (for the neighbour search below).
        private GraphNode GetNode(int x, int z)
        {
            if (x < 0 || z < 0 || x >= width || z >= depth || Nodes.Count != width * depth)
            {
                return null;
            }
            return Nodes[z * width + x];
        }

        internal override void Scan()
        {
            Nodes.Clear();
            for (int z = 0; z < depth; z++)
            {
                for (int x = 0; x < width; x++)
                {
                    GraphNode node = new GraphNode();
                    node.graph = this;
                    node.x = x;
                    node.z = z;
                    node.position = center + new Vector3(x + 0.5f - width / 2f, 0, z + 0.5f - depth / 2f) * nodeSize;
                    Retest(node);
                    Nodes.Add(node);
                }
            }
        }

        // Walkable when no collider on the mask touches the capsule standing on the node.
        internal override void Retest(GraphNode node)
        {
            Vector3 top = node.position + Vector3.up * collision.height;
            float radius = collision.diameter * nodeSize / 2f;
            node.Walkable = !Physics.CheckCapsule(node.position, top, radius, collision.mask);
        }

        // Four: +x, +z, -x, -z. Eight adds the diagonals, each only when both sides are open.
        internal override IEnumerable<GraphNode> WalkableNeighbours(GraphNode node)
        {
            int[] dx = { 1, 0, -1, 0, 1, -1, -1, 1 };
            int[] dz = { 0, 1, 0, -1, 1, 1, -1, -1 };
            int count = neighbours == NumNeighbours.Four ? 4 : 8;
            for (int i = 0; i < count; i++)
            {
                GraphNode next = GetNode(node.x + dx[i], node.z + dz[i]);
                if (next == null || !next.Walkable)
                {
                    continue;
                }
                if (i >= 4 && !(IsOpen(node.x + dx[i], node.z) && IsOpen(node.x, node.z + dz[i])))
                {
                    continue;
                }
                yield return next;
            }
        }

        private bool IsOpen(int x, int z)
        {
            GraphNode node = GetNode(x, z);
            return node != null && node.Walkable;
        }
    }
}
