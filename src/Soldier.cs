using UnityEngine;


public class Soldier : BasicBehaviour
{
  
    // Use this for initialization
    void Start()
    {
       

    }

    // Update is called once per frame
    void Update()
    {

        base.MoveToWardsPoint();


        // Snaps to face the current waypoint every frame, unlike Tank's gradual turn.
        transform.LookAt(points[currentIndex].position);





    }





}
