using UnityEngine;

public class SkeletonPositionFix : MonoBehaviour {
	
	
	// Use this for initialization
	void Start () {
        print("Pos" + transform.position);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Runs after animation each frame, so this fixed world position overrides any animated
	/// movement.
	/// </summary>
	void LateUpdate() 
	{
		
		transform.position = new Vector3(0.2f,-0.25f, 0);

		
	}
}
