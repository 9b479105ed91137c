/*
 * Moves its object down 1.1 local units each frame and destroys it once the 0.65-second default
 * lifetime runs out.
 */
using UnityEngine;

public class MoveTextScript2 : MonoBehaviour {
	
	//移動対象オブジェクトのTransformコンポーネントを格納する変数
	private Transform me;
	public float times=0.65f;

	void Start () {
		//自分に付けた移動対象のオブジェクトのTransformを取りに行く
		me = this.gameObject.transform;
	}
	
	void Update () {
		times -= Time.deltaTime;
		if(times < 0f){
			Destroy(gameObject);
		}else{
			me.localPosition = new Vector2(me.localPosition.x,me.localPosition.y - 1.1f);
		}
	}
}
