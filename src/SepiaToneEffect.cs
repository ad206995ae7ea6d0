using UnityEngine;

#pragma warning disable 618

[ExecuteInEditMode]
[AddComponentMenu("Image Effects/Sepia Tone")]
public class SepiaToneEffect : ImageEffectBase 
{
	// Called by camera to apply image effect
	void OnRenderImage (RenderTexture source, RenderTexture destination) {
		// All toning happens in the material's shader; this only blits through it.
		Graphics.Blit (source, destination, material);
	}
}
