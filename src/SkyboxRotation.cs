using UnityEngine;

public class SkyboxRotation : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	 	// The angle equals seconds since start, so the sky turns one degree per second.
	 	RenderSettings.skybox.SetFloat("_Rotation",Time.time);
	
	}
}
