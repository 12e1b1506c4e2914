/*
 * Wraps the A* Pathfinding Project's active AstarPath: CanBlock tests whether an obstacle over
 * some bounds would cut start off from end, ScanNewGraph swaps the first graph for a fresh grid
 * sized row by col and scans, and UpdateCurrGraph rescans the current grid graph.
 */
using UnityEngine;
using Pathfinding;
using Pathfinding.Util;

public class PathChecker : SingletonMonobehaviour<PathChecker>
{
    public float gridCellSize = 1f;

    public float gridCellWidth = 1f;
    public float gridCellHeight = 1f;

    public bool CanBlock(Vector3 start, Vector3 end, Bounds bound)
    {
		GraphUpdateObject guo = new GraphUpdateObject(bound);

        GraphNode startNode = AstarPath.active.GetNearest(start).node;
        GraphNode endNode = AstarPath.active.GetNearest(end).node;
        // With alwaysRevert true the update is applied only to test connectivity and then undone;
        // true means start and end stay connected.
        if (GraphUpdateUtilities.UpdateGraphsNoBlock(guo, startNode, endNode, true))
        {
            return true;
        }
        return false;
    }

    public void ScanNewGraph(int row, int col)
    {
        // Removes graphs[0], so at least one graph must already exist.
        AstarPath.active.data.RemoveGraph(AstarPath.active.data.graphs[0]);
        GridGraph gridGraph = AstarPath.active.data.AddGraph(typeof(GridGraph)) as GridGraph;

        float nodeSize = 1.0f;

        // 그리드 그래프 설정
        gridGraph.center = new Vector3(0, -0.1f, 0); // 중점
        gridGraph.collision.diameter = 0.7f; // 충돌 범위
        gridGraph.collision.height = 0.5f; // 충돌 높이
        gridGraph.collision.mask = 1 << LayerMask.NameToLayer("Walls"); // 장애물로 설정할 마스크 : Walls
        gridGraph.collision.heightMask = 1 << LayerMask.NameToLayer("Ground"); // 지형으로 설정할 마스크 : Ground
        gridGraph.neighbours = NumNeighbours.Four; // 연결된 노드 수
        gridGraph.SetDimensions(row, col, nodeSize); // 맵 사이즈

		// Ground 탐색
        AstarPath.active.Scan();
    }

    public void UpdateCurrGraph()
    {
        GridGraph gridGraph = AstarPath.active.data.gridGraph;
        AstarPath.active.Scan(gridGraph);
    }
}
