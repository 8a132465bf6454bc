// Makes flat, textured meshes point at camera.
using UnityEngine;

[RequireComponent(typeof(ParticleSystemRenderer))]
public class WFX_ParticleMeshBillboard : MonoBehaviour {
	private Mesh mesh;
	private Vector3[] vertices;
	private Vector3[] rvertices;
	
	void Awake () {
		// Clones the renderer's mesh so that rewriting its vertices affects only this instance and
		// leaves the shared asset alone.
		mesh = Instantiate(GetComponent<ParticleSystemRenderer>().mesh);
		GetComponent<ParticleSystemRenderer>().mesh = mesh;
		// The unrotated vertex positions are cached once here; every frame rebuilds rvertices from
		// them, so rotations do not pile up.
		vertices = new Vector3[mesh.vertices.Length];
		for (int i = 0; i < vertices.Length; i++) {
			vertices[i] = mesh.vertices[i];
		}
		rvertices = new Vector3[vertices.Length];
	}
	
	void OnWillRenderObject () {
		if (mesh==null || Camera.current==null) return;
		
		var rot = Quaternion.LookRotation(Camera.current.transform.forward, Camera.current.transform.up);
		// Undoing the object's own rotation after facing each vertex to the camera keeps the
		// transform from turning the mesh away again.
		var irot = Quaternion.Inverse(transform.rotation);
		for (int i = 0; i < rvertices.Length; i++) {
			rvertices[i] = rot*vertices[i];
			rvertices[i] = irot*rvertices[i];
		}
		mesh.vertices = rvertices;
	}
}
