using UnityEngine;

public class smithy_forge : MonoBehaviour {

	public GameObject[]	img ;

	// 번호의 그림만 보이고 나머지는 숨긴다
	public void forge_img_change(int _num)
	{
		for ( int i = 0 ; i < img.Length ; i++ )
		{
			img[i].SetActive(i == _num) ;
		}
	}
}
