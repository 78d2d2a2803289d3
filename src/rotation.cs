using UnityEngine;

/// <summary>
/// Spins the object about rot, scaled by speed, in degrees per second.
/// </summary>
public class rotation : MonoBehaviour {
	public Vector3 rot;
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate(rot * speed * Time.deltaTime);
	}
}
