/*
 * MonoBehaviour holding a private boolean, with an empty Start method.
 */
using CodeStage.AntiCheat.Detectors;
using UnityEngine;

public class DummySP : MonoBehaviour
{
	private bool cheater;

	private void Start()
	{
	}
}
