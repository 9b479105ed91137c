/*
 * One consumable stack: an id and a count, converted from the plain arguments into obscured types.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class CONSUME_INV_C {
	public ObscuredString ID;
	public ObscuredInt COUNTv;

	public CONSUME_INV_C(string id,int count) {
		ID = id;
		COUNTv = count;
	}
}
