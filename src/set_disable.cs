using UnityEngine;

public class set_disable : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Starts hidden; self_off hides the object again after it has been shown.
		gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {

	
	}
	
	void	OnEnable()
	{
	}
	
	public void self_off()
	{
		gameObject.SetActive(false);
	}
}
