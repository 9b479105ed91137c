/*
 * Loads the Continue scene as soon as this object starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadingOBJ : MonoBehaviour {

	void Start()
	{
		SceneManager.LoadScene("Continue");
	}

}
