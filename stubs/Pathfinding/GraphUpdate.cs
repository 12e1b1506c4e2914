// Stand-in for the A* Pathfinding Project: graph updates over an area (GraphUpdateObject) and the
// "would this block the path" test (GraphUpdateUtilities). Written from the game's callers.
using System.Collections.Generic;
using UnityEngine;
using Pathfinding.Util;

namespace Pathfinding
{
    public class GraphUpdateObject
    {
        public Bounds bounds;

        public GraphUpdateObject(Bounds bounds)
        {
            this.bounds = bounds;
        }
    }

    public static class GraphUpdateUtilities
    {
        // Re-tests the nodes whose position lies within guo's bounds (in x and z), answers whether
        // node2 can still be reached from node1, and puts those nodes back as they were when
        // alwaysRevert is true or the answer is false.
        public static bool UpdateGraphsNoBlock(GraphUpdateObject guo, GraphNode node1, GraphNode node2, bool alwaysRevert)
        {
            List<GraphNode> touched = new List<GraphNode>();
            List<bool> before = new List<bool>();
            if (AstarPath.active != null)
            {
                Vector3 min = guo.bounds.min;
                Vector3 max = guo.bounds.max;
                foreach (NavGraph graph in AstarPath.active.data.graphs)
                {
                    foreach (GraphNode node in graph.Nodes)
                    {
                        Vector3 p = node.position;
                        if (p.x >= min.x && p.x <= max.x && p.z >= min.z && p.z <= max.z)
                        {
                            touched.Add(node);
                            before.Add(node.Walkable);
                            graph.Retest(node);
                        }
                    }
                }
            }
            bool reachable = GridSearch.ShortestPath(node1, node2) != null;
            if (alwaysRevert || !reachable)
            {
                for (int i = 0; i < touched.Count; i++)
                {
                    touched[i].Walkable = before[i];
                }
            }
            return reachable;
        }
    }
}
