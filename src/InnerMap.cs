/*
 * Supplies the minimap's inner radius as the smaller of the inner map rect's two local
 * half-extents.
 */
using UnityEngine;
using UnityEngine.UI;

[AddComponentMenu("MiniMap/Inner map")]
[RequireComponent(typeof(Image))]
public class InnerMap : MonoBehaviour
{
	private RectTransform _innerMapRect;

	public RectTransform InnerMapRect
	{
		get
		{
			if (!_innerMapRect)
			{
				_innerMapRect = GetComponent<RectTransform>();
			}
			return _innerMapRect;
		}
	}

	public float getMapRadius()
	{
		Vector3[] corners = new Vector3[4];
		InnerMapRect.GetLocalCorners(corners);
		// Corner 0 is bottom-left relative to the pivot, so with a centred pivot a 200 by 100 rect
		// returns 50.
		if (Mathf.Abs(corners[0].x) < Mathf.Abs(corners[0].y))
		{
			return Mathf.Abs(corners[0].x);
		}
		return Mathf.Abs(corners[0].y);
	}
}
