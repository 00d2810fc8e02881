using UnityEngine;


/**
 * A registration result: the position and rotation that carry a reading onto its reference, and when it was found.
 */
public class RegTransform
{
    public Vector3 position;
    public Quaternion rotation;
    public float time;
}
