/// <summary>
/// Three integer option levels, which gamest saves and loads for each spell_list slot.
/// </summary>
public class spell_option_level
{
	public int	option1 ;
	public int	option2 ;
	public int	option3 ;
	
	public spell_option_level(int _option1, int _option2, int _option3)
	{
		option1 = _option1 ;
		option2 = _option2 ;
		option3 = _option3 ;
	}
}
