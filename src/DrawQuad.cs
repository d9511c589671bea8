using UnityEngine;

[RequireComponent(typeof(MeshFilter), typeof(MeshRenderer))]
public class DrawQuad : MonoBehaviour {
	// Use this for initialization
	void Start () {
		// Eight vertices are set but only the first four are used by the triangles and given UVs,
		// giving one unit quad facing -z.
		Mesh mesh = new Mesh();
		
		Vector3[] vertices = new Vector3[8];
		vertices[0] = new Vector3(0,0,0);
		vertices[1] = new Vector3(1,0,0);
		vertices[2] = new Vector3(0,-1,0);
		vertices[3] = new Vector3(1,-1,0);
		vertices[4] = new Vector3(0,0,1);
		vertices[5] = new Vector3(1,0,1);
		vertices[6] = new Vector3(0,-1,1);
		vertices[7] = new Vector3(1,-1,1);
		
		mesh.vertices = vertices;
		
		// Two triangles 0-1-2 and 3-2-1 share the edge 1-2.
		int [] tri = new int[6];
		tri[0] = 0;
		tri[1] = 1;
		tri[2] = 2;
		
		tri[3] = 3;
		tri[4] = 2;
		tri[5] = 1;
		
		mesh.triangles = tri;
		
		Vector2 [] uv = new Vector2[8];
		uv[0] = new Vector2(0f,1f);
		uv[1] = new Vector2(1f,1f);
		uv[2] = new Vector2(0f,0f);
		uv[3] = new Vector2(1f,0f);
		
		mesh.uv = uv;
		
		Vector3 [] normals = new Vector3[]{
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward,
			-Vector3.forward,
		};
		mesh.normals=normals;
		MeshFilter filter = GetComponent<MeshFilter>();
		filter.mesh = mesh;
	}
}
