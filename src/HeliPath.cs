using UnityEngine;

public class HeliPath : MonoBehaviour
{
    private void Start()
    {
        this.currentindex = 0;
        this.helicontrol = base.GetComponent<HelicopterController>();
    }

    private void FixedUpdate()
    {
        this.MoveNextWaypoint();
    }

    private void MoveNextWaypoint()
    {
        // Marker is lifted to the helicopter's height, so range and steering ignore altitude.
        Vector3 vector = base.transform.InverseTransformPoint(new Vector3(this.point[this.currentindex].position.x, base.transform.position.y, this.point[this.currentindex].position.z));
        // Sine of the bearing, -1 to 1; marker 10 right and 10 ahead gives 0.71.
        this.steerinput = vector.x / vector.magnitude;
        this.helicontrol.OnKeyPressed(1f, 0.3f, this.steerinput);
        if (vector.magnitude < 20f)
        {
            this.currentindex++;
            if (this.currentindex >= this.point.Length)
            {
                this.currentindex = 0;
            }
        }
    }

    public Transform[] point;
    private HelicopterController helicontrol;
    private int currentindex;
    private float steerinput;
}
