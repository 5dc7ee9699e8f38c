/*
 * Runs DLAStar.findPath over small hand-drawn grids and checks the returned cell list: where it
 * starts and ends, that it moves only between side-by-side open cells, and how the search-distance
 * and reach-distance arguments cut it short. Each test returns its result through pushbackAstarRes
 * in a finally block, so a failing assertion still returns it, and the last test checks what the
 * next result holds after such a return.
 */
using Xunit;

namespace Tests.Battle
{
    /// <summary>
    /// Path finding on a small grid through the game's own DLAStar and its DL* helpers.
    /// '#' cells cannot be entered; rows run along z, columns along x.
    /// </summary>
    public class AStarPathTests
    {
        /// <summary>
        /// Answers every map query from the strings alone: a cell inside the grid is walkable
        /// unless it is '#', and the height, weight, move type and collide arguments are ignored.
        /// </summary>
        private class GridMap : _IDLBasicMapData
        {
            private readonly string[] _rows;

            public GridMap(params string[] _rows) { this._rows = _rows; }

            public int mapWidth => _rows[0].Length;
            public int mapLength => _rows.Length;
            public short getPointHeight(DLMapPos _pos) => getPointHeight(_pos.x, _pos.z);
            public short getPointHeight(int _x, int _z) => inside(_x, _z) ? (short)0 : (short)-2000;
            public float getPosHeight(float _x, float _y, int _endX, int _endZ) => 0;
            public bool walkable(int _x, int _z, short _srcHeight, int _weight, EWCGMoveType _moveType, bool _ignoreCollide)
                => inside(_x, _z) && _rows[_z][_x] != '#';
            public bool viewable(int _x, int _z, short _srcHeight, EWCGMoveType _moveType)
                => walkable(_x, _z, _srcHeight, 0, _moveType, false);

            private bool inside(int _x, int _z) => _x >= 0 && _z >= 0 && _x < mapWidth && _z < mapLength;
            /// <summary>
            /// Used by assertStepByStep; a cell outside the grid counts as a wall, so a path that
            /// leaves the grid fails as well.
            /// </summary>
            public bool isWall(DLAstarPos _pos) => !inside(_pos.x, _pos.z) || _rows[_pos.z][_pos.x] == '#';
        }

        /// <summary>
        /// Both routes from (0,0) to (2,2) take 8 steps: down x=0 and along z=4, or along z=0, down
        /// x=4 and left along z=2. The first test's getNextPos check holds it to the left-hand one.
        /// </summary>
        private static readonly GridMap _g_map = new GridMap(
            ".....",
            ".###.",
            ".#...",
            ".#.#.",
            "...#.");

        /// <summary>
        /// Each cell must differ from the one before by exactly 1 in x or z, which rules out
        /// diagonal moves, jumps and a cell repeated twice in a row.
        /// </summary>
        private static void assertStepByStep(GridMap _map, List<DLAstarPos> _path)
        {
            for (int i = 0; i < _path.Count; i++)
            {
                Assert.False(_map.isWall(_path[i]), "path enters a wall at " + _path[i]);
                if (i > 0)
                {
                    int step = System.Math.Abs(_path[i].x - _path[i - 1].x) + System.Math.Abs(_path[i].z - _path[i - 1].z);
                    Assert.Equal(1, step);
                }
            }
        }

        [Fact]
        public void FindsTheShortestWayAroundWalls()
        {
            // The three numbers after the map are all 0 here; the later tests show that 0 as
            // search or reach distance puts no limit on the search.
            DLAStarRes res = DLAStar.findPath(new DLMapPos(0, 0), new DLMapPos(2, 2), _g_map, 0, 0, 0, EWCGMoveType.GROUND, false);
            try
            {
                Assert.True(res.pathFound);
                Assert.Equal(0, res.pathPointList[0].x);
                Assert.Equal(0, res.pathPointList[0].z);
                DLAstarPos last = res.pathPointList[res.pathPointList.Count - 1];
                Assert.Equal(2, last.x);
                Assert.Equal(2, last.z);
                assertStepByStep(_g_map, res.pathPointList);
                // Down the left column, along the bottom row and up: 8 steps, 9 cells.
                Assert.Equal(9, res.pathPointList.Count);
                // The move taken now is the cell after the start.
                DLMapPos next = res.getNextPos();
                Assert.Equal(0, next.x);
                Assert.Equal(1, next.z);
            }
            finally
            {
                DLAStar.pushbackAstarRes(res);
            }
        }

