using UnityEngine;
using System;
using System.Collections;
using App.Strings;

[AddComponentMenu("AFS/Mesh/AFS Combine Children")]
public class CombineChildrenAFS : MonoBehaviour {
	
	/// <summary>
	/// At runtime the children are combined as soon as the component starts.
	/// </summary>
	void Start () {
		CombineNow();
	}
	
	
	[ContextMenu("Realign Objects")]
	public void RealignObjects () {
		
		//Get all of the child gameobjects, and cache references to them.
		
		Component[] filters = GetComponentsInChildren(typeof(MeshFilter));
		
		// Each child is aligned separately. This only moves and rotates transforms and leaves
		// meshes unchanged.
		for (int i = 0;i < filters.Length;i++) 
		{
			//Find their renderer, and pin-point their world positions
			
			Renderer child = filters[i].GetComponent<Renderer>();
			Vector3 offyar = child.transform.position;
			RaycastHit hit;
			//If they are nearby distance of terrain, length goes here
			
			
			if (!Physics.Raycast(offyar + (Vector3.up * RaycastDistance * 0.5f), Vector3.down, out hit, RaycastDistance) || AlwaysRaycastFallback)
			{
              
				//Otherwise, cast again over the maximum raycast distance.
				if(Physics.Raycast(offyar + (Vector3.up * MaxRaycastDistance * 0.5f), Vector3.down, out hit, MaxRaycastDistance))
				{
					//Move the object onto the hit point.
				child.transform.position = hit.point;
					//Remember the current rotation of the object.
				Quaternion savefacingdir = child.transform.rotation;
				child.transform.rotation = Quaternion.FromToRotation(Vector3.up, hit.normal);
				//keep the old y component, take the rest from the rotation onto the hit normal
				savefacingdir = new Quaternion(child.transform.rotation.x, savefacingdir.y, child.transform.rotation.z, child.transform.rotation.w);
				child.transform.rotation = savefacingdir;
				
				}
			}
			
		}
	}
	
	
	
	
	//checking whether the debug normals component is present.
	
	public bool HasDebugComponent(){
		GameObject gz = this.gameObject;
		Component valuesss = gz.GetComponent<DebugNormalsInEditmode>();
		//No debug normals? returns false.
		if(valuesss == null)
		{
			return false;
		}
			return true;
	}
	//Turning debug normals on.
	public void EnableDebugNormals(){
		GameObject gzz = this.gameObject;
		// The component is added only when missing, then enabled either way.
		if(!HasDebugComponent())
		{
			gzz.AddComponent<DebugNormalsInEditmode>();
		}
		
		gzz.GetComponent<DebugNormalsInEditmode>().enabled = true;
	}
	
	//Turning debug normals off.
	public void DisableDebugNormals(){
		GameObject gzz = this.gameObject;
		if(HasDebugComponent())
		{
		gzz.GetComponent<DebugNormalsInEditmode>().enabled = false;
		}
	}
	
	public bool ProcessRecursively;
	public Terrain AlignTerrain;
	public bool HasTransparentMaterial;
	public bool UsesColorProperty;
	public bool DebugDraw;
	public bool UseLightProbes;
	public bool AlwaysRaycastFallback;
	public bool KeepMeshAssetInEditor;
	private bool keepMeshAssetAtRuntime = false;
	//Set once the children have been combined in edit mode.
	public bool CombineDone;
	public bool UsesFallbackProperty;
	public bool UsesCutoutFlag;
	
	[Range(0f, 4f)]
	public float RaycastDistance = 0.25f;
	public Color PrimaryTint = new Color(1f, 1f, 1f, 1f);
	public Color SecondaryTint = new Color(1f, 1f, 1f, 1f);
	
	
	// Vertex coloring Variables.
	
	[Range(0f ,1f)]
	public float BlendFactor = 0.1f;
	
	[Range(0f,1f)]
	public float BlendStart = 0.25f;
	
	[Range(0f,1f)]
	public float NormalBlend = 0.3f;
	
	[Range(0f,1f)]
	public float HeightBlend = 0.3f;
	
	[Range(0f,1f)]
	public float WeightThreshold = 0.3f;
	
	[Range(0f,1f)]
	public float SeamThreshold = 0.1f;
	
	public bool MergeSubMeshes = true;
	public bool DestroyOriginals = true;
	public bool CastShadows = true;
	
	//Maximum raycast distance
	public float MaxRaycastDistance = 4;
	
	//Function for running the actual combine method.
	
