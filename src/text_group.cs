/*
 * One entry of gamest.lanlist. Lookups match text_number and read the words, the font size and
 * text_sort, which selects the alignment.
 */
using UnityEngine;

public class text_group {

	public	int 	text_number ;
	public	int		text_size ;
	public	string	text_sort ;
	public  string  text_word ;
	
	public text_group(int _text_number, int _text_size, string _text_sort, string _text_word)
	{
		text_number = _text_number ;
		text_size = _text_size ;
		text_sort = _text_sort ;
		text_word = _text_word ;
	}
}
