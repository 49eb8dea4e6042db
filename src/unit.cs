/*
 * Three integers per unit_list slot, which gamest saves and loads under keys built from the slot
 * index.
 */
using UnityEngine;


public class unit
{
	public	int	unit_grade ;
	public	int	skill_level ;
	public	int	reduce_time ;
	
	public unit(int _unit_grade, int _skill_level, int _reduce_time)
	{
		unit_grade = _unit_grade ;
		skill_level = _skill_level ;
		reduce_time = _reduce_time ;
	}
}
