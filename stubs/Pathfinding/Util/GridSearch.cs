// Stand-in for the A* Pathfinding Project's path search: a breadth-first search over walkable
// nodes (shortest in steps on a uniform grid), used by AILerp and GraphUpdateUtilities.
using System.Collections.Generic;

namespace Pathfinding.Util
{
    public static class GridSearch
    {
        // The nodes from start to end, both included; null when end cannot be reached.
        public static List<GraphNode> ShortestPath(GraphNode start, GraphNode end)
        {
            if (start == null || end == null || !start.Walkable || !end.Walkable || start.graph != end.graph)
            {
                return null;
            }
            Dictionary<GraphNode, GraphNode> cameFrom = new Dictionary<GraphNode, GraphNode>();
            Queue<GraphNode> queue = new Queue<GraphNode>();
            cameFrom[start] = null;
            queue.Enqueue(start);
            while (queue.Count > 0)
            {
                GraphNode node = queue.Dequeue();
                if (node == end)
                {
                    List<GraphNode> path = new List<GraphNode>();
                    for (GraphNode step = end; step != null; step = cameFrom[step])
                    {
                        path.Add(step);
                    }
                    path.Reverse();
                    return path;
                }
                foreach (GraphNode next in node.graph.WalkableNeighbours(node))
                {
                    if (!cameFrom.ContainsKey(next))
                    {
                        cameFrom[next] = node;
                        queue.Enqueue(next);
                    }
                }
            }
            return null;
        }
    }
}
