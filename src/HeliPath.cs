/*
 * Each physics step steers toward the current point via HelicopterController, advancing within 20
 * units and looping back to the first point.
 */
using UnityEngine;

public class HeliPath : MonoBehaviour
{
    private void Start()
    {
        currentindex = 0;
        helicontrol = GetComponent<HelicopterController>();
    }

    private void FixedUpdate()
    {
        MoveNextWaypoint();
    }

    private void MoveNextWaypoint()
    {
        // Uses the helicopter's own height so only the horizontal offset counts.
        Vector3 localPoint = transform.InverseTransformPoint(new Vector3(point[currentindex].position.x, transform.position.y, point[currentindex].position.z));
        // Share of the distance that lies sideways: a point 10 right and 10 ahead gives about
        // 0.71.
        steerinput = localPoint.x / localPoint.magnitude;
        helicontrol.OnKeyPressed(1f, 0.3f, steerinput);
        if (localPoint.magnitude < 20f)
        {
            currentindex++;
            if (currentindex >= point.Length)
            {
                currentindex = 0;
            }
        }
    }

    public Transform[] point;
    private HelicopterController helicontrol;
    private int currentindex;
    private float steerinput;
}
