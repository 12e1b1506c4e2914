// Stand-in for the A* Pathfinding Project: the AstarPath component, its graph list (AstarData)
// and nearest-node queries (NNInfo). Written from the game's callers, not from the makers' code.
using System;
using System.Collections.Generic;
using UnityEngine;
using Pathfinding;

public class AstarPath : MonoBehaviour
{
    public static AstarPath active;

    public AstarData data = new AstarData();

    private void Awake()
    {
        active = this;
        Scan();
    }

    public void Scan()
    {
        foreach (NavGraph graph in data.graphs)
        {
            graph.Scan();
        }
    }

    public void Scan(NavGraph graph)
    {
        if (graph != null)
        {
            graph.Scan();
        }
    }

    // The nearest walkable node of any graph; ties (within 1e-4) go to the node scanned last,
    // so a point on a cell corner gets the node toward +x and +z.
    public NNInfo GetNearest(Vector3 position)
    {
        GraphNode best = null;
        float bestDistance = float.MaxValue;
        foreach (NavGraph graph in data.graphs)
        {
            List<GraphNode> nodes = graph.Nodes;
            for (int i = nodes.Count - 1; i >= 0; i--)
            {
                float distance = Vector3.Distance(nodes[i].position, position);
                if (nodes[i].Walkable && distance < bestDistance - 1e-4f)
                {
                    best = nodes[i];
                    bestDistance = distance;
                }
            }
        }
        return new NNInfo(best);
    }
}

namespace Pathfinding
{
    public struct NNInfo
    {
        public GraphNode node;

        public NNInfo(GraphNode node)
        {
            this.node = node;
        }
    }

    public class AstarData
    {
        public NavGraph[] graphs = new NavGraph[0];

        public GridGraph gridGraph
        {
            get
            {
                foreach (NavGraph graph in graphs)
                {
                    if (graph is GridGraph grid)
                    {
                        return grid;
                    }
                }
                return null;
            }
        }

        public NavGraph AddGraph(Type type)
        {
            NavGraph graph = (NavGraph)Activator.CreateInstance(type);
            List<NavGraph> list = new List<NavGraph>(graphs);
            list.Add(graph);
            graphs = list.ToArray();
            return graph;
        }

        public bool RemoveGraph(NavGraph graph)
        {
            List<NavGraph> list = new List<NavGraph>(graphs);
            bool removed = list.Remove(graph);
            graphs = list.ToArray();
            return removed;
        }
    }
}
