using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PartGenerator : MonoBehaviour
{
  public Transform PlayerTransform;
  public Transform MarkerTransform;
  public Part[]    SpawnParts;
  public float     TileSize;
  float            sumWeights;
  public bool      PauseSpawning;
  public bool      RandomizeRotation = true;
  GameObject[,]    chunk             = new GameObject[3, 3];
  int[,]           chunkParts        = new int[3, 3];

  Vector3 targetPos;
  int     chunkX;
  int     chunkZ;
  float   timer;

  public struct Cpart
  {
    public GameObject CellObject;
    int               cpartX;
    int               cpartZ;

    public Cpart(GameObject c,
                 int cx,
                 int cz)
    {
      CellObject = c;
      cpartX     = cx;
      cpartZ     = cz;
    }
  }

  // Structure of part, used for setting it in editor
  [System.Serializable]
  public struct Part
  {
    public GameObject Prefab;
    public float      Weight;
    public float      Size;
    [System.NonSerialized]
    public int        SpawnIndex;
  }

  void Start()
  {
    if (!PlayerTransform)
    {
      // Target is player car
      PlayerTransform = GameManager.GetPlayer().transform;
    }

    // Loop through parts and set their indexes
    for (var p = 0; p < SpawnParts.Length; p++)
    {
      SpawnParts[p].SpawnIndex = p; // Set the index of this part
      sumWeights += SpawnParts[p].Weight;
    }

    // Setup first road chunks
    RebuildGrid();

    // Start timed update
    StartCoroutine(TimedUpdate());
  }

  void Update()
  {
  }

  // Continuously updates roads and stuff near player
  IEnumerator TimedUpdate()
  {
    // Sleep for a while
    yield return new WaitForSeconds(0.25f);

    // Converts world position to tile coordinates, rounding to the nearest tile centre; e.g. x =
    // 37 with TileSize 20 gives 1.85, so tile 2.
    float absX = PlayerTransform.position.x / TileSize;
    float absZ = PlayerTransform.position.z / TileSize;
    int curX   = Mathf.RoundToInt(absX);
    int curZ   = Mathf.RoundToInt(absZ);
    targetPos  = PlayerTransform.position;

    // If we haven't moved enough, don't update!
    if ((curX == chunkX) && (curZ == chunkZ))
    {
    }
    else
    {
      // Hides the tunnel child of the tile being left, keyed on the exact child name "Tunnel"; the
      // new centre tile re-enables its own below.
      var bC = GetCell(0, 0);

      if (bC.transform.childCount > 0)
        if (bC.transform.GetChild(0).name.Equals("Tunnel"))
        {
          bC.transform.GetChild(0).gameObject.SetActive(false);
        }
      // Player moved to another tile, update tiles here

      // Take snapshot of old chunks
      var previousChunks = chunk.Clone() as GameObject[, ];

      // Difference between last and current pos
      int diffX = curX - chunkX;
      int diffZ = curZ - chunkZ;

      // 2.25  1.25  0.25  -0.75    -1
      // -2.25 -1.25 -0.25  0.75     1
      // diff  0     0     -1        -1

      // Abs of difference
      int diffAbsX = Mathf.Abs(diffX);
      int diffAbsZ = Mathf.Abs(diffZ);

      if (MarkerTransform)
        MarkerTransform.position = new Vector3(curX * TileSize, 0, curZ * TileSize);

      // Move current chunks to right indexes in array
      for (int x = -1; x < 2; x++)
      {
        for (int z = -1; z < 2; z++)
        {
          // chunkOn current pos (curX, curZ)
          var c = GetCell(x, z);
          // A tile at offset (x, z) moves to offset (x - diff); anything read from outside the old
          // 3x3 comes back null and is refilled below.
          var o = GetCellFrom(x + diffX, z + diffZ, previousChunks);
          SetCell(x, z, o);
        }
      }

      // Destroy chunks that are beyond the horizon

      for (int x = -1; x < 2; x++)
      {
        for (int z = -1; z < 2; z++)
        {
          var c = GetCell(x, z);

          if (c == null)
          {
            // Mirrored lookup: after a shift, the empty slot at (x, z) matches the old tile on the
            // opposite side, which has fallen off the grid.
            var oc = GetCellFrom(-x, -z, previousChunks);
            if (oc)
            {
              // The first part's prefab is the scene's origin tile placed directly, so it is only
              // hidden, never destroyed.
              if (oc == SpawnParts[0].Prefab)
              {
                oc.SetActive(false);
              }
              else
              {
                Destroy(oc);
              }
            }
          }
        }
      }

      // Fire new chunks
      for (int x = -1; x < 2; x++)
      {
        for (int z = -1; z < 2; z++)
        {
          if (GetCell(x, z) == null)
          {
            // World tile (0, 0) always reuses the first part's prefab object itself rather than a
            // random copy.
            if ((curX + x == 0) && (curZ + z == 0))
            {
              SpawnParts[0].Prefab.SetActive(true);
              SetCell(x, z, SpawnParts[0].Prefab);
              continue;
            }

            var newChunk = Instantiate(PickWeightedPart(x + curX, z + curZ).Prefab);
            if (RandomizeRotation)
              newChunk.transform.rotation = Quaternion.Euler(0, 90 * Random.Range(0, 3), 0);
            newChunk.transform.position = new Vector3((curX * TileSize) + (TileSize * x),
                                                      0,
                                                      (curZ * TileSize) + (z * TileSize));
            SetCell(x, z, newChunk);
          }
        }
      }

      // Save current chunk position
      chunkX = curX;
      chunkZ = curZ;

      var cc = GetCell(0, 0);

      if (cc.transform.childCount > 0 && cc.transform.GetChild(0).name.Equals("Tunnel"))
      {
        cc.transform.GetChild(0).gameObject.SetActive(true);
      }
    }

    // Restarts itself instead of looping, so each pass starts a fresh coroutine after another 0.25
    // s wait.
    StartCoroutine(TimedUpdate());
  }

  // Builds the chunks around the player
  public void RebuildGrid()
  {
    // Truncates toward zero, unlike the rounding in TimedUpdate, so the first timed pass may shift
    // the grid even without movement.
    int curX = (int)(PlayerTransform.position.x / TileSize);
    int curZ = (int)(PlayerTransform.position.z / TileSize);

    if (MarkerTransform)
      MarkerTransform.position = new Vector3(curX * TileSize, 0, curZ * TileSize);

    for (int x = -1; x < 2; x++)
    {
      for (int z = -1; z < 2; z++)
      {
        if ((curX + x == 0) && (curZ + z == 0))
        {
          SpawnParts[0].Prefab.SetActive(true);
          SetCell(x, z, SpawnParts[0].Prefab);
        }
        else
        {
          var part     = PickWeightedPart(x + curX, z + curZ);
          var newChunk = Instantiate(part.Prefab);
          if (RandomizeRotation)
            newChunk.transform.rotation = Quaternion.Euler(0, 90 * Random.Range(0, 3), 0);
          newChunk.transform.position = new Vector3((curX * TileSize) + (TileSize * x),
                                                    0,
                                                    (curZ * TileSize) + (z * TileSize));
          SetCell(x, z, newChunk);
        }
      }
    }

    // Save current chunk position
    chunkX = curX;
    chunkZ = curZ;
  }

  public int GetNearestGridX()
  {
    // Player pos transformed to chunk space (2.47e incorrect)
    var chunkPosX = PlayerTransform.position.x / TileSize;
    // Convert to int
    var chunkX = Mathf.FloorToInt(chunkPosX);
    // Get 2 decimals
    var decX = chunkPosX - chunkX;
    // If right side
    if (decX > .7f)
    {
      return chunkX + 1;
    }

    // Center
    if (decX > .3f)
    {
      return chunkX;
    }

    // Left side
    return chunkX - 1;
  }

  public int GetNearestGridZ()
  {
    // Player pos transformed to chunk space (2.47e incorrect)
    var chunkPosZ = PlayerTransform.position.z / TileSize;
    // Convert to int
    var chunkZ = Mathf.FloorToInt(chunkPosZ);
    // Get 2 decimals
    var decZ = chunkPosZ - chunkZ;
    // If right side
    if (decZ > .7f)
    {
      return chunkZ + 1;
    }

    // Center
    if (decZ > .3f)
    {
      return chunkZ;
    }

    // Left side
    return chunkZ - 1;
  }

  public GameObject GetCell(int x,
                            int z)
  {
    // Offsets outside -1..1 return null, which TimedUpdate relies on to spot cells that must be
    // refilled.
    if ((x < -1) || (z < -1) || (x > 1) || (z > 1))
      return null;
    return chunk[x + 1, z + 1];
  }

  public GameObject GetCellFrom(int x,
                                int z,
                                GameObject[,] cells)
  {
    if ((x < -1) || (z < -1) || (x > 1) || (z > 1))
      return null;

    return cells[x + 1, z + 1];
  }

  /// <summary>
  /// No range check; x and z must be in -1..1.
  /// </summary>
  public void SetCell(int   x,
                      int   z,
                      GameObject to)
  {
    chunk[x + 1, z + 1] = to;
  }

  // Returns piece for specific grid position
  // Called for first creation too
  public Part PickWeightedPart(float x,
                               float y)
  {
    // Walks from the last part down, subtracting weights until v falls in a part's band; e.g.
    // weights 1, 3 (sum 4) and v = 2.5 give part 1.
    var v    = Random.Range(0, sumWeights);
    float sw = sumWeights;

    for (int p = SpawnParts.Length - 1; p > -1; p--)
    {
      var part = SpawnParts[p];
      sw -= part.Weight;
      if (v >= sw)
      {
        return part;
      }
    }

    // Reached only if v falls below every band, which is possible when weights are zero or
    // negative.
    return SpawnParts[0];
  }
}
