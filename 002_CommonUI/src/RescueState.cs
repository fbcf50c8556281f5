/// <summary>
/// Values are implicit from NONE at zero, so reordering renumbers the rest.
/// </summary>
public enum RescueState
{
    /**
	 * 空 
	 */	
	NONE,
	/**
	 *等待
	 */	
	WAIT,
	
	/**
	 *战斗 
	 */	
	FIGHT,
	
	/** 
	 *死 
	 */	
	DIE,
}