        [Fact]
        public void ClearLineGoesStraight()
        {
            DLAStarRes res = DLAStar.findPath(new DLMapPos(0, 0), new DLMapPos(4, 0), _g_map, 0, 0, 0, EWCGMoveType.GROUND, false);
            try
            {
                Assert.True(res.pathFound);
                Assert.Equal(new[] { 0, 1, 2, 3, 4 }, res.pathPointList.ConvertAll(p => p.x).ToArray());
                Assert.All(res.pathPointList, p => Assert.Equal(0, p.z));
            }
            finally
            {
                DLAStar.pushbackAstarRes(res);
            }
        }

        [Fact]
        public void UnreachableGoalEndsOnTheNearestCell()
        {
            // Column x=2 is a wall in every row, so nothing right of it can be reached from (0,1).
            GridMap walled = new GridMap(
                "..#..",
                "..#..",
                "..#..");
            DLAStarRes res = DLAStar.findPath(new DLMapPos(0, 1), new DLMapPos(4, 1), walled, 0, 0, 0, EWCGMoveType.GROUND, false);
            try
            {
                // With no way through, the result still carries a path, to the open cell nearest
                // the goal: (1,1) lies 3 columns from (4,1), and (0,1) lies 4.
                Assert.False(res.pathFound);
                DLAstarPos last = res.pathPointList[res.pathPointList.Count - 1];
                // The closest reachable cell to (4,1) is (1,1), against the wall.
                Assert.Equal(1, last.x);
                Assert.Equal(1, last.z);
                assertStepByStep(walled, res.pathPointList);
            }
            finally
            {
                DLAStar.pushbackAstarRes(res);
            }
        }

        [Fact]
        public void SearchDistanceLimitsThePath()
        {
            DLAStarRes res = DLAStar.findPath(new DLMapPos(0, 0), new DLMapPos(2, 2), _g_map, 3, 0, 0, EWCGMoveType.GROUND, false);
            try
            {
                // A path of at most 3 steps has at most 4 cells, counting the start.
                Assert.False(res.pathFound);
                // No cell more than 3 steps from the start is opened.
                Assert.True(res.pathPointList.Count <= 4);
                assertStepByStep(_g_map, res.pathPointList);
            }
            finally
            {
                DLAStar.pushbackAstarRes(res);
            }
        }

        [Fact]
        public void ReachDistanceStopsBeforeTheGoal()
        {
            // Within 1.5 cells of a goal in sight the search is done.
            DLAStarRes res = DLAStar.findPath(new DLMapPos(0, 0), new DLMapPos(2, 2), _g_map, 0, 1.5f, 0, EWCGMoveType.GROUND, false);
            try
            {
                Assert.True(res.pathFound);
                DLAstarPos last = res.pathPointList[res.pathPointList.Count - 1];
                // 1.5 squared is 2.25, so squared distances 0, 1 and 2 lie within reach: one step
                // straight or diagonal from (2,2).
                Assert.True((last.x - 2) * (last.x - 2) + (last.z - 2) * (last.z - 2) <= 2);
                // Any path that gets all the way to (2,2) has at least 9 cells, so fewer means the
                // search stopped before the goal.
                Assert.True(res.pathPointList.Count < 9);
            }
            finally
            {
                DLAStar.pushbackAstarRes(res);
            }
        }

        [Fact]
        public void PooledResultComesBackEmpty()
        {
            DLAStarRes res = DLAStar.findPath(new DLMapPos(0, 0), new DLMapPos(2, 2), _g_map, 0, 0, 0, EWCGMoveType.GROUND, false);
            DLAStar.pushbackAstarRes(res);
            // The line from (0,0) to (0,2) has three cells. If the 9 cells or the found flag of
            // the result just handed back carried over into this one, these checks would fail.
            DLAStarRes again = DLAStar.getLinePath(new DLMapPos(0, 0), new DLMapPos(0, 2), 0);
            try
            {
                Assert.False(again.pathFound);
                Assert.Equal(3, again.pathPointList.Count);
            }
            finally
            {
                DLAStar.pushbackAstarRes(again);
            }
        }
    }
}
