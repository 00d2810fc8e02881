/*
 * Holds one registration target: a mesh point set loaded from meshfile and turned into a search
 * cluster at construction, the YAML path handed on to registration, the box a detected cluster
 * must fit inside, and the expected Y angle that errors are measured against.
 */
using static PM;
using UnityEngine;

public class ExperimentBlock
{
    public Vector3 min;
    public Vector3 max;
    public string yamlfile;
    public float targetAngle;
    public float searchRadius;
    private string meshfile;
    private DataPoints points;
    private RegSearchCluster searchCluster;

    public ExperimentBlock(string yamlfile, string meshfile, float searchRadius, Vector3 min, Vector3 max,
        float targetAngle)
    {
        this.yamlfile = yamlfile;
        this.searchRadius = searchRadius;
        this.meshfile = meshfile;
        this.points = DataPoints.load(meshfile);
        this.searchCluster = RegConverter.DataPointsToSearchCluster(points, searchRadius);
        this.searchCluster.DebugLogStats();
        this.min = min;
        this.max = max;
        this.targetAngle = targetAngle;
    }

    public DataPoints Points()
    {
        return points;
    }

    public RegSearchCluster SearchCluster()
    {
        return searchCluster;
    }
}
