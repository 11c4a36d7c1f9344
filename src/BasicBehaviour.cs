using UnityEngine;

/// <summary>
/// Patrols points in order, going back to the first after the last.
/// </summary>
public class BasicBehaviour : MonoBehaviour
{
    public Transform[] points;
    public float speed = 5f;
    public int currentIndex;

    public virtual void MoveToWardsPoint()
    {
        Vector3 toPoint = points[currentIndex].position - transform.position;
        float step = speed * Time.deltaTime;
        if (toPoint.magnitude <= step)
        {
            transform.position = points[currentIndex].position;
            currentIndex = (currentIndex + 1) % points.Length;
        }
        else
        {
            transform.position += toPoint * (step / toPoint.magnitude);
        }
    }
}
