/*
 * A cube of bricks, 0 for air and n for the block Items[n-1]. The world builds the waiting chunks
 * one a frame; the mesh holds every brick face that lies next to air.
 */
using System.Collections.Generic;
using UnityEngine;

public class Chunk : MonoBehaviour {

	public static List<Chunk> chunks = new List<Chunk>();
	public static List<Chunk> chunkWaiting = new List<Chunk>();

	// Bricks along each edge
	public const int size = 8;

	byte[,,] map = new byte[size, size, size];

	static Vector3[] sides = {
		new Vector3(1, 0, 0), new Vector3(-1, 0, 0),
		new Vector3(0, 1, 0), new Vector3(0, -1, 0),
		new Vector3(0, 0, 1), new Vector3(0, 0, -1)
	};

	void Awake()
	{
		chunks.Add(this);
		chunkWaiting.Add(this);
	}

	// Fills the layers that the world names and meshes them; the chunk stops waiting
	public void Build()
	{
		byte[] layers = World.currentworld.layers;
		for(int x = 0; x < size; x++)
			for(int y = 0; y < size && y < layers.Length; y++)
				for(int z = 0; z < size; z++)
					map[x, y, z] = layers[y];

		BuildMesh();
		chunkWaiting.Remove(this);
	}

	// Position in bricks (y divided by brickHeight); 0 outside the chunk
	public byte GetByte(Vector3 pos)
	{
		int x, y, z;
		if(!ToBrick(pos, out x, out y, out z))
		{
			return 0;
		}
		return map[x, y, z];
	}

	public bool SetBrick(byte brick, Vector3 pos)
	{
		int x, y, z;
		if(!ToBrick(pos, out x, out y, out z))
		{
			return false;
		}
		map[x, y, z] = brick;
		BuildMesh();
		return true;
	}

	bool ToBrick(Vector3 pos, out int x, out int y, out int z)
	{
		x = Mathf.FloorToInt(pos.x - transform.position.x);
		y = Mathf.FloorToInt(pos.y - transform.position.y);
		z = Mathf.FloorToInt(pos.z - transform.position.z);
		return x >= 0 && y >= 0 && z >= 0 && x < size && y < size && z < size;
	}

	void BuildMesh()
	{
		List<Vector3> vertices = new List<Vector3>();
		List<int> triangles = new List<int>();

		for(int x = 0; x < size; x++)
			for(int y = 0; y < size; y++)
				for(int z = 0; z < size; z++)
				{
					if(map[x, y, z] == 0)
						continue;

					Vector3 brick = new Vector3(x, y, z);
					foreach(Vector3 n in sides)
					{
						if(GetByte(transform.position + brick + n) != 0)
							continue;

						// u and v span the face so that their cross product points out along n
						Vector3 centre = brick + new Vector3(0.5f, 0.5f, 0.5f) + n / 2;
						Vector3 u = new Vector3(n.z, n.x, n.y) / 2;
						Vector3 v = new Vector3(n.y * n.y, n.z * n.z, n.x * n.x) / 2;
						int first = vertices.Count;
						foreach(Vector3 corner in new Vector3[] { centre - u - v, centre + u - v, centre + u + v, centre - u + v })
							vertices.Add(new Vector3(corner.x, corner.y * World.currentworld.brickHeight, corner.z));
						triangles.AddRange(new int[] { first, first + 1, first + 2, first, first + 2, first + 3 });
					}
				}

		Mesh mesh = new Mesh();
		mesh.vertices = vertices.ToArray();
		mesh.triangles = triangles.ToArray();
		GetComponent<MeshFilter>().mesh = mesh;
		GetComponent<MeshCollider>().sharedMesh = mesh;
	}
}
