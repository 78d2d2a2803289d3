/*
 * Animates a floating score popup. Each frame it drifts up, grows, and loses 0.4 alpha per second,
 * so it is destroyed about 2.5 seconds after starting fully opaque.
 */
using UnityEngine;

public class scoreUp : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	
		transform.Translate(Vector2.up *Time.deltaTime*0.5f);

		transform.localScale += new Vector3 (0.5f, 0.5f, transform.localScale.z) * Time.deltaTime*0.4f;

		GetComponent<Renderer>().material.color = new Color (GetComponent<Renderer>().material.color.r, GetComponent<Renderer>().material.color.g, GetComponent<Renderer>().material.color.b, GetComponent<Renderer>().material.color.a - Time.deltaTime*0.4f);

		if(GetComponent<Renderer>().material.color.a <=0){
			Destroy(gameObject);
		}
	}

}
