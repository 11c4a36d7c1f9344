using UnityEngine;

public class Tank : BasicBehaviour
{
    // Use this for initialization
    void Start()
    {
       

    }

    // Update is called once per frame
    void Update()
    {
        MoveToWardsPoint();
    }

    public override void MoveToWardsPoint()
    {

        base.MoveToWardsPoint();


        // Each frame covers Time.deltaTime*2 of the remaining angle, about 3.3% at 60 fps.
        Quaternion target = Quaternion.LookRotation(points[currentIndex].position - transform.position);

        // Smoothly rotate towards the target point.
        transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * 2f);

    }

}
