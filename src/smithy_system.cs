/*
 * butto_move sends _number to temp_upbt and forge through SendMessage, then plays this object's
 * Animation. Whenever the animation is idle, Update resets the scale to (1,1,0).
 */
using UnityEngine;

public class smithy_system : MonoBehaviour {

	Animation	self ;
	public int	_number ;
	public GameObject	temp_upbt ;
	public GameObject	forge ;
	

	void Start () {
		self = GetComponent<Animation>();
	}
	
	// Update is called once per frame
	void Update () {
		if (GetComponent<Animation>().isPlaying == false)
		{
			transform.localScale = new Vector3(1,1,0) ;
		}
	}
	
	public void butto_move()
	{

		temp_upbt.SendMessage("change_up", _number) ;
		forge.SendMessage("forge_img_change", _number) ;
		self.Play() ;
	

	}
	
}
