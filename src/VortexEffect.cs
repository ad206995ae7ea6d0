/*
 * Applies a vortex distortion to each rendered camera frame, also in edit mode, through
 * ImageEffects.RenderDistortion, using the inherited material and a default radius of 0.4.
 */
using UnityEngine;

#pragma warning disable 618
[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Vortex")]
public class VortexEffect : ImageEffectBase 
{
	public Vector2 radius = new Vector2(0.4f, 0.4f);
	public float angle = 50;
	public Vector2 center = new Vector2(0.5f, 0.5f);

	// Called by the camera to apply the image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		ImageEffects.RenderDistortion (material, source, destination, angle, center, radius);
	}
}
