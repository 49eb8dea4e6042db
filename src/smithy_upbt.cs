using UnityEngine;

public class smithy_upbt : MonoBehaviour {

	public int	_number ;

	// smithy_system.butto_move 가 보내는 탭 번호
	public void change_up(int _num)
	{
		_number = _num ;
	}
}
