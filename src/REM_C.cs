/*
 * Pairs a string IN with an integer IREM, set together by the constructor.
 */
using UnityEngine;

//ランキングコンポーネント
public class REM_C : MonoBehaviour
{
	public string IN;
	public int IREM;
	
	public REM_C()
	{
		
	}
	public REM_C(string inc, int iremc)
	{
		IN = inc;
		IREM = iremc;
	}
}