	[ContextMenu("Combine Now")]
	public void CombineNow () {
		
		
		//Already combined, nothing left to do
		if(CombineDone)
		{
			// CombineDone is only set in edit mode, so in play mode Start combines again unless
			// the flag was saved as true.
			return;
		}
		
		//Get all of the child gameobjects, and cache references to them.
		
		Component[] filters = GetComponentsInChildren(typeof(MeshFilter));
		
		//Get the world-to-local matrix of the gameobject this is attached to.
		
		Matrix4x4 localToWorld = transform.worldToLocalMatrix;
		
		//Meshes grouped by material.
		
		Hashtable materialToMesh = new Hashtable();
		
			//Iterate over all of the child gameobjects found.
		
		for (int i = 0;i < filters.Length;i++) 
		{
			//Setup a meshfilter, renderer and combine instance variables.
			
			MeshFilter filter = (MeshFilter)filters[i];
			Renderer curRenderer = filters[i].GetComponent<Renderer>();
			MeshCombineUtilityAFS.MeshInstance combine = new MeshCombineUtilityAFS.MeshInstance ();
			Vector3 localtrace = filter.transform.position;
				
			RaycastHit termap;
			//If they are nearby distance of terrain, length goes here
			if (Physics.Raycast(localtrace + (Vector3.up * RaycastDistance * 0.5f), Vector3.down, out termap, RaycastDistance) )
			{
				if(DebugDraw)
				{
					// Debug lines last 5 seconds and ignore depth. Green is the ray span, red the
					// hit normal, blue the terrain normal and yellow the fallback up vector.
					Debug.DrawLine(localtrace + (Vector3.up * RaycastDistance * 0.5f),  localtrace - (RaycastDistance * Vector3.up * 0.5f), Color.green, 5f, false);
				}
					
					if(DebugDraw)
				{
					Debug.DrawLine(localtrace,  localtrace + termap.normal, Color.red, 5f, false);
				}
				
				if(AlignTerrain)
				{
					//Position of the hit relative to the terrain, scaled by the terrain size.
					Vector3 wfh = termap.point - AlignTerrain.transform.position;
					Vector3 shf = AlignTerrain.terrainData.size;
					// All three components are divided by the terrain's x size. With a 1000-unit
					// terrain and a hit 250 units in on x, height.x is 0.25, the normalized
					// coordinate that GetInterpolatedNormal expects.
					Vector3 height = wfh/shf.x;
					
					//Only when the hit object is the terrain
					if(termap.transform.gameObject.name == AlignTerrain.name)
					{	
						if(DebugDraw)
				{
						Debug.DrawLine(localtrace, localtrace + AlignTerrain.terrainData.GetInterpolatedNormal(height.x, height.z), Color.blue, 5f, false);
				}
						//We will be using the terrain's normals.
					termap.normal = AlignTerrain.terrainData.GetInterpolatedNormal(height.x, height.z);
					
					}
					
				}
			}
				//otherwise, nothing was hit
				else
				{
					//Failover: default to up if nothing is presented.
					termap.normal = new Vector3(0f, 1f, 0f);
					
					if(DebugDraw)
				{
				Debug.DrawLine(localtrace,  localtrace + 1f * termap.normal, Color.yellow, 5f, false);
				}
				}
			
			//Assigning the mesh to mesh variable
			combine.Mesh = filter.sharedMesh;
			// Center carries the ground normal and Weight carries the x scale, not geometry.
			// CombineMeshes receives them per instance along with NoisePosition, the world
			// position.
			combine.Center = termap.normal;
			Vector3 scals  = filter.transform.localScale;
			combine.Weight = scals.x;
			combine.NoisePosition = filter.transform.position;
			
			//Checking whether sharedmesh and renderer are present, skipping current iteration if not.
			if (curRenderer != null && curRenderer.enabled && combine.Mesh != null) {
				
				//direct transform matrix with world position mapped and assigned
				
				combine.TransformMatrix = localToWorld * filter.transform.localToWorldMatrix;
				
				//Get all materials of this object.
				Material[] materials = curRenderer.sharedMaterials;
				//for each of these materials, add the mesh to its list
				for (int m = 0;m < materials.Length;m++) 
				{
					//Submesh index is the material index, clamped to the submesh count minus one
					combine.SubMeshIndex = System.Math.Min(m, combine.Mesh.subMeshCount - 1);
					
					
					//Look up the list for this material
					
					ArrayList objects = (ArrayList)materialToMesh[materials[m]];
					
					//if a list is present, add to it, otherwise create a new one
					if (objects != null) 
					{
						objects.Add (combine);
					}
					else 
					{
							objects = new ArrayList ();
						
							objects.Add (combine);
						
							materialToMesh.Add(materials[m], objects);
						
					}
					
				}
				
				// At runtime, when DestroyOriginals is off, the originals stay active alongside
				// the combined mesh.
				if(Application.isPlaying)
				{
					if(DestroyOriginals)
					{
						// Destroy is deferred to the end of the frame. Nothing later in this pass
						// reads the original again, since its data is already in the combine
						// instance.
						Destroy(curRenderer.gameObject);
		
					}
					
	
				}
				else
				{
					//Destroy therefore is then immediate
					if(DestroyOriginals)
					{
						DestroyImmediate(curRenderer.gameObject);
						CombineDone = true;
					}
					//otherwise, deactivate the source object
					else
					{
						// Hiding the sources in edit mode keeps them from drawing on top of the
						// combined mesh while they stay recoverable.
						curRenderer.gameObject.SetActive(false);
						CombineDone = true;
					}
					
				}
			}
		}

		//Build one combined mesh per material.
		
		foreach (DictionaryEntry de in materialToMesh) 
		{
			ArrayList dd = (ArrayList)de.Value;
			// The ArrayList is converted to a typed array for CombineMeshes.
			MeshCombineUtilityAFS.MeshInstance[] ddd = (MeshCombineUtilityAFS.MeshInstance[])dd.ToArray(typeof(MeshCombineUtilityAFS.MeshInstance));
			
			//if only one material is used, place the combined mesh on this object
			
			if(materialToMesh.Count == 1)
			{
				//checking if meshfilter is already present
				if(GetComponent(typeof(MeshFilter))== null)
				{
					//if meshfilter does not exist, add it
					gameObject.AddComponent(typeof(MeshFilter));
				}
				
				//Checking if renderer exists
				if(!GetComponent(StringTable.GetText48()))
				{
					//if not, add a meshrenderer
					gameObject.AddComponent<MeshRenderer>();
				}
				
				MeshFilter filterset = (MeshFilter)GetComponent(typeof(MeshFilter));
				
				
				GetComponent<Renderer>().material = (Material)de.Key;
				
				// These flags are cleared for each material so one material's tag does not carry
				// over to the next.
				HasTransparentMaterial = false;
				UsesColorProperty = false;
				UsesFallbackProperty = false;
				
				
				// In play mode .material and .mesh are used, which give per-renderer instances. In
				// edit mode the shared versions are used, so the material and mesh are assigned
				// directly.
				if(Application.isPlaying)
				{
				
					string tor = GetComponent<Renderer>().material.GetTag(StringTable.GetText49(), true, string.Empty);
				if(tor == StringTable.GetText50() || tor == StringTable.GetText51())
				{
					HasTransparentMaterial = true;
				}
				else if(tor == StringTable.GetText52())
				{
					if(GetComponent<Renderer>().material.HasProperty(StringTable.GetText53()))
					{
						UsesColorProperty = true;
					}
					else
					{
						UsesFallbackProperty = true;
					}
					if(GetComponent<Renderer>().material.GetFloat(StringTable.GetText54()) == 1f)
					{
						UsesCutoutFlag = true;
					}
				}
				
				
				// At runtime keepMeshAssetAtRuntime is passed, and it is always false here. In the
				// editor KeepMeshAssetInEditor is passed instead.
				filterset.mesh = MeshCombineUtilityAFS.CombineMeshes(ddd, HasTransparentMaterial, UsesColorProperty ,BlendStart,NormalBlend,HeightBlend,WeightThreshold,PrimaryTint,SecondaryTint,BlendFactor,MergeSubMeshes, UsesFallbackProperty, SeamThreshold, keepMeshAssetAtRuntime, UsesCutoutFlag);
				}
				else
					
				{
				
					string tor = GetComponent<Renderer>().sharedMaterial.GetTag(StringTable.GetText49(), true, string.Empty);
				if(tor == StringTable.GetText50() || tor == StringTable.GetText51())
				{
					HasTransparentMaterial = true;
				}
				else if(tor == StringTable.GetText52())
				{
					if(GetComponent<Renderer>().sharedMaterial.HasProperty(StringTable.GetText53()))
					{
						UsesColorProperty = true;
					}
					else
					{
						UsesFallbackProperty = true;
					}
					if(GetComponent<Renderer>().sharedMaterial.GetFloat(StringTable.GetText54()) == 1f)
					{
						UsesCutoutFlag = true;
					}
				}
							//mesh is set to result of method with optional variables
				filterset.sharedMesh = MeshCombineUtilityAFS.CombineMeshes(ddd, HasTransparentMaterial, UsesColorProperty ,BlendStart,NormalBlend,HeightBlend,WeightThreshold,PrimaryTint,SecondaryTint,BlendFactor,MergeSubMeshes, UsesFallbackProperty, SeamThreshold, KeepMeshAssetInEditor, UsesCutoutFlag);
				}
				
				// The renderer is enabled explicitly in case this object had one that was
				// disabled.
				GetComponent<Renderer>().enabled = true;
				if(CastShadows)
				{
					GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
				}
				else
				{
					GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				}
				
				//use light probes if the setting is on
				if(UseLightProbes)
				{
					GetComponent<Renderer>().useLightProbes = true;
				}
				else
				{
					GetComponent<Renderer>().useLightProbes = false;
				}

			}
			else
			
			{
				
					//otherwise, add a child object for each material
					
					GameObject go = new GameObject(StringTable.GetText55());
					// The child's transform is reset to identity so vertices already in this
					// object's local space line up.
					go.transform.parent = transform;
					//reset the child's transform
					go.transform.localScale = Vector3.one;
					go.transform.localRotation= Quaternion.identity;
					go.transform.localPosition = Vector3.zero;
					//immediately add mesh fiters and renderers to the child
					go.AddComponent(typeof(MeshFilter));
					go.AddComponent<MeshRenderer>();
					//directly assigned material to child mesh renderer
					go.GetComponent<Renderer>().material = (Material)de.Key;
					//same layer as the parent
					go.layer = go.transform.parent.gameObject.layer;
				
				// These flags are cleared for each material, as in the single-material case.
				HasTransparentMaterial = false;
				UsesColorProperty = false;
				UsesFallbackProperty = false;
				UsesCutoutFlag = false;
				
				if(Application.isPlaying)
				{
				
				string tor = go.GetComponent<Renderer>().material.GetTag(StringTable.GetText49(), true, string.Empty);
				if(tor == StringTable.GetText50() || tor == StringTable.GetText51())
				{
					HasTransparentMaterial = true;
				}
				else if(tor == StringTable.GetText52())
				{
					if(go.GetComponent<Renderer>().material.HasProperty(StringTable.GetText53()))
					{
						UsesColorProperty = true;
					}
					else
					{
						UsesFallbackProperty = true;
					}
					if(go.GetComponent<Renderer>().material.GetFloat(StringTable.GetText54()) == 1f)
					{
						UsesCutoutFlag = true;
					}
				}
				}
				else
				
				{
				
					
				string tor = go.GetComponent<Renderer>().sharedMaterial.GetTag(StringTable.GetText49(), true, string.Empty);
				if(tor == StringTable.GetText50() || tor == StringTable.GetText51())
				{
					HasTransparentMaterial = true;
				}
				else if(tor == StringTable.GetText52())
				{
					if(go.GetComponent<Renderer>().sharedMaterial.HasProperty(StringTable.GetText53()))
					{
						UsesColorProperty = true;
					}
					else
					{
						UsesFallbackProperty = true;
					}
					if(go.GetComponent<Renderer>().sharedMaterial.GetFloat(StringTable.GetText54()) == 1f)
					{
						UsesCutoutFlag = true;
					}
				}
				}
				
				MeshFilter filterset = (MeshFilter)go.GetComponent(typeof(MeshFilter));

			//and set Mesh to proper values provided through method.
				
				if(Application.isPlaying)
				{
					
					filterset.mesh = MeshCombineUtilityAFS.CombineMeshes(ddd, HasTransparentMaterial, UsesColorProperty ,BlendStart,NormalBlend,HeightBlend,WeightThreshold,PrimaryTint,SecondaryTint,BlendFactor,MergeSubMeshes, UsesFallbackProperty, SeamThreshold, keepMeshAssetAtRuntime, UsesCutoutFlag);
				}
				else
					
				{
					filterset.sharedMesh = MeshCombineUtilityAFS.CombineMeshes(ddd, HasTransparentMaterial, UsesColorProperty ,BlendStart,NormalBlend,HeightBlend,WeightThreshold,PrimaryTint,SecondaryTint,BlendFactor,MergeSubMeshes, UsesFallbackProperty, SeamThreshold, KeepMeshAssetInEditor, UsesCutoutFlag);
	
				}
				
				if(CastShadows)
				{
					go.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.On;
				}
				else
				{
					go.GetComponent<Renderer>().shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
				}
				
				//use light probes if the setting is on
				if(UseLightProbes)
				{
					go.GetComponent<Renderer>().useLightProbes = true;
				}
				else
				{
					go.GetComponent<Renderer>().useLightProbes = false;
				}
				
			}
			

		}

	}
}
