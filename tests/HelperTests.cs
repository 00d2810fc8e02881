/*
 * Checks static rules of the registration scripts against small hand-made inputs. These are
 * RegHelper's permutation choice, box test, angle and dictionary rules and scores, RegConverter
 * and RegClusterList clustering, and Helper.CollectionMap. Cloud and Figure build the point clouds
 * that SensorTests also uses. The tests join the Shared state collection because RegClusterList
 * keeps its list in a static member, which the clustering test clears before and after use.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// The Unity scripts' static rules: RegHelper's choices and scores, the cluster list, CollectionMap.
[Collection("Shared state")]
public class HelperTests
{
    /// A cloud with x, y, z and pad features, as RegKinect builds one.
    internal static PM.DataPoints Cloud(IList<Vector3> points)
    {
        // Each feature is a 1 x n matrix, one column per point, in input order.
        int n = points.Count;
        PM.DataPoints cloud = new PM.DataPoints();
        cloud.addFeature("x", PM.mapArrayToMatrix(points.Select(p => p.x).ToArray(), 1, n));
        cloud.addFeature("y", PM.mapArrayToMatrix(points.Select(p => p.y).ToArray(), 1, n));
        cloud.addFeature("z", PM.mapArrayToMatrix(points.Select(p => p.z).ToArray(), 1, n));
        cloud.addFeature("pad", PM.mapArrayToMatrix(Enumerable.Repeat(1f, n).ToArray(), 1, n));
        return cloud;
    }

    /// The surface of an asymmetric block figure (an L with a nub), one point per unit.
    internal static List<Vector3> Figure()
    {
        // Union of three boxes: a 9 x 4 x 5 base (x 0-8, y 0-3, z 0-4), a column at x 0-3 rising
        // to y 9, and a shorter nub at x 6-8, y 3-5, z 0-2.
        bool Inside(int x, int y, int z) =>
            (x >= 0 && x <= 8 && y >= 0 && y <= 3 && z >= 0 && z <= 4) ||
            (x >= 0 && x <= 3 && y >= 3 && y <= 9 && z >= 0 && z <= 4) ||
            (x >= 6 && x <= 8 && y >= 3 && y <= 5 && z >= 0 && z <= 2);
        var points = new List<Vector3>();
        // Keeps a lattice point when it is inside and at least one of its six neighbours is
        // outside; (0, 0, 0) is kept, while (4, 1, 2) has all six neighbours inside and is
        // dropped.
        for (int x = 0; x <= 8; x++)
            for (int y = 0; y <= 9; y++)
                for (int z = 0; z <= 4; z++)
                    if (Inside(x, y, z) && !(Inside(x - 1, y, z) && Inside(x + 1, y, z) && Inside(x, y - 1, z) && Inside(x, y + 1, z) && Inside(x, y, z - 1) && Inside(x, y, z + 1)))
                        points.Add(new Vector3(x, y, z));
        return points;
    }

    static RegCluster Cluster(IEnumerable<Vector3> points)
    {
        // Vertices are added in the given order.
        RegCluster cluster = new RegCluster();
        foreach (Vector3 p in points) cluster.Add(p);
        return cluster;
    }

    [Fact]
    public void MinPermutationPicksByLowestSumOrMostEvenDistances()
    {
        // A single figure can only match itself.
        Assert.Equal(new Dictionary<int, int> { { 0, 0 } }, RegHelper.GetMinPermutation(1, new float[,] { { 3 } }, "sum"));
        float[,] two = { { 1, 5 }, { 5, 5 } };
        // The sum mode takes the identity, 1 + 5 = 6 against 5 + 5 = 10 for the swap; the MSE mode
        // takes the swap, whose distances 5 and 5 are even although their total is larger.
        Assert.Equal(new Dictionary<int, int> { { 0, 0 }, { 1, 1 } }, RegHelper.GetMinPermutation(2, two, "sum"));
        Assert.Equal(new Dictionary<int, int> { { 0, 1 }, { 1, 0 } }, RegHelper.GetMinPermutation(2, two, "MSE"));
        float[,] three = { { 1, 9, 9 }, { 9, 9, 1 }, { 9, 1, 9 } };
        // The mapping 0 to 0, 1 to 2, 2 to 1 picks the three 1s for a total of 3.
        Assert.Equal(new Dictionary<int, int> { { 0, 0 }, { 1, 2 }, { 2, 1 } }, RegHelper.GetMinPermutation(3, three, "sum"));
        float[,] evenThree = { { 1, 4, 4 }, { 9, 4, 9 }, { 9, 9, 9 } };
        // The expected mapping totals 4 + 9 + 9 = 22 while the identity totals 14, so this mode
        // does not minimise the sum; the mode name is accepted here in lower case and above as
        // MSE.
        Assert.Equal(new Dictionary<int, int> { { 0, 1 }, { 1, 0 }, { 2, 2 } }, RegHelper.GetMinPermutation(3, evenThree, "mse"));

        // An unknown mode and a size of four both throw.
        Assert.Throws<UnityException>(() => RegHelper.GetMinPermutation(2, two, "median"));
        Assert.Throws<UnityException>(() => RegHelper.GetMinPermutation(4, new float[4, 4], "sum"));
    }

    [Fact]
    public void BoxAngleAndDictionaryRules()
    {
        Vector3 min = new Vector3(-1, -1, -1), max = new Vector3(1, 2, 3);
        // The max corner counts as inside, so both bounds are inclusive; a NaN coordinate does
        // not.
        Assert.True(RegHelper.PointInBox(new Vector3(1, 2, 3), min, max));
        Assert.False(RegHelper.PointInBox(new Vector3(0, 2.5f, 0), min, max));
        Assert.False(RegHelper.PointInBox(new Vector3(0, 0, float.NaN), min, max));

        Assert.Equal(20f, RegHelper.NormaliseAngle(-200));
        Assert.Equal(180f, RegHelper.NormaliseAngle(180));
        Assert.Equal(10f, RegHelper.NormaliseAngle(370));

        // Keys come from y and values from z, and x is ignored. (0, 1, 3) is dropped because key 1
        // is taken, and (0, 4, 2) because value 2 is taken, so the first pair wins on either side.
        var dict = RegHelper.DictFromList(new List<Vector3> { new Vector3(0, 1, 2), new Vector3(0, 1, 3), new Vector3(0, 4, 2), new Vector3(0, 5, 6) });
        Assert.Equal(new Dictionary<int, int> { { 1, 2 }, { 5, 6 } }, dict);
    }

    [Fact]
    public void ScoresMeasureTiltAndDistanceToTheModel()
    {
        // A 30 degree tilt about x scores about 30, while a 70 degree turn about y scores about 0,
        // so only tilt away from upright counts.
        RegTransform tilted = new RegTransform { rotation = Quaternion.Euler(30, 0, 0) };
        Assert.InRange(RegHelper.ScoreByUpright(tilted), 29.9f, 30.1f);
        tilted.rotation = Quaternion.Euler(0, 70, 0);
        Assert.InRange(RegHelper.ScoreByUpright(tilted), 0, 0.1f);

        List<Vector3> figure = Figure();
        // Search radius 1.2; every figure point is kept.
        RegSearchCluster fine = RegConverter.DataPointsToSearchCluster(Cloud(figure), 1.2f);
        Assert.Equal(figure.Count, fine.Total());
        // Its first 20 points, which under the identity lie exactly on model points and score 0.
        RegCluster coarse = Cluster(figure.Take(20));
        Matrix4x4 none = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
        Assert.Equal(0f, RegHelper.ScoreByHaussdorfSum(fine, coarse, none));
        // Moved half a unit off the grid, every vertex is half a unit from the model.
        Matrix4x4 half = Matrix4x4.TRS(new Vector3(0, 0, -0.5f), Quaternion.identity, Vector3.one);
        // Each of the 20 vertices adds 0.5 squared, giving 5 for the sum and 0.25 for the average,
        // so distances are squared.
        Assert.InRange(RegHelper.ScoreByHaussdorfSum(fine, coarse, half), 20 * 0.25f - 0.01f, 20 * 0.25f + 0.01f);
        Assert.InRange(RegHelper.ScoreByHaussdorfAvg(fine, coarse, half), 0.24f, 0.26f);
        // Farther than the search radius from every vertex, a vertex scores the radius.
        Matrix4x4 far = Matrix4x4.TRS(new Vector3(100, 0, 0), Quaternion.identity, Vector3.one);
        // Each vertex then counts as the radius squared, 1.2 * 1.2 = 1.44.
        Assert.InRange(RegHelper.ScoreByHaussdorfAvg(fine, coarse, far), 1.2f * 1.2f - 0.01f, 1.2f * 1.2f + 0.01f);

        // One vertex more than the model holds, which the average score rejects.
        RegCluster tooBig = Cluster(figure.Concat(new[] { Vector3.zero }));
        Assert.Throws<UnityException>(() => RegHelper.ScoreByHaussdorfAvg(fine, tooBig, none));
    }

    [Fact]
    public void ClustersJoinByRangeAndGapThenTrimAndSort()
    {
        var points = new List<Vector3>();
        // A chain along x with unit gaps: with range 3 the cluster stops growing once its centre is too far.
        for (int i = 0; i <= 8; i++) points.Add(new Vector3(i, 0, -100));
        // A point more than maxGap from the chain starts its own cluster.
        points.Add(new Vector3(0, 4, -100));
        // A far cluster lying wholly beyond the cutoff.
        for (int i = 0; i < 3; i++) points.Add(new Vector3(50 + i, 0, -300));

        RegClusterList.Clear();
        // The chain from x 0 to 5 forms the first cluster, x 6 to 8 the second, the lone point the
        // third and the far group the fourth.
        RegConverter.DataPointsToClusterList(HelperTests.Cloud(points), 3, 2);
        Assert.Equal(new[] { 6, 3, 1, 3 }, RegClusterList.list.Select(c => c.vertices.Count));
        // The min and max corners bound the first cluster from x 0 to 5.
        Assert.Equal(new Vector3(0, 0, -100), RegClusterList.list[0].min);
        Assert.Equal(new Vector3(5, 0, -100), RegClusterList.list[0].max);

        // Drops the single-point cluster, which is below 2 vertices, and the far cluster at z
        // -300, which is beyond -200.
        RegClusterList.Trim(2, -200);
        Assert.Equal(new[] { 6, 3 }, RegClusterList.list.Select(c => c.vertices.Count));
        // Reversed so that Sort has to restore the largest-first order.
        RegClusterList.list.Reverse();
        RegClusterList.Sort();
        Assert.Equal(new[] { 6, 3 }, RegClusterList.list.Select(c => c.vertices.Count));
        RegClusterList.Clear();
        Assert.Empty(RegClusterList.list);
    }

    [Fact]
    public void CollectionMapAddsADefaultOnlyForANewKey()
    {
        var map = new Helper.CollectionMap<string, List<int>>();
        // A second call with the same key returns false; a new key returns true again.
        Assert.True(map.TryAddDefault("a"));
        Assert.False(map.TryAddDefault("a"));
        Assert.True(map.TryAddDefault("b"));
    }
}
