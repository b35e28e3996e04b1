using UnityEngine;

public class buttonTransformScript : MonoBehaviour 
{
	RectTransform r;

	// Use this for initialization
	void Start () 
	{
		r = GetComponent<RectTransform>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Slides left 300 units per second, stopping once x is -290 or below.
		if(r.localPosition.x > -290f)
		{
			r.localPosition = new Vector3(r.localPosition.x - 300f * Time.deltaTime, r.localPosition.y, r.localPosition.z);
		}

	}
}
