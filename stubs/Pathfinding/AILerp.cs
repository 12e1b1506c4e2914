// Stand-in for the A* Pathfinding Project's AILerp: walks the object along a grid path at a fixed
// speed. Written from the game's callers, not from the makers' code.
using System.Collections.Generic;
using UnityEngine;
using Pathfinding.Util;

namespace Pathfinding
{
    public class AILerp : MonoBehaviour
    {
        public Vector3 destination;
        public bool canMove = true;
        public float speed = 3f;

        private List<Vector3> waypoints;
        private int next;
        private Vector3 lastPosition;

        public bool reachedDestination { get; private set; }

        // A path from the node nearest the object to the node nearest the destination; none: stay.
        public void SearchPath()
        {
            waypoints = null;
            next = 0;
            reachedDestination = false;
            lastPosition = transform.position;
            if (AstarPath.active == null)
            {
                return;
            }
            GraphNode start = AstarPath.active.GetNearest(transform.position).node;
            GraphNode end = AstarPath.active.GetNearest(destination).node;
            List<GraphNode> path = GridSearch.ShortestPath(start, end);
            if (path == null)
            {
                return;
            }
            waypoints = new List<Vector3>();
            foreach (GraphNode node in path)
            {
                // The floor is flat: the object keeps its own height.
                waypoints.Add(new Vector3(node.position.x, transform.position.y, node.position.z));
            }
        }

        private void Update()
        {
            if (!canMove || waypoints == null || reachedDestination)
            {
                return;
            }
            // Moved by someone else (e.g. set beside a fight): search again from where it stands.
            if ((transform.position - lastPosition).sqrMagnitude > 1e-6f)
            {
                SearchPath();
                if (waypoints == null)
                {
                    return;
                }
            }
            float step = speed * Time.deltaTime;
            Vector3 position = transform.position;
            while (next < waypoints.Count)
            {
                float distance = Vector3.Distance(position, waypoints[next]);
                if (distance > step)
                {
                    position = Vector3.MoveTowards(position, waypoints[next], step);
                    break;
                }
                position = waypoints[next];
                step -= distance;
                next++;
            }
            transform.position = position;
            lastPosition = transform.position;
            reachedDestination = next >= waypoints.Count;
        }
    }
}
