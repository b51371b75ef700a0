/*
 * Copies the queue field into the renderer's shared material render queue once, at Start.
 */
using UnityEngine;

[RequireComponent(typeof(Renderer))]
[AddComponentMenu("Effects/SetRenderQueue")]
public class ZBRenderQueue : MonoBehaviour {
	public int queue = 1;

	protected void Start() {
		renderer.sharedMaterial.renderQueue = queue;
	}
}
