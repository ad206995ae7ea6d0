/*
 * Scrolls the renderer's main texture sideways over time; at -0.5 the offset drops 0.5 UV units
 * per second.
 */
using UnityEngine;

public class FlageScript : MonoBehaviour
{
	public Renderer rend1;

	public float scrollSpeed = -0.5f;

	private void Start()
	{
		rend1 = GetComponent<Renderer>();
	}

	private void Update()
	{
		float offset = Time.time * scrollSpeed;
		rend1.material.SetTextureOffset("_MainTex", new Vector3(offset, 0f));
	}
}
