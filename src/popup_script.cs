/*
 * Hides its object at the first Start and sets first's scale to zero on every enable.
 */
using UnityEngine;

public class popup_script : MonoBehaviour {

	public	GameObject	first ;
	
	// Use this for initialization
	void	Start () {
		gameObject.SetActive(false);
	}

	void OnEnable()
	{ 
		first.transform.localScale = new Vector3 (0,0,0) ;
	}
}
