/*
 * Holds the world that is played: a square of chunks beside each other, filled in flat layers.
 */
using System.Collections.Generic;
using UnityEngine;

public class World : MonoBehaviour {

	public static World currentworld;

	// World height of one brick
	public float brickHeight = 1;

	// Chunks along each side of the square
	public int chunksPerSide = 2;

	// Block id of each flat layer, from the bottom up; the bricks above them are air
	public byte[] layers;

	void Awake()
	{
		currentworld = this;
		Chunk.chunks = new List<Chunk>();
		Chunk.chunkWaiting = new List<Chunk>();
	}

	void Start()
	{
		for(int x = 0; x < chunksPerSide; x++)
		{
			for(int z = 0; z < chunksPerSide; z++)
			{
				GameObject chunk = new GameObject("Chunk " + x + " " + z);
				chunk.transform.position = new Vector3(x * Chunk.size, 0, z * Chunk.size);
				chunk.AddComponent<MeshFilter>();
				chunk.AddComponent<MeshRenderer>();
				chunk.AddComponent<MeshCollider>();
				chunk.AddComponent<Chunk>();
			}
		}
	}

	void Update()
	{
		if(Chunk.chunkWaiting.Count != 0)
		{
			Chunk.chunkWaiting[0].Build();
		}
	}
}
