/*
 * Shows gamest's gold in this UILabel, refreshed every 0.2 seconds while enabled, and shows or
 * hides ex according to the buy_2x_gold pref.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class gold : MonoBehaviour {
	public GameObject	ex ;
	private UILabel	UILabel_text ;
	
	private void	Awake()
	{
		UILabel_text = GetComponent<UILabel>() ;//라벨
	}	
	private void	OnEnable()
	{
		// Stopping first keeps a single refresh loop running.
		StopCoroutine("refresh") ;
		StartCoroutine("refresh") ;	
		
		
		switch ( PlayerPrefs.GetInt("buy_2x_gold") )
		{
		case 0 :
			ex.SetActive(false) ;
			break ;
		case 1 :
			ex.SetActive(true) ;
			break ;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	IEnumerator	refresh()//그리기
	{
		while(true)
		{
			UILabel_text.text = string.Empty ;
			// Clamps the shared gold field itself to 0..999999999, not just the shown text.
			gamest.Instance.gold = Mathf.Min(999999999, gamest.Instance.gold) ;
			gamest.Instance.gold = Mathf.Max(0, gamest.Instance.gold) ;
			gamest.Instance.strb = new StringBuilder() ;
			gamest.Instance.strb.Append(gamest.Instance.gold) ;
			UILabel_text.text = gamest.Instance.strb.ToString();//화면에 출력
			yield return new WaitForSeconds(0.2f);
		}
	}
}
