/*
 * Component whose Start and Update callbacks are empty, adding no behaviour.
 */
using UnityEngine;

public class CoinSound : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
