/*
 * Destroys its own GameObject once about 60 seconds of frame time have passed.
 */
using UnityEngine;

public class RevWindowDeath : MonoBehaviour {

  private float times = 60f;

  private void Update () {
    times -= Time.deltaTime;
    if( times < 0f){
      Destroy( this.gameObject );
    }
  }
}
